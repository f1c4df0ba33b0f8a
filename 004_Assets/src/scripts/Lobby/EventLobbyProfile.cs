/*
 * Drives the lobby profile window. Init finds child widgets by hierarchy path and binds button
 * handlers by method name. Show then fills the panels from the local player's WorldData; when
 * LobbyUIManager reports a visit, Show leaves them for SetVisitUserData to fill from a server
 * profile. Edits make server round trips: the memo is sent by StartIntroduce and stored in
 * OnChangeIntroduce. A nickname placed in InputNickName is checked by OverlapNickName before
 * StartChangeNickName sends it. The leader model lives in the shared characterObjectManager and is
 * cleared on Close.
 */
using UnityEngine;
using noblesse;

public class EventLobbyProfile : WindowBase {

	private Transform m_transform;


	NoblessButton m_btnNickChange;
	string m_InputNickName = string.Empty;
	/// <summary>
	/// Gate checked by OverlapNickName before any rename request. This class only ever sets it to
	/// false, after a successful change or a duplicate-name rejection, so other code must set it to
	/// true before a request can be sent.
	/// </summary>
	public bool m_overlap_flag = false;

	UILabel m_lbNick_Garmun;
	UILabel m_lbLevel;
	UISlider m_slider;
	UILabel m_lbSliderValue;

	NoblessButton m_btnPlayerSkill;
	
	string default_Introduce;
	UILabel m_lbIntroduce;
	NoblessButton m_btnPRChange;
	GameObject m_objIntroduce;
	UIInput m_inputIntroduce;
	NoblessButton m_btnIntroduceOK;
	NoblessButton m_btnIntroduceClose;
	
	UILabel m_lbStageInfo;
	UILabel m_lbPVPInfo;
	UILabel m_lbWaveInfo;
	UILabel m_lbInfinityInfo;

	UISprite m_capa;
	UILabel m_name;
	UISprite m_rank;

	NoblessButton m_btnLeaderChange;
	/// <summary>
	/// Set to true when the leader-change flow starts. It is never reset in this class, so code
	/// that reads it owns clearing it.
	/// </summary>
	public bool b_isLeaderChange;

	NoblessButton m_btnClose;

	/// <summary>
	/// Rank effects are created on first need and reused on later refreshes. Both are hidden at the
	/// start of each leader card fill.
	/// </summary>
	GameObject PVPRankEffect;
	GameObject PVERankEffect;

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it refers to the most recently awakened window, or
	/// null once that window is destroyed.
	/// </summary>
	public static EventLobbyProfile Instance;

	/// <summary>
	/// Candidate nickname that OverlapNickName validates and StartChangeNickName sends. This class
	/// never writes it, so it must be filled before the popup's confirm callback runs.
	/// </summary>
	public string InputNickName
	{
		get { return m_InputNickName; }
		set { m_InputNickName =value; }
	}
	
	void Awake() {
		Instance = this;
	}
	
	void OnDestroy() {
		Instance = null;
	}
	
	/// <summary>
	/// Init must run before Show, because every widget field used by the fill methods is assigned
	/// there.
	/// </summary>
	public override void UiInit() {
		base.UiInit();
		Init();
	}
	
	/// <summary>
	/// During a visit nothing is filled here. The caller must call SetVisitUserData, otherwise the
	/// labels keep whatever they showed last.
	/// </summary>
	public override void Show() {
		base.Show();

		if(LobbyUIManager.Instance.IsVisit == false)
		{
			SetPersonalData();
		}
	}
	
	/// <summary>
	/// Clears the leader model and hides the memo editor before the base close, so the next opening
	/// starts with the editor closed.
	/// </summary>
	public override void Close() {
		LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		CloseChangeIntroduce();
		base.Close();
	}
	
	void closeWindow() {
		LobbyUIManager.Instance.CloseWindow();
	}
	
	void Init() {
		m_transform = transform;

		default_Introduce = LanguageManager.GetText("00102");

		// Draws the high panel one depth above the window's own panel. The leader-change button
		// lives on that panel.
		m_transform.Find("HighPanel").GetComponent<UIPanel>().depth = m_transform.GetComponent<UIPanel>().depth + 1;

		m_btnLeaderChange = m_transform.Find("HighPanel/Btn_LeaderChange").GetComponent<NoblessButton>();
		// Handlers are passed as method-name strings. Renaming any handler method in this class
		// must be matched in these setMethod calls.
		m_btnLeaderChange.setMethod(gameObject, "OnShowLeaderChange",string.Empty,string.Empty);
		
		m_lbNick_Garmun = m_transform.Find("AccountInfoUI/bg_nick_garmun/lb_nick_garmun").GetComponent<UILabel>();
		
		m_btnNickChange = m_transform.Find("AccountInfoUI/Btn_Change").GetComponent<NoblessButton>();
		m_btnNickChange.setMethod(gameObject, "ShowChangeNickName",string.Empty,string.Empty);
		
		m_lbLevel = m_transform.Find("AccountLevelUI/Text_Level").GetComponent<UILabel>();
		m_slider = m_transform.Find("AccountLevelUI/ExpSlider").GetComponent<UISlider>();
		m_lbSliderValue = m_transform.Find("AccountLevelUI/ExpSlider/value").GetComponent<UILabel>();
		
		m_btnPlayerSkill = m_transform.Find("AccountLevelUI/Btn_AccountSkill").GetComponent<NoblessButton>();
		m_btnPlayerSkill.setMethod(gameObject, "OnShowPlayerSkill",string.Empty,string.Empty);
		
		m_lbIntroduce = m_transform.Find("IntroduceUI/Text").GetComponent<UILabel>();
		
		m_btnPRChange = m_transform.Find("IntroduceUI/Btn_Change").GetComponent<NoblessButton>();
		m_btnPRChange.setMethod(gameObject, "ShowChangePR",string.Empty,string.Empty);
		
		m_objIntroduce = m_transform.Find("IntroduceUI/Introduce_Mod").gameObject;
		
		m_inputIntroduce = m_transform.Find("IntroduceUI/Introduce_Mod/Input").GetComponent<UIInput>();
		
		m_btnIntroduceOK = m_transform.Find("IntroduceUI/Introduce_Mod/Btn_Ok").GetComponent<NoblessButton>();
		m_btnIntroduceOK.setMethod(gameObject, "StartIntroduce",string.Empty,string.Empty);
		
		m_btnIntroduceClose = m_transform.Find("IntroduceUI/Introduce_Mod/Btn_Cancel").GetComponent<NoblessButton>();
		m_btnIntroduceClose.setMethod(gameObject, "CloseChangeIntroduce",string.Empty,string.Empty);
		
		// The memo editor starts hidden and is opened only by ShowChangePR.
		NGUITools.SetActive(m_objIntroduce, false);
		
		m_lbStageInfo = m_transform.Find("InfoUI/Text_StageInfo/Text").GetComponent<UILabel>();
		m_lbPVPInfo = m_transform.Find("InfoUI/Text_PVPInfo/Text").GetComponent<UILabel>();
		m_lbWaveInfo = m_transform.Find("InfoUI/Text_WaveInfo/Text").GetComponent<UILabel>();
		m_lbInfinityInfo = m_transform.Find("InfoUI/Text_InfinityInfo/Text").GetComponent<UILabel>();

		m_capa = m_transform.Find("background0/capa").GetComponent<UISprite>();
		m_name = m_transform.Find("background0/name").GetComponent<UILabel>();
		m_rank = m_transform.Find("background0/rank").GetComponent<UISprite>();

		m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "closeWindow",string.Empty,string.Empty);
		
	}
	
	void SetPersonalData()
	{
		// Each refresh closes the memo editor, discarding any open edit.
		NGUITools.SetActive(m_objIntroduce, false);
		
		int nLevel = Singleton<WorldData>.Instance.m_playerData.Level;
		
		NGUITools.SetActive(m_slider.gameObject,true);
		// Progress is the current exp divided by the table's maxExp for the current level. For
		// example, 450 / 1000 gives 0.45, which shows as "45.00%".
		float nExpSliderValue = (float)Singleton<WorldData>.Instance.m_playerData.Exp / (float)Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(nLevel).maxExp;
		m_slider.value = nExpSliderValue;
		m_lbSliderValue.text = Util.CombineString( (nExpSliderValue * 100.0f).ToString("N2"), "%");
		
		NGUITools.SetActive(m_slider.gameObject,true);
		m_lbLevel.text = Util.CombineString("Lv.",  nLevel.ToString());
		
		// Shows "guild / nickname". When GetGarmunData returns null, a localized placeholder takes
		// the guild's place.
		m_lbNick_Garmun.text = Util.CombineString(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData()  == null ? LanguageManager.GetText("UiText_871") : Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName, " / ", Singleton<WorldData>.Instance.m_playerData.NickName);
		
		// The same window is reused for visits, and SetVisitUserData hides these buttons. This
		// refresh turns them back on.
		NGUITools.SetActive(m_btnPlayerSkill.gameObject, true);
		NGUITools.SetActive(m_btnLeaderChange.gameObject, true);
		NGUITools.SetActive(m_btnNickChange.gameObject, true);

		StageData stageData = Singleton<WorldData>.Instance.m_playerData.m_StageData;
		// A LastIdx of zero selects the placeholder text. Otherwise the last story map's group and
		// stage indexes fill the format string.
		if(stageData.GetInfo( noblesse.Define.DungeonMode.STORY_MODE).LastIdx == 0 )
		{
			m_lbStageInfo.text = LanguageManager.GetText("UiText_872");
		}else
		{
			NobTableData.MapInfoData mapInfoData = stageData.GetInfo( noblesse.Define.DungeonMode.STORY_MODE).LastInfo;

			m_lbStageInfo.text = string.Format(LanguageManager.GetText("UiText_873"), mapInfoData.groupIndex, mapInfoData.stageIndex); 
		}

		string szWinNumber = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.winCnt.ToString();
		string szLoseNumber = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.loseCnt.ToString();
		m_lbPVPInfo.text = string.Format(LanguageManager.GetText("UiText_339"), szWinNumber, szLoseNumber);

		m_lbWaveInfo.text = string.Format(LanguageManager.GetText("UiText_874"), 
		                                  Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_stage, 
		                                  Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_score));

		int maxInfinityStage = stageData.GetInfo( noblesse.Define.DungeonMode.TOWER_MODE).LastIdx;
		// The tower label subtracts 4000 from LastIdx, so a LastIdx of 4025 shows 25. A value of
		// zero selects the placeholder text instead.
		m_lbInfinityInfo.text = maxInfinityStage == 0 ? LanguageManager.GetText("UiText_875") : string.Format(LanguageManager.GetText("UiText_876"), (stageData.GetInfo( noblesse.Define.DungeonMode.TOWER_MODE).LastIdx - 4000) );

		// An empty memo falls back to the default text cached in Init.
		if(Singleton<WorldData>.Instance.m_playerData.Introduce == string.Empty)
		{
			m_lbIntroduce.text = default_Introduce;
		}else
		{
			m_lbIntroduce.text = Singleton<WorldData>.Instance.m_playerData.Introduce.ToString();
		}

		// When no leader is found, the method returns early. The card sprites and the model keep
		// their previous contents.
		CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( Singleton<WorldData>.Instance.m_playerData.GetMainLeader() );
		if(leaderData == null)
			return;

		#region CharacterCard


		m_capa.spriteName = Util.GetCharacterCapaIconName(leaderData.tableData);
		m_capa.color = Util.GetCharacterCapaBackgroundColor(leaderData.tableData);
		m_name.text = leaderData.tableData.name;

		// Both awaken effects are hidden before the awaken type is examined.
		if(PVPRankEffect != null)
		{
			PVPRankEffect.SetActive(false);
		}

		if(PVERankEffect != null)
		{
			PVERankEffect.SetActive(false);
		}
		
		if(leaderData.tableData.wakenType == NobDefine.AWAKE_TYPE.None)
		{
			// Non-awakened leaders use "Rank0" followed by the table value. For example, a value
			// of 3 gives "Rank03".
			m_rank.spriteName = Util.CombineString("Rank0", leaderData.tableData.value.ToString());
		}
		else if(leaderData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
		{
			if(PVPRankEffect == null)
			{
				// Instantiated only once. Later refreshes re-parent the existing object under the
				// rank sprite.
				PVPRankEffect = GameObject.Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal_Lobby")) as GameObject;
			}
			PVPRankEffect.transform.parent = m_rank.transform;
			PVPRankEffect.transform.localPosition = Vector3.zero;
			PVPRankEffect.transform.localScale = Vector3.one;
			m_rank.spriteName = "PVE_Rank06";
		}
		else if(leaderData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
		{
			if(PVERankEffect == null)
			{
				PVERankEffect = GameObject.Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu_Lobby")) as GameObject;
			}
			PVERankEffect.transform.parent = m_rank.transform;
			PVERankEffect.transform.localPosition = Vector3.zero;
			PVERankEffect.transform.localScale = Vector3.one;
			m_rank.spriteName = "PVP_Rank06";
		}
		// MakePixelPerfect sizes the sprite to its atlas image. The scale is then reset to one so
		// the rank icon is not stretched.
		m_rank.MakePixelPerfect();
		m_rank.transform.localScale = Vector3.one;


		// Loads the leader with its equipped costume at a fixed local position, then makes the
		// model visible.
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leaderData.tableData, new Vector3(-255f, -220f, -1f), Vector3.one, leaderData.costumeIndex );
		LobbyUIManager.Instance.characterObjectManager.SetActive( true );
		#endregion
	}
	
	/// <summary>
	/// Fills the window for another user from a server profile plus table lookups. It hides the
	/// edit buttons, the memo editor and the exp slider, since no exp data is passed in.
	/// </summary>
	public void SetVisitUserData(int level, string nickName, int leaderIndex, noblesse.Common.Profile profile)
	{
		NGUITools.SetActive(m_btnPlayerSkill.gameObject, false);
		NGUITools.SetActive(m_btnLeaderChange.gameObject, false);
		NGUITools.SetActive(m_objIntroduce, false);
		
		int nLevel = level;
		
		NGUITools.SetActive(m_slider.gameObject,false);
		
		
		
		m_lbLevel.text = Util.CombineString("Lv",  nLevel.ToString());
		
		// An empty guild_name selects the same placeholder that SetPersonalData uses for a missing
		// guild.
		m_lbNick_Garmun.text = Util.CombineString(profile.guild_name == string.Empty ? LanguageManager.GetText("UiText_871") : profile.guild_name, " / ", nickName);
		
		NGUITools.SetActive(m_btnNickChange.gameObject, false);
		


		// The stage label is resolved through the map table by id. An id with no table entry gets
		// the placeholder text.
		NobTableData.MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(profile.last_stage_id);
		if(mapData == null)
		{
			m_lbStageInfo.text = LanguageManager.GetText("UiText_875");
		}else
		{
			m_lbStageInfo.text = string.Format(LanguageManager.GetText("UiText_873"), mapData.groupIndex,  mapData.stageIndex); 
		}

		m_lbPVPInfo.text = string.Format(LanguageManager.GetText("UiText_339"), profile.pvp_win, profile.pvp_lose);
		
		m_lbWaveInfo.text = string.Format(LanguageManager.GetText("UiText_874"),
		                                  profile.wave_info.wave_stage,
		                                  Util.NumToCommaStr(profile.wave_info.wave_score));
		// Applies the same 4000 offset as the local tower label, with zero meaning no progress.
		m_lbInfinityInfo.text = profile.last_tower_id == 0 ? LanguageManager.GetText("UiText_875") : string.Format(LanguageManager.GetText("UiText_876"), (profile.last_tower_id - 4000) );
		
		
		// The visitor's memo is shown as received, with no default-text fallback.
		m_lbIntroduce.text = profile.memo.ToString();

		// The leader comes from the character table by index rather than from owned character
		// data. Only the rank sprite is set, and no awaken effect is instantiated.
		NobTableData.CharTableData leaderData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(leaderIndex);
		if(leaderData == null)
			return;

		#region CharacterCard
		
		
		m_capa.spriteName = Util.GetCharacterCapaIconName(leaderData);
		m_capa.color = Util.GetCharacterCapaBackgroundColor(leaderData);
		m_name.text = leaderData.name;
		
		if(PVPRankEffect != null)
		{
			PVPRankEffect.SetActive(false);
		}
		
		if(PVERankEffect != null)
		{
			PVERankEffect.SetActive(false);
		}
		
		if(leaderData.wakenType == NobDefine.AWAKE_TYPE.None)
		{
			m_rank.spriteName = Util.CombineString("Rank0", leaderData.value.ToString());
		}
		else if(leaderData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
		{
			m_rank.spriteName = "PVE_Rank06";
		}
		else if(leaderData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
		{
			m_rank.spriteName = "PVP_Rank06";
		}
		m_rank.MakePixelPerfect();
		m_rank.transform.localScale = Vector3.one;
		
		
		// Always loads costume 0. Unlike SetPersonalData, it does not call SetActive on the
		// character manager.
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leaderData, new Vector3(-255f, -220f, -1f), Vector3.one, 0 );
		#endregion
	}
	
	/// <summary>
	/// Opens the memo editor without clearing the input, so any earlier text stays.
	/// </summary>
	void ShowChangePR()
	{
		NGUITools.SetActive(m_objIntroduce, true);
	}
	
	void StartIntroduce()
	{
		// Input longer than the limit only shows a toast, and no request is sent.
		if(m_inputIntroduce.value.Length > NobDefine.Constant.LIMIT_INTRODUCE_LENGTHEN)
		{
			CommonMsgBox.ShowToastMessageByStringKey("00103");
			return;
		}
		
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.PROFILE_MEMO;
		req.profile_memo = new noblesse.Packet.ProfileMemo.Req();
		req.profile_memo.memo = m_inputIntroduce.value;
		
		// Only a success callback is passed. The reply is handled in OnChangeIntroduce.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnChangeIntroduce);
	}
	
	void OnChangeIntroduce(noblesse.Ack res)
	{
		// On a non-success result nothing changes and the editor stays open. On success, the
		// stored memo is read from the input at reply time.
		if (res.result == noblesse.Result.tag.SUCCESS) {
			
			m_lbIntroduce.text = m_inputIntroduce.value;
			Singleton<WorldData>.Instance.m_playerData.Introduce = m_inputIntroduce.value;
			CloseChangeIntroduce();
		}
	}
	
	void CloseChangeIntroduce()
	{
		NGUITools.SetActive(m_objIntroduce, false);
	}
	
	/// <summary>
	/// Opens the rename popup with OverlapNickName as the confirm handler on this object.
	/// </summary>
	void ShowChangeNickName()
	{
		if(LobbyUIManager.Instance.IsVisit == true)
			return;

		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Nickname_Change, false, gameObject, "OverlapNickName", string.Empty, string.Empty,null, "Close");
	}
	
	/// <summary>
	/// Runs its checks in order: empty, unchanged, character set, spaces, length, profanity,
	/// overlap flag, then ruby balance. The first failure shows a toast or popup and returns, so a
	/// request is sent only when every check passes.
	/// </summary>
	void OverlapNickName()
	{
		if(InputNickName == string.Empty)
		{
			CommonMsgBox.ShowToastMessageByStringKey("00176");
			return;
		}
		
		if(InputNickName == Singleton<WorldData>.Instance.m_playerData.NickName)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_877"));
			return;
		}
		
		// Anchored at both ends, so every character must fall in the listed CJK ranges or be an
		// ASCII letter or digit.
		string patternToCheck = @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$";
		if (!System.Text.RegularExpressions.Regex.IsMatch(InputNickName, patternToCheck))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return;
		}
		
		// Check Space
		if(Util.isContainSpcae(InputNickName))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
			return;
		}
		
		// Check NickName Size
		if(InputNickName.Length < 2 || InputNickName.Length > 8)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
			return;
		}
		
		// Check Forbidden Words
		if(ProfanityFilter.validateName(InputNickName) == false)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
			return;
		}
		
		if(m_overlap_flag == false)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));
			return;
		}
		
		// When the ruby balance is below the fixed rename cost, this opens the lack-of-goods popup
		// instead of sending the request. That popup's own RequestEmptyCurrency handler is its
		// callback.
		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) <  (ulong)NobDefine.Constant.NICKNAME_CHANGE_RUBY)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty,null, "Close");
			return;
		}
		
		StartChangeNickName();
	}
	
	void StartChangeNickName()
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.CHANGE_NICK_NAME;
		
		req.change_nick_name = new noblesse.Packet.ChangeNickName.Req();
		req.change_nick_name.change_nickname = InputNickName;
		req.change_nick_name.create_flag = true;
		
		// Success goes to OnChangeNickName. Failures such as a taken name go to
		// OnChangeNickNameFailed.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnChangeNickName, OnChangeNickNameFailed, true);
	}
	
	void OnChangeNickName(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS) {
			// Clearing the flag means the next rename needs a fresh check before it can be sent.
			m_overlap_flag = false;
			
			Singleton<WorldData>.Instance.m_playerData.NickName = InputNickName;
			
			m_lbNick_Garmun.text = Util.CombineString(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData()  == null ? LanguageManager.GetText("UiText_871") : Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName, " / ", Singleton<WorldData>.Instance.m_playerData.NickName);
			
			// Logs and deducts the use_cash amount from the reply, not the fixed constant used in
			// the balance check.
			Singleton<SDKManager>.Instance.LogSpendCredits("Item", "CharNameChange", res.change_nick_name.use_cash);
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, res.change_nick_name.use_cash);
			
			// Refreshes the top menu so it shows the new nickname.
			LobbyUIManager.Instance.topMenu.SetProfileData();
			
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();

			// Reloads the leader model after the popup closes.
			CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( Singleton<WorldData>.Instance.m_playerData.GetMainLeader() );
			if(leaderData == null)
				return;
			
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leaderData.tableData, new Vector3(-255f, -220f, -1f), Vector3.one, leaderData.costumeIndex );
			LobbyUIManager.Instance.characterObjectManager.SetActive( true );
		}
	}
	
	void OnChangeNickNameFailed(noblesse.Ack res)
	{
		// Only a taken-name result is handled here: it clears the flag and shows the name in a
		// toast. Every other result goes to the network manager's general error handler.
		if (res.result == noblesse.Result.tag.EXIST_NICKNAME_TOKEN)
		{
			m_overlap_flag = false;
			string text = string.Format(LanguageManager.GetText("00177"), InputNickName);
			CommonMsgBox.ShowToastMessage(text);
		}
		else
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}
	
	void OnShowPlayerSkill()
	{
		if(LobbyUIManager.Instance.IsVisit == true)
			return;

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.PlayerSkill);
	}

	/// <summary>
	/// EventLobbyCharacter.Instance must already exist, because Select_Type is assigned before the
	/// character window is opened. MoveLeaderChange is called after Open.
	/// </summary>
	void OnShowLeaderChange()
	{
		if(LobbyUIManager.Instance.IsVisit == true)
			return;

		b_isLeaderChange = true;
		
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character); 
		EventLobbyCharacter.Instance.MoveLeaderChange();
	}
}
