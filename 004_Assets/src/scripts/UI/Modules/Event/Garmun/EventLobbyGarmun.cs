/*
 * Drives the guild lobby window. Each Draw asks the server whether the player belongs to a guild
 * and stores the answer in the shared WorldData guild record. It then builds, only once, either
 * the non-member panel (search and create) or the member panel (info, members, manager, approve,
 * ranking, raid, battle), and picks which tab to show. The static IsRaidMove and IsGuildBattleMove
 * flags send a member through a GET_GUILD_INFO request; its reply refreshes the guild data and
 * opens the raid or battle tab before clearing the flags. Every tab handler hides its sibling
 * panels, shows its own and invalidates the UIToggleChangeLabelColor of every toggle in m_toggles,
 * while a separate FIND_GUILD_INFO request fills the View_GarmunInfo panel with another guild's
 * data.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Packet.FindGuildInfo;
using NetWork;
using System;
using noblesse;

public class EventLobbyGarmun : WindowBase
{
	/// <summary>
	/// Set in Init and cleared in OnDestroy, so code reaching the window through this field sees
	/// null once the window is destroyed.
	/// </summary>
	public static EventLobbyGarmun instance = null;
	/// <summary>
	/// Cleared by Draw and set by the first PlayUISound call after it, so the first tab selection
	/// after each Draw plays no sound and later selections play the tap sound.
	/// </summary>
	bool isToggleSound = false;

	/// <summary>
	/// Static jump requests read by OnGarmunState. While either is set, a guild member is routed
	/// through GetGuildInfo. Both are cleared when that reply succeeds or when the player turns out
	/// to have no guild.
	/// </summary>
	public static bool IsRaidMove;
	public static bool IsGuildBattleMove;

	#region public UI

	private Transform m_transform;

	/// <summary>
	/// Root of the non-member panel; it stays null until InitUI_Wait runs, and that null check is
	/// what keeps the panel from being built twice.
	/// </summary>
	private GameObject m_nonRegisterUI;
	public SearchGarmun m_registerTab;
	public CreateGarmun m_createGarmunTab;
	private NoblessToggle m_toggle_register;
	private NoblessToggle m_toggle_create;

	/// <summary>
	/// Root of the member panel; it stays null until InitUI_Regist runs, and ReceiveCheckJoinGarmun
	/// uses that null check to build the panel only on the first reply that reports a guild.
	/// </summary>
	private GameObject m_registerUI;


	private GarmunApprove m_approveUI;

	//按钮切换工会情报界面
	public GarmunInformation m_infoUI;

	//按钮切换工会管理界面
	public OnGarmunManager m_ManagerUI;

	//按钮切换工会成员界面
	private GarmunMemberInformation m_MemberUI;

	//按钮切换工会排行界面
	private GarmunRanking m_rankingUI;

	//按钮切换工会团本界面
	public Garmun_Raid m_raidUI;

	//按钮切换工会大战界面
	public OnGarmunBattle m_garmunBattleUI;

	//工会情报
	private NoblessToggle m_toggle_info;

	//成员
	private NoblessToggle m_toggle_member;

	//工会管理
	private NoblessToggle m_toggle_manager;

	//审批
	private NoblessToggle m_toggle_approve;

	//排行
	private NoblessToggle m_toggle_ranking;

	//工会团本
	private NoblessToggle m_toggle_raid;

	//工会大战
	private NoblessToggle m_toggle_garmunBattle;

	/// <summary>
	/// Toggles refreshed by InvalidateToggles. InitUI_Wait adds two and InitUI_Regist adds seven,
	/// each batch at most once because both builders are guarded by null checks on their panel
	/// roots.
	/// </summary>
	private List<NoblessToggle> m_toggles = new List<NoblessToggle>();

	//显示其他工会信息
	public GarmunInformation m_unLikeInfoUI;
	#endregion

	public override void UiInit()
	{
		base.UiInit();
		Init();
	}

	/// <summary>
	/// Resets the sound flag before sending the check-join request, so the automatic tab selection
	/// made by the reply plays no tap sound.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();
		isToggleSound = false;
		SendCheckJoinGarmun();
	}

	public override void Show()
	{
		base.Show();

	}


	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// Sets the member tab bar back to the info tab without calling any handler; the null checks
	/// let it run before InitUI_Regist has created the toggles.
	/// </summary>
	public void ToggleReset()
	{
		if (m_toggle_info != null) m_toggle_info.Set(true);

		if (m_toggle_member != null) m_toggle_member.Set(false);

		if (m_toggle_ranking != null) m_toggle_ranking.Set(false);

		if (m_toggle_approve != null) m_toggle_approve.Set(false);

		if (m_toggle_manager != null) m_toggle_manager.Set(false);

		if (m_toggle_raid != null) m_toggle_raid.Set(false);

		if (m_toggle_garmunBattle != null) m_toggle_garmunBattle.Set(false);

	}

	//加入中UI显示过渡
	public void OnGarmunState()
	{
		//★★★★★★★★★★★★★★★1★★★★★★★★★★★★★★★★
		//被随机、跳转过来
		if (IsRaidMove || IsGuildBattleMove)
		{
			//myGuild
			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0)
			{
				// The reply handler OnReciveGuildInfo selects the requested tab and clears both
				// flags, so nothing else is done on this branch.
				GetGuildInfo();
			}
			else//不在工会
			{
				// There is no guild to jump into. Drop both requests, store the current month
				// under the season-month key, close the guild TCP connection and fall back to the
				// search tab of the non-member panel.
				IsRaidMove = false;
				IsGuildBattleMove = false;

				BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, DateTime.Now.Month);
				Singleton<GarmunTCPNetwork>.Instance.Disconnect();
				NGUITools.SetActive(m_nonRegisterUI, true);
				NGUITools.SetActive(m_registerUI, false);

				m_toggle_create.Set(false);
				m_toggle_register.Set(true);
				OnToggleRegister();
			}
		}
		//★★★★★★★★★★★★★★★2★★★★★★★★★★★★★★★★
		//普通进入Garmun
		else
		{
			//非加入等待状态
			if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild == 0)
				{
					// Same fallback as a jump without a guild, except that the flags are not
					// cleared, since both are already false on this branch.
					BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, DateTime.Now.Month);
					Singleton<GarmunTCPNetwork>.Instance.Disconnect();
					NGUITools.SetActive(m_nonRegisterUI, true);
					NGUITools.SetActive(m_registerUI, false);

					m_toggle_create.Set(false);
					m_toggle_register.Set(true);
					OnToggleRegister();
				}
				//已加入工会
				else
				{
					// A member needs the guild TCP link, so it is started here only when not
					// already connected.
					if (!Singleton<GarmunTCPNetwork>.Instance.IsConnected())
						Singleton<GarmunTCPNetwork>.Instance.start_network();
					//member类型成员 不展示【审批】和【管理】
					NobDefine.MemberGrade memberGrade = NobDefine.MemberGrade.Garmun_Grade_Normal;
					//待审批列表中删除会长时,这次判空
					if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null)
					{
						// Without member data the grade stays Normal, which hides the approve and
						// manager tabs below.
						memberGrade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;
					}
					// Only grades whose enum value sorts below Normal see the approve and manager
					// tabs; Normal and anything above it hide them.
					NGUITools.SetActive(m_toggle_approve.gameObject, memberGrade < NobDefine.MemberGrade.Garmun_Grade_Normal);
					NGUITools.SetActive(m_toggle_manager.gameObject, memberGrade < NobDefine.MemberGrade.Garmun_Grade_Normal);
					NGUITools.SetActive(m_nonRegisterUI, false);
					NGUITools.SetActive(m_registerUI, true);


					//1.被选中的团本
					if(m_toggle_raid.value)
					{
						// Keeps the tab that was selected before the redraw, checked in the order
						// raid, member, battle. Ranking, manager and approve are not checked and
						// fall back to info. All seven toggles are set explicitly so that exactly
						// one stays on.
						m_toggle_info.Set(false);
						m_toggle_member.Set(false);
						m_toggle_ranking.Set(false);
						m_toggle_approve.Set(false);
						m_toggle_manager.Set(false);
						m_toggle_raid.Set(true);
						m_toggle_garmunBattle.Set(false);
						OnToggleRaid();
					}
					//2.被选中的成员
					else if (m_toggle_member.value)
					{
						m_toggle_info.Set(false);
						m_toggle_member.Set(true);
						m_toggle_ranking.Set(false);
						m_toggle_approve.Set(false);
						m_toggle_manager.Set(false);
						m_toggle_raid.Set(false);
						m_toggle_garmunBattle.Set(false);
						OnToggleMember();
					}
					//3.被选中的工会战
					else if (m_toggle_garmunBattle.value)
					{
						m_toggle_info.Set(false);
						m_toggle_member.Set(false);
						m_toggle_ranking.Set(false);
						m_toggle_approve.Set(false);
						m_toggle_manager.Set(false);
						m_toggle_raid.Set(false);
						m_toggle_garmunBattle.Set(true);
						OnToggleGarmunBattle();
					}
					//4.默认情报
					else
					{
						m_toggle_info.Set(true);
						m_toggle_member.Set(false);
						m_toggle_ranking.Set(false);
						m_toggle_approve.Set(false);
						m_toggle_manager.Set(false);
						m_toggle_raid.Set(false);
						m_toggle_garmunBattle.Set(false);
						OnToggleInfo();
					}

					// Re-invalidates each member toggle's label colour once the final on/off
					// states from the Set calls above are in place.
					m_toggle_info.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_ranking.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_approve.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_manager.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_raid.GetComponent<UIToggleChangeLabelColor>().invalidate();
					m_toggle_garmunBattle.GetComponent<UIToggleChangeLabelColor>().invalidate();
				}
		}
	}

	void SendCheckJoinGarmun()
	{
		// A bare CHECK_JOIN_GUILD request; ReceiveCheckJoinGarmun handles the reply.
		noblesse.Req not = new noblesse.Req();
		not.protocol = noblesse.Protocol.name.CHECK_JOIN_GUILD;

		Singleton<NetworkManager>.Instance.Send(not, ReceiveCheckJoinGarmun);
	}

	void ReceiveCheckJoinGarmun(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			// Flags the shared guild data for refresh on every successful reply, whatever the join
			// state.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;

			// 等待接受公会批准的状态
			if (res.check_join_guild.guild_uid > 0)
			{
				// A grade of 10 records the uid only as WaitGuild; any other grade records it only
				// as RegisterGuild. The field that is not written keeps its previous value.
				if (res.check_join_guild.guild_grade == 10)
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = res.check_join_guild.guild_uid;
				}
				else
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = res.check_join_guild.guild_uid;
				}
			}
			// 没有加入公会
			else
			{
				// A non-positive uid is copied into both fields; a uid of 0 clears both, which
				// makes bRegister false below.
				Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = res.check_join_guild.guild_uid;
				Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = res.check_join_guild.guild_uid;
			}

			//公会加入状态
			bool bRegister = Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0;

			// 加入公会
			if (bRegister)
			{
				//注册状态 并且没初始化，则初始化
				if (m_registerUI == null)
					InitUI_Regist();

				// The member panel exists at this point, built by this call or an earlier Draw,
				// before the member list is redrawn through its static instance.
				GarmunMemberInformation.instance.Draw();

			}
			else
			{
				//初始化等待页面
				if (m_nonRegisterUI == null)
					InitUI_Wait();
			}
			// Only the tab bar matching bRegister is left active. OnGarmunState then relies on the
			// panel built just above for the branch it takes, because its non-member path uses
			// m_toggle_create and m_toggle_register from InitUI_Wait.
			transform.Find("NonRegisterUI/Toggle_NonRegister").gameObject.SetActive(!bRegister);
			transform.Find("RegisterUI/Toggle_Register").gameObject.SetActive(bRegister);
			OnGarmunState();

		}
		else
		{
			// Any other result is passed to the shared network error handler, and no UI state is
			// changed.
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}

	}

	/// <summary>
	/// Called once from UiInit. Only the other-guild view is built here; the member and non-member
	/// panels wait for the first check-join reply.
	/// </summary>
	private void Init()
	{
		instance = this;

		m_transform = transform;

		//打开其他工会信息
		m_unLikeInfoUI = m_transform.Find("View_GarmunInfo").GetComponent<GarmunInformation>();
		m_unLikeInfoUI.Init();
	}

	void InitUI_Wait()
	{
		m_nonRegisterUI = m_transform.Find("NonRegisterUI").gameObject;
		m_registerTab = m_transform.Find("NonRegisterUI/RegisterTab").GetComponent<SearchGarmun>();
		m_registerTab.Init();
		m_createGarmunTab = m_transform.Find("NonRegisterUI/CreateGarmunTab").GetComponent<CreateGarmun>();
		m_createGarmunTab.Init();

		m_toggle_register = m_transform.Find("NonRegisterUI/Toggle_NonRegister/toggle_register").GetComponent<NoblessToggle>();
		// EventDelegate binds the handler by its method name as a string, so the names used here
		// must keep matching the handler methods below.
		EventDelegate ed = new EventDelegate(this, "OnToggleRegister");
		EventDelegate.Add(m_toggle_register.onChange, ed);

		m_toggle_create = m_transform.Find("NonRegisterUI/Toggle_NonRegister/toggle_create").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleCreate");
		EventDelegate.Add(m_toggle_create.onChange, ed);
		m_toggles.Add(m_toggle_create);
		m_toggles.Add(m_toggle_register);
	}

	void InitUI_Regist()
	{
		m_registerUI = m_transform.Find("RegisterUI").gameObject;
		m_approveUI = m_transform.Find("RegisterUI/GarmunApprove").GetComponent<GarmunApprove>();
		m_approveUI.Init();
		m_infoUI = m_transform.Find("RegisterUI/GarmunInfo").GetComponent<GarmunInformation>();
		m_infoUI.Init();
		m_ManagerUI = m_transform.Find("RegisterUI/GarmunManager").GetComponent<OnGarmunManager>();
		m_ManagerUI.Init();
		m_MemberUI = m_transform.Find("RegisterUI/GarmunMember").GetComponent<GarmunMemberInformation>();
		m_MemberUI.Init();
		m_rankingUI = m_transform.Find("RegisterUI/GarmunRanking").GetComponent<GarmunRanking>();
		m_rankingUI.Init();
		m_raidUI = m_transform.Find("RegisterUI/GarmunRaid").GetComponent<Garmun_Raid>();
		m_raidUI.Init();
		m_garmunBattleUI = m_transform.Find("RegisterUI/GarmunBattle").GetComponent<OnGarmunBattle>();
		m_garmunBattleUI.Init();


		// The seven member toggles are bound the same way: each one's onChange calls the handler
		// of the same tab by name.
		m_toggle_info = m_transform.Find("RegisterUI/Toggle_Register/toggle_info").GetComponent<NoblessToggle>();
		EventDelegate ed = new EventDelegate(this, "OnToggleInfo");
		EventDelegate.Add(m_toggle_info.onChange, ed);


		m_toggle_member = m_transform.Find("RegisterUI/Toggle_Register/toggle_member").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleMember");
		EventDelegate.Add(m_toggle_member.onChange, ed);

		m_toggle_manager = m_transform.Find("RegisterUI/Toggle_Register/toggle_manager").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleManager");
		EventDelegate.Add(m_toggle_manager.onChange, ed);

		m_toggle_approve = m_transform.Find("RegisterUI/Toggle_Register/toggle_approve").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleApprove");
		EventDelegate.Add(m_toggle_approve.onChange, ed);

		m_toggle_ranking = m_transform.Find("RegisterUI/Toggle_Register/toggle_ranking").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleRanking");
		EventDelegate.Add(m_toggle_ranking.onChange, ed);

		m_toggle_raid = m_transform.Find("RegisterUI/Toggle_Register/toggle_raid").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleRaid");
		EventDelegate.Add(m_toggle_raid.onChange, ed);

		m_toggle_garmunBattle = m_transform.Find("RegisterUI/Toggle_Register/toggle_garmunBattle").GetComponent<NoblessToggle>();
		ed = new EventDelegate(this, "OnToggleGarmunBattle");
		EventDelegate.Add(m_toggle_garmunBattle.onChange, ed);

		m_toggles.Add(m_toggle_approve);
		m_toggles.Add(m_toggle_info);
		m_toggles.Add(m_toggle_manager);
		m_toggles.Add(m_toggle_member);
		m_toggles.Add(m_toggle_ranking);
		m_toggles.Add(m_toggle_raid);
		m_toggles.Add(m_toggle_garmunBattle);
	}

	void OnDestroy()
	{
		instance = null;
	}

	private void PlayUISound()
	{

		if (isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		else
		{
			isToggleSound = true;
		}
	}

	public void OnToggleRegister()
	{
		PlayUISound();

		InvalidateToggles();

		// The search and create tabs are exclusive: the create tab is hidden before the search
		// list is shown.
		NGUITools.SetActive(m_createGarmunTab.gameObject, false);
		m_registerTab.ShowRegister();
	}

	public void OnToggleCreate()
	{
		PlayUISound();

		InvalidateToggles();

		// Mirror of OnToggleRegister: the search tab is hidden before the create tab is shown.
		NGUITools.SetActive(m_registerTab.gameObject, false);
		m_createGarmunTab.Show();
	}

	public void OnToggleRanking()
	{
		PlayUISound();

		InvalidateToggles();

		// Hides the six other member panels before showing this one. Each of the seven member
		// handlers follows this pattern, so adding a panel means hiding it in every handler.
		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);

		m_rankingUI.Show();
	}

	public void OnToggleRaid()
	{
		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
		
		m_raidUI.Show();
	}

	public void OnToggleGarmunBattle()
	{
		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);

		m_garmunBattleUI.Show();

	}

	public void OnToggleInfo()
	{
		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);

		m_infoUI.Show();
	}

	public void OnToggleMember()
	{
		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);

		m_MemberUI.Show();
	}

	public void OnToggleManager()
	{
		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_approveUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);

		m_ManagerUI.Show();
	}

	public void OnToggleApprove()
	{

		PlayUISound();

		InvalidateToggles();

		NGUITools.SetActive(m_infoUI.gameObject, false);
		NGUITools.SetActive(m_MemberUI.gameObject, false);
		NGUITools.SetActive(m_ManagerUI.gameObject, false);
		NGUITools.SetActive(m_rankingUI.gameObject, false);
		NGUITools.SetActive(m_raidUI.gameObject, false);
		NGUITools.SetActive(m_garmunBattleUI.gameObject, false);

		m_approveUI.Show();
	}

	public void InvalidateToggles()
	{
		// Every toggle added to m_toggles must carry a UIToggleChangeLabelColor component, because
		// the result of GetComponent is used without a check.
		for (int i = 0; i < m_toggles.Count; i++)
			m_toggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();

	}

	//显示其他工会信息
	public void ShowOtherGuildInfo(int guildUID)
	{
		noblesse.Req not = new noblesse.Req();
		not.protocol = noblesse.Protocol.name.FIND_GUILD_INFO;
		not.find_guild_info = new noblesse.Packet.FindGuildInfo.Req();
		not.find_guild_info.find_type = 1;

		not.find_guild_info.guild_uid = guildUID;

		// The same callback is passed for both outcomes, so ReceiveGarmunData tells success from
		// error by res.result.
		Singleton<NetworkManager>.Instance.Send(not, ReceiveGarmunData, ReceiveGarmunData, true);
	}

	private void ReceiveGarmunData(noblesse.Ack res)
	{
		// SUCCESS
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			// Wraps the returned guild info in a GarmunData and hands it to the other-guild view;
			// the player's own guild data is not touched.
			OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
		}
		else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			// 未找到工会：工会解散或者签出
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	// 切换到其他工会信息界面
	public void OnUnLikeGarmunInfo(GarmunData info)
	{
		// Only forwards to the view; the View_GarmunInfo panel built in Init must exist before
		// this is called.
		m_unLikeInfoUI.UnLikeInfo(info);
	}

	public void OnUnLikeGarmunClose()
	{
		m_unLikeInfoUI.gameObject.SetActive(false);
	}

	//获取公会信息
	public void GetGuildInfo()
	{
		noblesse.Req not = new noblesse.Req();
		not.protocol = noblesse.Protocol.name.GET_GUILD_INFO;

		// Like ShowOtherGuildInfo, the same callback receives both success and failure replies.
		Singleton<NetworkManager>.Instance.Send(not, OnReciveGuildInfo, OnReciveGuildInfo, true);
	}

	//获取公会信息回调
	private void OnReciveGuildInfo(noblesse.Ack res)
	{
		//★★★★★★★★★★★★★★★1★★★★★★★★★★★★★★★★
		//SUCCESS
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			//昨日战况---工会成绩
			GarmunBattleYesterDayData garmunBattleYesterDayData = new GarmunBattleYesterDayData(res.get_guild_info.battle_guild_name, res.get_guild_info.battle_point, res.get_guild_info.win_status);
			// Yesterday's battle result is stored in the shared guild data only; nothing in this
			// window reads it back.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData = garmunBattleYesterDayData;

			//把自己工会的数据初始化到界面上
			GarmunData data = new GarmunData(res.get_guild_info.guild_info);

			// The player's guild is added to the shared guild data and its dbIndex becomes
			// RegisterGuild, so later checks of RegisterGuild != 0 treat the player as a member.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(data);

			Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = data.dbIndex;
			//保存自己的赛季排名 排行榜中再看
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
			//赛季排名奖励
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;

			//member类型成员 不展示【审批】和【管理】
			NobDefine.MemberGrade memberGrade = NobDefine.MemberGrade.Garmun_Grade_Normal;
			if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null)
			{
				memberGrade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;
			}
			// Same grade rule as OnGarmunState: only grades below Normal get the approve and
			// manager tabs.
			NGUITools.SetActive(m_toggle_approve.gameObject, memberGrade < NobDefine.MemberGrade.Garmun_Grade_Normal);
			NGUITools.SetActive(m_toggle_manager.gameObject, memberGrade < NobDefine.MemberGrade.Garmun_Grade_Normal);
			NGUITools.SetActive(m_nonRegisterUI, false);
			NGUITools.SetActive(m_registerUI, true);

			//切换到跳转的界面
			m_toggle_info.Set(false);
			// Info, member, ranking, approve and manager are switched off, while the raid and
			// battle toggles follow the jump flags.
			m_toggle_member.Set(false);
			m_toggle_ranking.Set(false);
			m_toggle_approve.Set(false);
			m_toggle_manager.Set(false);

			m_toggle_raid.Set(IsRaidMove);

			m_toggle_garmunBattle.Set(IsGuildBattleMove);

			// With both flags set, both handlers run; the battle handler runs last and hides the
			// raid panel, so the battle panel remains visible. With neither flag set, no panel
			// handler runs.
			if (IsRaidMove)
			{
				OnToggleRaid();
			}
			if (IsGuildBattleMove)
			{
				OnToggleGarmunBattle();
			}

			m_toggle_info.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_ranking.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_approve.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_manager.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_raid.GetComponent<UIToggleChangeLabelColor>().invalidate();
			m_toggle_garmunBattle.GetComponent<UIToggleChangeLabelColor>().invalidate();

			// Clearing the flags here sends the next OnGarmunState down the normal branch, which
			// restores the last selected tab.
			IsRaidMove = false;
			IsGuildBattleMove = false;
		}
		//★★★★★★★★★★★★★★★2★★★★★★★★★★★★★★★★
		//FAIL_NOT_FOUND_WAIT_GUILD
		else if (res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
		{
			//将自己从以前的工会中剔除
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_405"), null, "CloseWindow", UIWidget.Pivot.Center);
			// Drops the stored guild data and asks LobbyUIManager to open the Garmun window again;
			// the jump flags are left unchanged on this and the following branches.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
		}
		//★★★★★★★★★★★★★★★3★★★★★★★★★★★★★★★★
		//FAIL_NOT_FOUND_GUILD
		else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			// Only a message box is shown; the guild data and the panels stay as they were.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_406"), null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		{
			// Other results go to the shared network error handler.
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}



}
