/*
 * Holds shared enumerations for UI screens, skills, stages, traps, panels and server selection,
 * with no logic, only named integer values. Most enums pin explicit numbers with gaps, so stored
 * or sent values depend on those numbers and not on declaration order. In the enums numbered
 * implicitly (SKILL_SCOPE_TYPE, SKILL_TARGET_TYPE), inserting a member shifts every later value.
 */
using System.Collections.ObjectModel;

using UnityEngine;

using UnionAssets.FLE;

namespace NobDefine
{
	public enum UI_Type
	{
		None			= 0 ,
		SelectAct 		= 1 ,
		Codex 			= 2 ,
		Character 		= 3 ,
		Item 			= 4 ,
		Shop 			= 5 ,
		Quest 			= 6 ,
		Present 		= 7 ,
		Garmun 			= 8 ,
		Guide 			= 9 ,
		Friend 			= 10 ,
		Setting 		= 11 ,
		MsgBox 			= 12 ,
		Profile			= 13 ,
		Chatting 		= 14 ,
		SelectStage 	= 15 ,
		StageInfo 		= 16 ,
		DeckAndFriend 	= 17 ,
		ActRewardPopup 	= 18 ,
		SelectExtraMode	= 19 ,
		EffectedAlert	= 20 ,
		WaveStageInfo	= 21 ,
		RequestPopup	= 22 ,
		WaveDungeonAddInfo	= 23,
		FriendVisit		= 24 ,
		InfoPopup		= 25 ,
		PVP				= 26 ,
		TowerDungeonInfo   = 27 ,
		PVP_AddInfo		= 28 ,
		PlayerSkill		= 29 ,
		StoryStageInfo	= 30 ,
		Gacha			= 31 ,
		Collection		= 32 ,
		EventUI			= 33 ,
		GarmunRaid		= 34 ,
		FierceBattle	= 35 ,
		FierceBattleParty	= 36 ,
        Combination		= 37 ,
		GarmunBattleParty = 38 ,
		GarmunBattleMap = 39 ,
		GarmunBattlePlay = 40 ,
		SpecialEvent	= 41 ,
		Improve			= 42 ,
		SecretReady		= 43 ,
		SecretRewardOpen = 44 ,
		HallOfFame		= 45 ,
		StepEvent		= 46 ,
		FierceBattleReward	= 47 ,
		FierceBattleMatching = 48 ,
		FierceBattleRank    = 49 ,
		AdventureMap	= 50 ,
		AdventureDeck	= 51 ,
		PowerWarfareInfo		= 52 ,
		PowerWarfareRank		= 53 ,
		PowerWarfareReward		= 54 ,
		PowerWarfareDeck		= 55 ,
		PowerWarfarePlay		= 56 ,
		SubWeaponEquip		= 57 ,
		Costume		= 58 ,
		WorldBoss		= 59 ,
		WorldBossReady		= 60 ,
		WorldBossDeck		= 61 ,
		WorldBossRewardInfo		= 62 ,
		WorldBossRank			= 63 ,
		SoulWeaponChoice		= 64 ,
	}


	/// <summary>
	/// None is -1, so default(Slot_Type) or a zero-initialised field is Character, not None; code
	/// that wants an empty slot must assign None explicitly.
	/// </summary>
	public enum Slot_Type
	{
		None		= -1 ,
		Character	= 0 ,
		Item		= 1 ,
		Skill		= 2
	}

	public enum Slider_Type
	{
		NONE		= 0 ,
		STRENGTHEN	= 1 ,
		EXP			= 2 ,
		Numeric		= 3
	}

	public enum SKILL_SCOPE_TYPE
	{
		NONE,
		CIRCLE,
		RADIAL,
		LINEAR,
		RECT,
	}

	/// <summary>
	/// Numbered implicitly from NONE = 0 to ENEMY_PVP = 16, so reordering or inserting members
	/// changes every later value.
	/// </summary>
	public enum SKILL_TARGET_TYPE
	{
		NONE,
		PLAYER_SINGLE,
		MYTEAM_ALL,
		MYTEAM_LOWESTHP,
		MYTEAM_RANDOM,
		ENEMY_SINGLE,
		ENEMY_ALL,
		ENEMY_LOWESTHP,
		ENEMY_RANDOM,
		ENEMY_DEFENCE,
		ENEMY_OFFENSE,
		ENEMY_SUPPORT,
		MYTEAM_DEFENCE,
		MYTEAM_OFFENSE,
		MYTEAM_SUPPORT,
		MYTEAM_PVP,						// PVP 6체중 모두
		ENEMY_PVP,						// PVP 6체중 모두
	}


	/// <summary>
	/// Values fall in bands with gaps: 0 to 6, then 10 to 12, then 101 to 104 plus 110 for raid
	/// boss skills, so a check such as value &gt;= 101 separates the raid boss entries.
	/// </summary>
	public enum SKILL_TYPE
	{
		Leader				= 0,  // 리더
		Passive1			= 1,  // 패시브1
		Passive2			= 2,  // 패시브2
		Active1				= 3,  // 액티브1
		Active2				= 4,  // 액티브2
		Extreme				= 5,  // 순간기
		Awaken				= 6,  // 각성기
		PlayerSkill			= 10,  // 스킬창
		GarmunSkill			= 11,  // 가문스킬
		SubItemSkill		= 12,  // 빌드업조각

		RaidBossActive1		= 101,		//레이드 보스 추가 스킬 1
		RaidBossActive2		= 102,		//레이드 보스 추가 스킬 2
		RaidBossActive3		= 103,		//레이드 보스 추가 스킬 3
		RaidBossActive4		= 104,		//레이드 보스 추가 스킬 4
		RaidBossExtreme		= 110,		//순간기
	}

	/// <summary>
	/// MAX is 72, one above the largest other member (71); numbering skips 10, 18 to 19, 22 to 29
	/// and more, so an array sized by MAX has unused slots.
	/// </summary>
	public enum UI_TOGGLE_GROUP
	{
		None					= 0 ,
		Option_System_Graphics	= 1 ,
		Option_System_Frame		= 2 ,
		Option_System_SkillCamera = 3 ,
		Option_System_Shadow	= 4 ,
		Option_System_AutoDisplayOff = 5 ,
		Option_System_HUD		= 6 ,
		Option_System_BGM		= 7 ,
		Option_System_SE		= 8 ,
		Option_Menu				= 9 ,
		Daily_Type			= 11 ,
        Daily_Difficult 	= 12 ,
		Secret_List			= 13 ,
		FriendList_Tab		= 14 ,
		Guild_Tab			= 15 ,
		Character_Tab		= 16 ,
		Character_Awaken 	= 17 ,
		Codex_Season		= 20 ,
		Codex_ListItem 		= 21 ,
		PVP_Info_Tab_Top	= 30 ,
		PVP_Info_Tab_Reward	= 31 ,
		PVP_Tab 			= 35 ,
		Help_Category		= 36 ,
		Help_Menu			= 37 ,
		Wave_Rank_Tab 		= 41 ,
		Wave_AddInfo_Tab 	= 42 ,
		HallOfFame			= 51 ,
		FierceBattle_Rank_Tab = 60,
		EventMode_Type		= 70 ,
        EventMode_Difficult = 71 ,
        MAX					= 72 ,
	}


	/// <summary>
	/// Order is by assigned value, not declaration: Normal_Learn_PlayerSkill (73) sits above
	/// Normal_Present (72) numerically, and infoPopup (210) above Dialogue (200).
	/// </summary>
	public enum UI_Depth
	{
		Normal_Start 			=  0 ,
		Normal_BattleMap		= 10 ,
		Normal_Collection		= 30 ,
		Normal_Shop				= 50 ,
		Normal_Quest 			= 60 ,
		Normal_QuestScrollView 	= 61 ,
		Normal_PlayerSkill  	= 70 ,
		Normal_Learn_PlayerSkill  = 73 ,
		Normal_Present  		= 72 ,
		Normal_TowerDungeon		= 85 ,
		Normal_TowerDungeonScrollView	= 86 ,
		Normal_TowerDungeonInViewPort = 87 ,
		Normal_Setting 			= 88 ,
		Normal_Setting_LinkAccount	= 89 ,
		/// <summary>
		/// Both this and Normal_Setting_LinkAccount equal 89, so they compare equal, and turning 89
		/// back into a name yields only one of them.
		/// </summary>
		Normal_Chat				= 89 ,
		Normal_Guild			= 90 ,
		Normal_GuildLog			= 91 ,
		Normal_Help  			= 98 ,
		Normal_End				= 99 ,
		Common 					= 100,
		Lobby_TopMenu			= 101,
		Lobby_TopMenu_AP		= 102,
		Lobby_TopMenu_Currency	= 103,		//영웅의 증표 춤추는거 방지
		Lobby_Effect_popup		= 104,
		Lobby_Function_Popup	= 120,
		infoPopup				= 210,
		Dialogue				= 200,
		LobbyDark				= 250,		//로비에서만 사용하는 Dark 패널
		MsgBox					= 300,
		InGamePopup				= 350,
		GameExit				= 400,
		Tutorial				= 500,
		Indicator				= 600,
	}

	public enum UI_TweenerType
	{
		None 	= 0,
		Left	= 1,
		Right	= 2,
		Top		= 3,
		Bottom	= 4,
		Center	= 5,
	}
	/// <summary>
	/// Max is 3, one past the last real type, Timer = 2.
	/// </summary>
	public enum WAVE_TYPE
	{
		None	= 0,
		KillCount = 1,
		Timer	= 2,
		Max		= 3,
	}

    #region 월드보스

        //보스던전 타입
    public enum WORLDBOSS_DUNGE0N_TYPE
    {
        /// <summary>
        /// NONE is -1 and END takes the implicit value 4, so default(WORLDBOSS_DUNGE0N_TYPE) is the
        /// first dungeon type, not NONE.
        /// </summary>
        NONE = -1,
        WORLD_DUNGE0N_1_DEAD_CNT = 0, //주어진 시간내에 추정 킬카운트 처치 
        WORLD_DUNGE0N_2_TIME_ENDURE = 1, //주어진 기간 버티고 살아내기
        WORLD_DUNGE0N_3_ALL_ENEMY_DEAD = 2, //일반 몹 전부 처치 후 보스 처치 
        WORLD_BOSS = 3,
        END
    }
    #endregion


    public enum TRAP_TYPE
    {
    	None 			= 0 ,
    	Dron 			= 1 ,
    	Razer 			= 2 ,
    	Fire 			= 3 ,
    	Missile_Big 	= 4 ,
    	Missile_Small 	= 5 ,
    	Satellite		= 6 ,
    	Spear			= 7 ,
    	Stone			= 8
    }
    
	/// <summary>
	/// No member is 0, so default(ShowPanel) names no member; LobbyPopupPackage_Max is 10, one past
	/// the ninth package.
	/// </summary>
	public enum ShowPanel
	{
		LobbyPopupPackage_1		= 1 ,
		LobbyPopupPackage_2		= 2 ,
		LobbyPopupPackage_3		= 3 ,
		LobbyPopupPackage_4		= 4 ,
		LobbyPopupPackage_5		= 5 ,
		LobbyPopupPackage_6		= 6 ,
		LobbyPopupPackage_7		= 7 ,
		LobbyPopupPackage_8		= 8 ,
		LobbyPopupPackage_9		= 9 ,
		LobbyPopupPackage_Max	= 10 ,

		LobbyIconPackage		= 11 ,

		ShopRuby		 	= 91 ,
		ShopPackage		 	= 96 ,
	}

	/// <summary>
	/// DEV is 0, so an unassigned TargetServer field holds DEV.
	/// </summary>
	public enum TargetServer
	{
		DEV		= 0 ,
		QA 		= 1 ,
		iOSQA 	= 2 ,
		REAL	= 3 ,
		Test	= 4
	}
}
