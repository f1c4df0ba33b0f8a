/*
 * Drives a panel for founding a new guild: Init caches child widgets and wires their buttons,
 * toggles and input submit events to the methods below, and Show resets the panel each time it
 * opens. A name typed in the overlap box is checked locally by IsUseableName and then with the
 * server; only a server-approved name is copied into the name label that the create request later
 * reads. Creating passes through a confirm popup, a gold check and an introduction check before
 * the CREATE_GUILD request is sent. A successful reply starts a chain of requests (guild info,
 * then member list) that fills the player's guild data and opens the guild UI at the end.
 */
using UnityEngine;

public class CreateGarmun : MonoBehaviour
{
	/// <summary>
	/// Placeholder shown in the name label until a name passes the server check;
	/// RequestCreateGarmun refuses to continue while the label still equals this text.
	/// </summary>
	private string default_garmunName;

	//--------------------------------------------------------------
	private bool m_isInit = false;
	private Transform m_transform;

	private NoblessButton m_btnGarmunNamePopup;
	private UILabel m_lbGarmunName;

	private GameObject m_overLapUI;
	private NoblessButton m_btnOverLap;
	private NoblessButton m_btnOk;
	private NoblessButton m_btnClose;

	private UIInput m_inputGarmunName;
	private UIInput m_inputGarmunIntroduce;

	private NoblessToggle ToggleFreeRegister;
	private NoblessToggle ToggleNonFreeRegister;
	private NoblessButton m_btnGarmunCreate;
	private UILabel m_lbGarmunCreatePrice;

	/// <summary>
	/// Set only by a SUCCESS reply to the name check and cleared each time the overlap box is
	/// reopened; OnOverLapBox will not close the box while it is false.
	/// </summary>
	private bool isCheckOverlap= false;

	private SetGarmunMark m_setGarmunMark;
	//--------------------------------------------------------------

	private NoblessButton		m_btnHelp;

	private UILabel 			m_lbRetryTime;

	//--------------------------------------------------------------

	public void Init()
	{
		// Guard so that repeated calls do not look up the children again, add the submit and
		// toggle delegates a second time or spawn a second mark widget; Show relies on the
		// references cached here, so Init must run first.
		if(m_isInit == false)
		{
			//---------------------------------------------
			m_transform = this.transform;
			default_garmunName = LanguageManager.GetText("UiText_388");

			m_btnGarmunNamePopup = m_transform.Find("Btn_GarmunName").GetComponent<NoblessButton>();
			// Each setMethod call names a handler on this object by string, so renaming a handler
			// breaks its button without any compile error.
			m_btnGarmunNamePopup.setMethod(gameObject,"RequestOverLapBox",string.Empty,string.Empty);
			m_lbGarmunName = m_transform.Find("Btn_GarmunName/Label").GetComponent<UILabel>();

			m_inputGarmunIntroduce = m_transform.Find("InputIntroduce").GetComponent<UIInput>();
			m_inputGarmunIntroduce.onSubmit.Add(new EventDelegate(this,"SubmitGarmunIntroduce"));

			m_overLapUI = m_transform.Find("OverLapCheck").gameObject;

			m_btnOverLap = m_transform.Find("OverLapCheck/Btn_overLap").GetComponent<NoblessButton>();
			m_btnOverLap.setMethod(gameObject,"SendCheckOverlap",string.Empty,string.Empty);

			m_btnOk = m_transform.Find("OverLapCheck/Btn_ok").GetComponent<NoblessButton>();
			m_btnOk.setMethod(gameObject,"OnOverLapBox",string.Empty,string.Empty);

			m_btnClose = m_transform.Find("OverLapCheck/Btn_close").GetComponent<NoblessButton>();
			m_btnClose.setMethod(gameObject,"CloseOverLapBox",string.Empty,string.Empty);

			m_inputGarmunName = m_transform.Find("OverLapCheck/InputGarmunName").GetComponent<UIInput>();
			m_inputGarmunName.onSubmit.Add(new EventDelegate(this,"SubmitGarmunName"));

			// The overlap box stays hidden until RequestOverLapBox opens it from the name button.
			NGUITools.SetActive(m_overLapUI,false);

			ToggleFreeRegister = m_transform.Find("RegisterModeToggle/Toggle_Free").GetComponent<NoblessToggle>();
			EventDelegate attdel = new EventDelegate(this, "SetFreeRegister");
			EventDelegate.Add(ToggleFreeRegister.onChange,attdel);

			ToggleNonFreeRegister = m_transform.Find("RegisterModeToggle/Toggle_NonFree").GetComponent<NoblessToggle>();
			attdel = new EventDelegate(this, "SetNonFreeRegister");
			EventDelegate.Add(ToggleNonFreeRegister.onChange,attdel);

			m_btnGarmunCreate = m_transform.Find("Btn_Create").GetComponent<NoblessButton>();
			m_btnGarmunCreate.setMethod(gameObject,"RequestCreateGarmun",string.Empty,string.Empty);

			m_lbGarmunCreatePrice = m_transform.Find("CashAmount/LabelValue").GetComponent<UILabel>();
			m_lbGarmunCreatePrice.text = Util.CombineString(NobDefine.Constant.CREATE_GARMUN_PRICE.ToString());

			// The mark picker is instantiated as a child of this panel at a fixed local offset;
			// its symbol and background numbers are read when the create request is built.
			GameObject SetMark = GameObject.Instantiate(ResourcesLoader.Load("UI/Garmun/CreateMark")) as GameObject;
			SetMark.transform.parent = m_transform;
			SetMark.transform.localPosition = new Vector3(350, 252, 0);
			SetMark.transform.localScale = Vector3.one;
			m_setGarmunMark = SetMark.GetComponent<SetGarmunMark>();
			m_setGarmunMark.Init();

			m_btnHelp		=	m_transform.Find("btnHelp").GetComponent<NoblessButton>();
			m_btnHelp.setMethod(gameObject,"ShowHelpUI",string.Empty,string.Empty);

			m_lbRetryTime	=	m_transform.Find("lb_retryTime").GetComponent<UILabel>();

			// The panel starts hidden, and Show makes it visible.
			NGUITools.SetActive(m_transform.gameObject,false);

			m_isInit = true;
			//---------------------------------------------
		}
	}

	public void Show()
	{
		// Each open resets the name label to the placeholder, refills the introduction field with
		// its default text and turns the free-join toggle on, so nothing from an earlier visit is
		// carried over.
		m_setGarmunMark.Show(false);

		m_lbGarmunName.text = default_garmunName;
		m_inputGarmunIntroduce.value = "需要填写家族介绍";
		ToggleFreeRegister.NobOnClick(false);

		// A left time under 1 puts the UiText_5492 text into the slot of the retry message instead
		// of a time; any other value goes through Util.GetTimeStringHHMM.
		if(LobbyUIManager.Instance.m_garmunRegisterLeftTime < 1)
		{
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"),LanguageManager.GetText("UiText_5492"));
		}
		else
		{
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"),Util.GetTimeStringHHMM(LobbyUIManager.Instance.m_garmunRegisterLeftTime));
		}

		NGUITools.SetActive(m_transform.gameObject,true);
	}

	//--------------------------------------------------------------

	#region BTN_EVENT
	private void RequestOverLapBox()
	{
		// Reopening the box always demands a fresh server check, because the flag is cleared and
		// the input is emptied.
		this.isCheckOverlap = false;
		m_inputGarmunName.value = string.Empty;
		NGUITools.SetActive(m_overLapUI,true);
	}

	private void SubmitGarmunName()
	{
		//英文和数字全角 特殊符号 默认都是不能用的...
		bool userNameIsValid = System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunName.value,"^[\\u2E80-\\u2FD5\\u3190-\\u319f\\u3400-\\u4DBF\\u4E00-\\u9FCC\\uF900-\\uFAADa-zA-Z0-9]+$");

		if (!userNameIsValid)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return;
		}

		//敏感词汇
		bool IfInputNameIsBad = ProfanityFilter.validateName(m_inputGarmunName.value);

		if(IfInputNameIsBad == false) 
		{
			// On a profanity hit the typed name is wiped; the regex failure above leaves it as it
			// is.
			m_inputGarmunName.value = string.Empty;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
			return;
		}
	}

	private void SubmitGarmunIntroduce()
	{
		//英文和数字全角 特殊符号 默认都是不能用的...
		bool userNameIsValid = System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunIntroduce.value,"^[\\u2E80-\\u2FD5\\u3190-\\u319f\\u3400-\\u4DBF\\u4E00-\\u9FCC\\uF900-\\uFAADa-zA-Z0-9]+$");

		if (!userNameIsValid)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			// A rejected introduction is replaced by the same default text that Show writes.
			m_inputGarmunIntroduce.value = "需要填写家族介绍";
			return;
		}

		//敏感词汇
		bool IfInputNameIsBad = ProfanityFilter.validateName(m_inputGarmunIntroduce.value);

		if(IfInputNameIsBad == false) 
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
			m_inputGarmunIntroduce.value = "需要填写家族介绍";
			return;
		}
	}

	private void SendCheckOverlap()
	{
		// Only a name that clears every local check is sent to the server; IsUseableName has
		// already shown its own toast for any failure.
		if(IsUseableName())
		{
			//纯数字用户名检测
			decimal decimalvalue;
			bool noisNumict = decimal.TryParse(m_inputGarmunName.value, out decimalvalue);
			
			if(noisNumict == true) 
			{
				m_inputGarmunName.value = string.Empty;
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
				return;
			}

			//-------------------------------------------------------
			noblesse.Req req = new noblesse.Req();
			req.protocol=noblesse.Protocol.name.GUILD_NAME_CHECK;
			req.guild_name_check = new noblesse.Packet.GuildNameCheck.Req();
			req.guild_name_check.guild_name = m_inputGarmunName.value;
			
			// One handler is registered for both callbacks, so OnReciveCheckOverlap has to tell
			// success from failure by the result tag.
			NetWork.NetworkManager.Instance.Send(req
			                                     ,new System.Action<noblesse.Ack>(OnReciveCheckOverlap)
			                                     ,new System.Action<noblesse.Ack>(OnReciveCheckOverlap)
			                                     ,true);
			//-------------------------------------------------------
		}
	}
	//--------------------------------------------------------------

	#endregion

	//--------------------------------------------------------------

	private void OnReciveCheckOverlap(noblesse.Ack res)
	{
		if(res.result.Equals(noblesse.Result.tag.SUCCESS))
		{
			this.isCheckOverlap = true;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_390"));
			//--------------------------------------------
			m_lbGarmunName.text = m_inputGarmunName.value;
		}
		else if (res.result.Equals(noblesse.Result.tag.EXIST_GUILD_NAME))	// 사용불가
		{
			this.isCheckOverlap = false;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_391"));
		}
		else
		{
			NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
		}
	}

	/// <summary>
	/// Checks run in a fixed order and the first failure shows its toast and returns false: empty,
	/// character set, profanity, spaces, length 2 to 8, then all-numeric. For example "a" fails on
	/// length, "123" passes the length check but parses as a decimal, so the input is cleared and
	/// it fails, and "ab12" passes.
	/// </summary>
	private bool IsUseableName()
	{
		string inputGarmunName = m_inputGarmunName.value;

		if(inputGarmunName == string.Empty)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_392"));
			return false;
		}

		//用户名检测
		bool userNameIsValid = System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunName.value,"^[\\u2E80-\\u2FD5\\u3190-\\u319f\\u3400-\\u4DBF\\u4E00-\\u9FCC\\uF900-\\uFAADa-zA-Z0-9]+$");

		if (!userNameIsValid)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return false;
		}

		//敏感词汇
		bool IfInputNameIsBad = ProfanityFilter.validateName(inputGarmunName);

		if(IfInputNameIsBad == false) 
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
			return false;
		}

		//判断空格
		bool noisSpcae = Util.isContainSpcae(inputGarmunName);
		
		if(noisSpcae == true) 
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_395"));
			return false;
		}
		// 长度范围验证
		if (inputGarmunName.Length < 2 || inputGarmunName.Length > 8)
		{
			 CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_396"));
			 return false;
		}

		//纯数字用户名检测
		decimal decimalvalue;
		bool noisNumict = decimal.TryParse(m_inputGarmunName.value, out decimalvalue);
		
		if(noisNumict == true) 
		{
			m_inputGarmunName.value = string.Empty;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
			return false;
		}

		return true;
	}

	private void OnOverLapBox()
	{
		// The OK button closes the box only after a successful server check; the close button
		// below closes it without that condition.
		if(!isCheckOverlap)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));
			return;
		}

		NGUITools.SetActive(m_overLapUI,false);
	}

	private void CloseOverLapBox()
	{
		NGUITools.SetActive(m_overLapUI,false);
	}

	/// <summary>
	/// Both toggle handlers refresh the label colour of both toggles, since switching one also
	/// changes the state of the other.
	/// </summary>
	public void SetFreeRegister()
	{
		ToggleFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
		ToggleNonFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
	}

	public void SetNonFreeRegister()
	{
		ToggleFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
		ToggleNonFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
	}

	//------------------------------------------------------

	#region SEND_AND_RECIVE_CREATE_GARMUN

	private void RequestCreateGarmun()
	{
		// The label holds either the placeholder or a name the server approved, so the placeholder
		// comparison is the test for whether a name has been checked.
		if(m_lbGarmunName.text == string.Empty || m_lbGarmunName.text == default_garmunName)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_398"));
			return;
		}
		
		// The confirm popup calls StartCreateGarmun on this object by name when confirmed, and
		// Close otherwise.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_399"),
		                                             string.Format(LanguageManager.GetText("UiText_400"),m_lbGarmunName.text),
		                                             LanguageManager.GetText("UiText_401")
		                                             ,LanguageManager.GetText("UiText_402")
		                                             ,string.Empty
		                                             ,gameObject
		                                             ,"StartCreateGarmun"
		                                             ,2
		                                             ,null
		                                             ,"Close"
		                                             );
	}


	private void StartCreateGarmun()
	{
		// The confirm popup is closed first so that the popup box is free to reopen as the
		// lack-of-gold popup.
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		//钱是否够
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)NobDefine.Constant.CREATE_GARMUN_PRICE)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			// With too little gold the lack-of-goods popup is opened with Gold as the missing
			// type, and the create request is not sent.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,false,LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,"RequestEmptyCurrency",string.Empty,string.Empty,null,"Close");
			return ;
		}

		OnCreateGarmun();
	}

	private void OnCreateGarmun()
	{
		// The same UiText_403 toast is used when the server answers GUILD_CONTENTS_TIME_ERROR.
		if(!WorldData.Instance.m_playerData.IsRegisterGarmun)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_403"));
			return;
		}

		// The introduction goes through the same character-set and profanity checks as the name,
		// but without the length, space or numeric checks.
		if(string.IsNullOrEmpty(m_inputGarmunIntroduce.value))
		{
			m_inputGarmunIntroduce.value = string.Empty;
			CommonMsgBox.ShowToastMessage("需要填写家族介绍");
			return;
		}

		//英文和数字全角 特殊符号 默认都是不能用的...
		bool userNameIsValid = System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunIntroduce.value,"^[\\u2E80-\\u2FD5\\u3190-\\u319f\\u3400-\\u4DBF\\u4E00-\\u9FCC\\uF900-\\uFAADa-zA-Z0-9]+$");

		if (!userNameIsValid)
		{
			m_inputGarmunIntroduce.value = "需要填写家族介绍";
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return;
		}
		
		//敏感词汇
		bool IfInputNameIsBad = ProfanityFilter.validateName(m_inputGarmunIntroduce.value);
		
		if(IfInputNameIsBad == false) 
		{
			m_inputGarmunIntroduce.value = "需要填写家族介绍";
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
			return;
		}

		//-------------------------------------------------------
		noblesse.Req req = new noblesse.Req();
		req.protocol=noblesse.Protocol.name.CREATE_GUILD;
		req.create_guild = new noblesse.Packet.CreateGuild.Req();
		// The guild name comes from the label, which holds the last name the server approved.
		req.create_guild.guild_name	= m_lbGarmunName.text;
		req.create_guild.guild_msg	= m_inputGarmunIntroduce.value;
		req.create_guild.symbol_id	= m_setGarmunMark.GetGarmunSymbolNumber();
		req.create_guild.mark_id	= m_setGarmunMark.GetGarmunBackgroundNumber();
		req.create_guild.join_option= ToggleFreeRegister.value == true ? 1:2; // 1=open,2=block
		NetWork.NetworkManager.Instance.Send(req
		                                     ,new System.Action<noblesse.Ack>(OnReciveCreateGarmun)
		                                     ,new System.Action<noblesse.Ack>(OnReciveCreateGarmun)
		                                     ,true);
		//-------------------------------------------------------
	}

	private void OnReciveCreateGarmun(noblesse.Ack res)
	{
		// On success the gold is reduced by the use_money amount the server reports, not by the
		// local price constant, and the same amount is logged as spent.
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_404"));
			SDKManager.Instance.LogSpendCredits("Guild","Create",res.create_guild.use_money);
			WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold,res.create_guild.use_money);
			WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid,2,0);
			// Starts the refresh chain: GetGuildInfo, then OnReciveGuildInfo, then
			// SendGarmunMemeber, then OnGarmunMember, which opens the guild UI.
			GetGuildInfo();
		}

		else if(res.result == noblesse.Result.tag.EXIST_GUILD_NAME)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_391"));
		}
		else if(res.result == noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_403"));
		}
	
		else
		{
			NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
		}
	}

	public void GetGuildInfo()
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol=noblesse.Protocol.name.GET_GUILD_INFO;
		// Only one callback is passed here, unlike the other requests in this class, which pass
		// the same handler twice and a trailing true.
		NetWork.NetworkManager.Instance.Send(req
		                                     ,new System.Action<noblesse.Ack>(OnReciveGuildInfo));
	}

	private void OnReciveGuildInfo(noblesse.Ack res)
	{
		// The guild built from the reply is stored, and its dbIndex becomes RegisterGuild, which
		// the next two steps use to test whether the player is in a guild.
		GarmunData data = new GarmunData(res.get_guild_info.guild_info);
		WorldData.Instance.m_playerData.m_guildData.AddGarmunData(data);
		WorldData.Instance.m_playerData.m_guildData.RegisterGuild		= data.dbIndex;
		WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank		= res.get_guild_info.season_rank;
		WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore		= res.get_guild_info.season_score;
		WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward	= res.get_guild_info.season_cash;

		// The guild TCP connection starts only for a positive guild index.
		if(WorldData.Instance.m_playerData.m_guildData.RegisterGuild > 0)
		{
			GarmunTCPNetwork.Instance.start_network();
		}

		SendGarmunMemeber();
	}

	private void SendGarmunMemeber()
	{
		// With no guild index the chain stops here, so the member list is not requested and the
		// guild UI is not opened from this path.
		if(WorldData.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
		{
			return ;
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol=noblesse.Protocol.name.GET_GUILD_MEMBER;
		NetWork.NetworkManager.Instance.Send(req
		                                     ,new System.Action<noblesse.Ack>(OnGarmunMember)
		                                     ,new System.Action<noblesse.Ack>(OnGarmunMember)
		                                     ,true
		                                     );
	}
	
	private void OnGarmunMember(noblesse.Ack res)
	{
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			// Each member is inserted or overwritten by dbIndex, so a repeated reply updates
			// entries instead of duplicating them.
			for(int i=0; i<res.get_guild_member.guild_member.Count; ++i)
			{
				GarmunMemberData data = new GarmunMemberData(res.get_guild_member.guild_member[i]);
				
				// The player's own entry is found by comparing nicknames, and it also sets the
				// player's attendance flag.
				if(data.NickName == WorldData.Instance.m_playerData.NickName)
				{
					WorldData.Instance.m_playerData.m_guildData.GarmunMemberData = data;
					WorldData.Instance.m_playerData.m_guildData.IsAttend = data.attendFlag;
				}

				if(WorldData.Instance.m_playerData.m_guildData.GetGarmunMemberData(data.dbIndex) == null )
				{
					WorldData.Instance.m_playerData.m_guildData.AddGarmunMember(data.dbIndex,data);
				}
				else
				{
					WorldData.Instance.m_playerData.m_guildData.SetGarmunMember(data.dbIndex,data);
				}
			}
			
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
		}
		else if(res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
		{
			// An invalid membership clears the stored guild data, but the guild UI is still opened
			// afterwards.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_405"),null,"CloseWindow");
			WorldData.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
		}
		else if(res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			// For invalid guild info only the message box is shown, and the guild UI is not
			// opened.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_406"),null,"CloseWindow");
		}
		else{
			NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
		}
	}


	private void ShowHelpUI()
	{
		Util.CafeLinkHelp((int)CafeLinkType.GuildSearching,(int)FAQParameter.Mode.Normal);
	}
	#endregion

	/// <summary>
	/// Lets outside code find out whether the name-check box is showing and close it, without going
	/// through the handlers above.
	/// </summary>
	public bool isOverLapActive()
	{
		return m_overLapUI.gameObject.activeSelf;
	}
	public void CloseActive()
	{
		m_overLapUI.gameObject.SetActive(false);
	}
}
