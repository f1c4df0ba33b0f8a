/*
 * Drives the lobby's top bar: a leader profile with level and experience, currency panels, quest
 * and gift buttons, a row of account buff icons, and a title strip that replaces the profile on
 * sub-screens. Init must run first. It resolves every child by hierarchy path, hides the title
 * strip and dark overlay, and then fills the profile and the buff row. The other methods rely on
 * the references Init caches. Profile, experience and buffs come from the WorldData singleton's
 * player data and tables. Buff icons come from a pool of AccountBuffBtn instances, which
 * UpdateAccountBuffList hides and reassigns on each refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetWork;
using noblesse;

public class VillageTopMenu : MonoBehaviour
{
	private GameObject m_Title;
	public UILabel m_lbTitle;
	private NoblessButton btnBack;

	// 리더 프로필 
	private UISprite m_profile;
	private UISprite m_spLeaderBackground;	//! 리더 스프라이트 배경
	private UISprite m_leaderImage;
	private UILabel m_lbNickName;
	private UILabel m_lbFierceBattleTitle;
	private UILabel m_lbLevel;
	private UISprite m_expSprite;
	private UILabel m_expValue;
	private NoblessButton m_btnPlayerSkill;
	private Transform m_btnPlayerSkillNew;

	// 재화 메뉴
	public TopMenuActionPoint m_apMenu;	//!< AP 메뉴 
	public TopMenuSoftCurrency m_goldMenu;	//!< 골드 메뉴
	public TopMenuHardCurrency m_cashMenu;	//!< 유료 재화 메뉴

	// 중앙 버튼 
	private NoblessButton m_btnQuest;	//!< 퀘스트 버튼 
	private NoblessButton m_btnPost;	//!< 선물 보관함 버튼

	/// <summary>
	/// 계정 버프 
	/// </summary>
	private Transform m_accountBuffGrid;	//!< 그리드 트랜스폼
	/// <summary>
	/// Pool of instantiated buff buttons. Entries are only ever added here, and a button is reused
	/// whenever its GameObject is inactive.
	/// </summary>
	private List<AccountBuffBtn> m_accountBuffList;	//!< 계정 버프 리스트 

	/// <summary>
	/// 다크 백그라운드
	/// </summary>
	private Transform m_topDark;	//!< 어두운 백그라운드.

	/// <summary>
	/// Each Find result is dereferenced directly, so every listed child path must exist. The
	/// profile widgets must be resolved before SetProfileData runs, and the list must be created
	/// before UpdateAccountBuffList, which fixes the order of these steps.
	/// </summary>
	public void Init()
	{
		m_topDark = gameObject.transform.Find("TopDark");
		m_topDark.gameObject.SetActive(false);

		m_Title = gameObject.transform.Find("TOP_Title").gameObject;
		NGUITools.SetActive(m_Title.gameObject, false);
		m_lbTitle = m_Title.transform.Find("Label").GetComponent<UILabel>();
		btnBack = m_Title.transform.Find("btnClose").GetComponent<NoblessButton>();
		// The handler is bound by method name, so OnClickBackBtn must keep that name.
		btnBack.setMethod(gameObject, "OnClickBackBtn");

		m_profile = gameObject.transform.Find("TOP_Profile").GetComponent<UISprite>();
		m_spLeaderBackground = gameObject.transform.Find("TOP_Profile/Sprite").GetComponent<UISprite>();
		m_spLeaderBackground.color = Color.white;
		m_leaderImage = gameObject.transform.Find("TOP_Profile/Sprite/Image").GetComponent<UISprite>();
		m_leaderImage.GetComponent<NoblessButton>().IsScaleChange = false;

		m_lbNickName = gameObject.transform.Find("TOP_Profile/nickName").GetComponent<UILabel>();
		m_lbFierceBattleTitle = gameObject.transform.Find("TOP_Profile/fierceBattleTitle").GetComponent<UILabel>();
		m_lbFierceBattleTitle.text = string.Empty;
		m_lbLevel = gameObject.transform.Find("TOP_Profile/level").GetComponent<UILabel>();
		m_expSprite = gameObject.transform.Find("TOP_Profile/Slider/Sprite").GetComponent<UISprite>();
		m_expValue = gameObject.transform.Find("TOP_Profile/Slider/value").GetComponent<UILabel>();
		m_btnPlayerSkill = gameObject.transform.Find("TOP_Profile/AccountSkillButton").GetComponent<NoblessButton>();
		m_btnPlayerSkill.IsScaleChange = false;
        m_btnPlayerSkillNew = m_btnPlayerSkill.transform.Find("NewIcon");
        m_btnPlayerSkillNew.gameObject.SetActive(false);

		SetProfileData();

		m_accountBuffGrid = transform.Find("TOP_Profile/AccountBuff");
		m_accountBuffList = new List<AccountBuffBtn>();

		m_apMenu = gameObject.transform.Find("TOP_AP").GetComponent<TopMenuActionPoint>();
		m_apMenu.Init();

		m_goldMenu = gameObject.transform.Find("TOP_Goods").GetComponent<TopMenuSoftCurrency>();
		m_goldMenu.Init();

		m_cashMenu = gameObject.transform.Find("TOP_Cash").GetComponent<TopMenuHardCurrency>();
		m_cashMenu.Init();

		m_btnQuest = gameObject.transform.Find("TOP_Quest").GetComponent<NoblessButton>();
		m_btnPost = gameObject.transform.Find("TOP_Present").GetComponent<NoblessButton>();
		
        UpdateAccountBuffList();
	}
	
	public void SetProfileData()
	{
		// If the main leader index resolves to no character, only the nickname changes to Not
		// Found. The other profile widgets keep their previous values, so the background stays
		// white as set in Init.
		CharData launcherData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
		if( null == launcherData )
		{
			m_lbNickName.text = "Not Found";
			Debuger.LogError("not found leader data");
			return;
		}

		m_spLeaderBackground.color = Util.GetFierceBattleTitleColor(Singleton<WorldData>.Instance.m_playerData.Index_FierceBattleTitle);

		m_leaderImage.atlas =Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
		m_leaderImage.spriteName = launcherData.tableData.basePath;
		m_lbNickName.text = Singleton<WorldData>.Instance.m_playerData.NickName.ToString();
		m_lbFierceBattleTitle.text = Singleton<WorldData>.Instance.m_playerData.FierceBattleTitle;
		m_lbLevel.text = Util.CombineString("Lv.",Singleton<WorldData>.Instance.m_playerData.Level.ToString());
		// Fill is current exp divided by the current level's maxExp, so 250 / 1000 gives 0.25. The
		// player's Level must be a key in AccountDic.
		m_expSprite.fillAmount = (float)Singleton<WorldData>.Instance.m_playerData.Exp / (float)Singleton<WorldData>.Instance.m_tableLoader.AccountDic[Singleton<WorldData>.Instance.m_playerData.Level].maxExp;
		// At the last table level, where Level equals the table's entry count, the label reads 0%
		// whatever the fill. Otherwise the fill is shown with two decimals, so 0.25 becomes
		// 25.00%.
		if(Singleton<WorldData>.Instance.m_playerData.Level == Singleton<WorldData>.Instance.m_tableLoader.AccountDic.Count)
		{
			m_expValue.text = "0%";
		}
		else
		{
			m_expValue.text = Util.CombineString(((float)m_expSprite.fillAmount * 100f).ToString("N2"),"%");
		}

	}

	void OnClickBackBtn()
	{
		LobbyUIManager.Instance.CloseWindow();
	}

	/// <summary>
	/// Ruby goes to the cash menu. Stamina types set the AP menu's current type and redraw it.
	/// Gold, points, coins and upgrade items do the same on the gold menu. Any other type only logs
	/// an error and leaves every panel unchanged.
	/// </summary>
	public void SetMode( NobDefine.ITEM_TYPE type )
	{
		switch( type )
		{
		case NobDefine.ITEM_TYPE.Ruby:
			m_cashMenu.OnChange(type);
			break;

			//! 스테미너
		case NobDefine.ITEM_TYPE.Stamina_Story:
		case NobDefine.ITEM_TYPE.Stamina_PVP:
		case NobDefine.ITEM_TYPE.Stamina_Daily:
		case NobDefine.ITEM_TYPE.Stamina_Secret:
		case NobDefine.ITEM_TYPE.Stamina_Raid:
		case NobDefine.ITEM_TYPE.Stamina_Wave:
		case NobDefine.ITEM_TYPE.Stamina_Tower:
		case NobDefine.ITEM_TYPE.Stamina_Chaos:
		case NobDefine.ITEM_TYPE.Stamina_Garmun:
		case NobDefine.ITEM_TYPE.Stamina_PowerWarfare:
		case NobDefine.ITEM_TYPE.Stamina_WorldBoss:
			m_apMenu.m_CurType = type;
			m_apMenu.Draw();
			break;
		case NobDefine.ITEM_TYPE.Gold:
		case NobDefine.ITEM_TYPE.Point_PVP:
		case NobDefine.ITEM_TYPE.Point_Social:
		case NobDefine.ITEM_TYPE.Point_Guild:
		case NobDefine.ITEM_TYPE.WorldBossCoin:
		case NobDefine.ITEM_TYPE.Special_Event_Coin:
		case NobDefine.ITEM_TYPE.SoulFragment:
		case NobDefine.ITEM_TYPE.PowerWarfareReward:
		case NobDefine.ITEM_TYPE.Item_Skill:
		case NobDefine.ITEM_TYPE.Item_EvolveATK:
		case NobDefine.ITEM_TYPE.Item_EvolveDEF:
		case NobDefine.ITEM_TYPE.Item_EvolveSUP:
		case NobDefine.ITEM_TYPE.Item_Arousal:
			m_goldMenu.m_CurType = type;
			m_goldMenu.Draw();
			break;

		default:
			Debuger.LogError("undefined type :" + type);
			break;
		}
	}

	/// <summary>
	/// None shows the profile and hides the title strip, and any other type swaps the two. An empty
	/// str keeps the previous title text. For StageInfo the text is also kept while the dungeon
	/// mode is secret, raid or chaos.
	/// </summary>
	public void SetTitleLabel( NobDefine.UI_Type type, string str )
	{
		if( true == (type == NobDefine.UI_Type.None) )
		{
			m_profile.gameObject.SetActive(true);
			m_Title.SetActive(false);
		}
		else
		{
			m_profile.gameObject.SetActive(false);
			m_Title.SetActive(true);
			if( (string.Empty != str) )
			{
				if( type == NobDefine.UI_Type.StageInfo )
				{
					if( Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode != noblesse.Define.DungeonMode.SECRET_MODE &&
						Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode != noblesse.Define.DungeonMode.SECRET_MODE &&
						Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode != noblesse.Define.DungeonMode.RAID_MODE &&
						Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode != noblesse.Define.DungeonMode.CHAOS_MODE )
					{
						m_lbTitle.text = str;
					}
				}
				else
				{
					m_lbTitle.text = str;
				}
			}
		}
	}

	public void SetPostIcon( bool isHaveItem )
	{
		NGUITools.SetActive(m_btnPost.transform.Find("NewIcon").gameObject, isHaveItem);
	}

	public void SetQuestNewIcon( bool isComplete )
	{
		NGUITools.SetActive(m_btnQuest.transform.Find("NewIcon").gameObject, isComplete);
	}

	public void SetPlayerSkillNewIcon( bool isLearn )
	{
		m_btnPlayerSkillNew.gameObject.SetActive(isLearn);
	}

	/// <summary>
	/// The shop ruby-event mark is switched off first and comes back on only if the list holds key
	/// 9901, which never gets a buff icon. A null list ends the method right after that, and the
	/// existing buttons stay as they were.
	/// </summary>
	public void UpdateAccountBuffList()
	{
		if( null != LobbyUIManager.Instance )
		{
			LobbyUIManager.Instance.underMenu.ActiveRubyEventIcon(false);
		}

		Dictionary<int, AccountBuffData> buffList = Singleton<WorldData>.Instance.m_playerData.UpdateAccountBuffList();
		if( null == buffList )
		{
			return;
		}

		// Hiding every pooled button first frees the buttons from the previous refresh for reuse
		// below.
		for( int i = 0; i < m_accountBuffList.Count; ++i )
		{
			if( null != m_accountBuffList[i] )
			{
				m_accountBuffList[i].Hide();
			}
		}

		int cnt = 0;
		foreach( var data in buffList )
		{
			if( data.Key.Equals(9901) )
			{
				if( null != LobbyUIManager.Instance )
				{
					LobbyUIManager.Instance.underMenu.ActiveRubyEventIcon(true);
				}
				continue;
			}

			// Entries without table data, and guild or player-skill buffs, are skipped and take no
			// slot.
			if( null == data.Value.tableData )
			{
				continue;
			}

			if( data.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.Guild) )
			{
				continue;
			}

			if( data.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.PlayerSkill) )
			{
				continue;
			}

			AccountBuffBtn btn = GetUnUsedAccountBuffSlot();
			if( null != btn )
			{
				// cnt advances only for buffs actually shown, so three shown buffs get grid
				// positions 0, 1 and 2 even when skipped entries lie between them.
				btn.Show(data.Value, m_accountBuffGrid, cnt);
				cnt++;
			}
		}
	}

	/// <summary>
	/// Returns the first inactive pooled button. A null entry stops the search and returns null,
	/// which the caller treats as no slot. If every button is active, a new one is loaded from
	/// UI/Lobby/AccountBuffBtn, initialised and appended to the pool.
	/// </summary>
	public AccountBuffBtn GetUnUsedAccountBuffSlot()
	{
		for( int i = 0; i < m_accountBuffList.Count; ++i )
		{
			if( null == m_accountBuffList[i] )
			{
				return null;
			}

			if( !m_accountBuffList[i].gameObject.activeSelf )
			{
				return m_accountBuffList[i];
			}
		}

		GameObject prefab = ResourcesLoader.Load("UI/Lobby/AccountBuffBtn") as GameObject;
		AccountBuffBtn btn = GameObject.Instantiate(prefab).GetComponent<AccountBuffBtn>();
		btn.Init();
		m_accountBuffList.Add(btn);
		return btn;
	}
	public void OnTopDarkImageActive( bool b )
	{
		m_topDark.gameObject.SetActive(b);
	}
}
