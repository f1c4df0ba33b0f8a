/// <summary>
/// Defines the shared game enums: teams, buttons, character and dungeon states, camera settings,
/// effects, projectiles, tutorial content and steps, and several category codes. Most members take
/// implicit values in the order they are listed.
/// </summary>
public enum TEAM_TYPE
{
	MYTEAM	= 0 ,
	ENEMY	= 1 ,
}

public enum ButtonType
{
	ONEBUTTON	= 1 ,
	TWOBUTTON	= 2 ,
}

public enum MessageBoxType
{
	NORMAL	= 0 ,
}

/// <summary>
/// Values count up from IDLE = 0, so DIE is 14 and LOBBYTOUCH is 20. Inserting a member changes the
/// number of every member after it.
/// </summary>
public enum CHAR_STATE
{
	IDLE		= 0 ,
	RUN ,
	ATTACK1 ,
	ATTACK2 ,
	SKILL1 ,
	SKILL2 ,
	SKILL3 ,
	SKILL4 ,
	EXSKILL ,
	SKILLWAIT ,
	HITTED ,
	STUN ,
	KNOCKDOWN ,
	FLY ,
	DIE ,
	REVIVE ,
	WIN ,
	BOSSAPPEAR ,
	LOBBYIDLE ,
	LOBBYIDLE2 ,
	LOBBYTOUCH ,
}

public enum STAT_TYPE
{
	NONE	= 0 ,
	BASE	= 1 ,
	ADD		= 2 ,
}

public enum MONSTER_TYPE
{
	NORMAL	= 0 ,
	CRACK	= 1 ,
	BOSS	= 2 ,
}


/// <summary>
/// Numbered implicitly, in listed order, from NONE = 0 to RESULT = 14.
/// </summary>
public enum DUNGEON_STATE
{
	NONE			= 0 ,
	MAPSTART ,
	STARTDIALOGUE ,
	READY ,
	SHOWPASSIVE ,
	APPEAR ,
	MOVE ,
	PLAY ,
	FOCUSATTACK ,
	SWAPCHARACTER ,
	BOSSAPPEAR ,
	WAIT ,
	ENDDIALOGUE ,
	END ,
	RESULT ,
}

/// <summary>
/// Numbered implicitly from READY = 0 to TUTORIAL = 9.
/// </summary>
public enum DUNGEON_CAM_STATE
{
	READY			= 0 ,
	MAPSTART ,
	APPEAR ,
	FOLLOW ,
	NORMALSKILL ,
	EXTREMESKILL ,
	LASTATTACK ,
	BOSSEFFECT ,
	WAVEBOSSEFFECT ,
	TUTORIAL ,
}

/// <summary>
/// TYPE_1 through TYPE_12 take the values 1 through 12, after NONE.
/// </summary>
public enum DUNGEON_CAM_EFFECT_TYPE
{
	NONE	= 0 ,
	TYPE_1 ,
	TYPE_2 ,
	TYPE_3 ,
	TYPE_4 ,
	TYPE_5 ,
	TYPE_6 ,
	TYPE_7 ,
	TYPE_8 ,
	TYPE_9 ,
	TYPE_10 ,
	TYPE_11 ,
	TYPE_12 ,
}

public enum DUNGEON_CAM_TARGET_TYPE
{
	NEAR	= 0 ,
	MIDDLE ,
	FAR ,
	/// <summary>
	/// COUNT is 3, equal to the number of members before it.
	/// </summary>
	COUNT ,
}

public enum AUTO_TYPE
{
	NONE			= 0 ,
	/// <summary>
	/// OFF shares 0 with NONE, so MOVE_SKILL is 1 and COUNT is 3. A switch cannot list both as
	/// cases, and ToString of 0 may give either name.
	/// </summary>
	OFF				= 0 ,
	MOVE_SKILL ,
	FOLLOW_NEAREST ,
	COUNT ,
}

public enum ACCEL_TYPE
{
	NONE	= 0 ,
	/// <summary>
	/// X1 shares 0 with NONE, so FIRST is 1, THIRD is 3 and COUNT is 4.
	/// </summary>
	X1		= 0 ,
	FIRST ,
	SECOND ,
	THIRD ,
	COUNT ,
}

public enum APPEAR_EFFECT_TYPE
{
	APPEAR		= 0 ,
	DISAPPEAR	= 1 ,
}

/// <summary>
/// CENTER is 0, and PROJECTILEPOSITION1 through PROJECTILEPOSITION5 take the values 3 through 7.
/// </summary>
public enum EFFECT_POS_TYPE
{
	CENTER				= 0 ,
	LEFTHAND ,
	RIGHTHAND ,
	PROJECTILEPOSITION1 ,
	PROJECTILEPOSITION2 ,
	PROJECTILEPOSITION3 ,
	PROJECTILEPOSITION4 ,
	PROJECTILEPOSITION5 ,
}

public enum EXPLOSION_TIMING_TYPE
{
	START_MOTION	= 0 ,
	FIRST_ATTACK	= 1 ,
	LAST_ATTACK		= 2 ,
}

public enum PROJECTILE_TYPE
{
	NORMAL			= 0 ,
	FIXEDTARGET ,
	THROUGH ,
	MOVETOPOSITION ,
	CHAINING ,
}

public enum BUFFLABEL_COLOR_TYPE
{
	GREEN	= 0 ,
	BLUE ,
	PURPLE ,
	YELLOW ,
	RED ,
}


public enum WAVE_STONE_TYPE
{
	RED		= 0 ,
	BLUE ,
	GREEN ,
	YELLOW ,
	BLACK ,
}

public enum WaveListType
{
	None	= 0 ,
	Top		= 1 ,
	Friend	= 2 ,
}


public enum TUTORIAL_CONTENT
{
	/// <summary>
	/// Numbered 0 to 8, from DAILYDUNGEON to BloodStoneEvolution.
	/// </summary>
	DAILYDUNGEON			= 0 ,
	PVPDUNGEON ,
	WAVEDUNGEON ,
	TOWERDUNGEON ,
	SECRETDUNGEON ,
	CharacterCompose ,
	CharacterEvolution ,
	BloodstoneStrengthen ,
	BloodStoneEvolution ,
}

/// <summary>
/// Steps count up from None = 0 to FrankenTalk9 = 95, while TutorialEnd is pinned at 2700. Steps
/// added before it shift later implicit values but never TutorialEnd.
/// </summary>
public enum TUTORIAL_STEP
{
	None					= 0 ,
	TutorialDungeon ,
	Showintro2 ,
	Load ,
	StartDungeon1 ,
	DungeonResult1 ,
	EndDungeon1 ,
	ExitDungeon1 ,
	IntoLobby2 ,
	ClickStoryBtn2 ,
	ClickAct1Btn2 ,
	LoadStageDelay2 ,
	ClickStage2Btn ,
	NoticeClickParty1 ,
	WaitFade1 ,
	Talk2 ,
	SelectFedor ,
	AddParty1 ,
	SelectWooikhan ,
	AddParty2 ,
	ClickBackBtn1 ,
	ClickDungeonStart2 ,
	StartDungeon2 ,
	DungeonResult2 ,
	EndDungeon2 ,
	ExitDungeon2 ,
	IntoLobby3 ,
	ClickStoryBtn3 ,
	ClickAct1Btn3 ,
	LoadStageDelay3 ,
	ClickStage3Btn ,
	NoticeSelectFriend ,
	ClickDungeonStart3 ,
	StartDungeon3 ,
	DungeonResult3 ,
	EndDungeon3 ,
	EntryComplete ,
	IntoLobby4 ,
	FrankenTalk1 ,
	ClickQuestButton ,
	ClickAchievement ,
	ClickRewardButton ,
	ClickPostButton ,
	WaitPostList ,
	ClickGetReward ,
	WaitGetEffect ,
	ClickOutPost ,
	IntoLobby5 ,
	FrankenTalk2 ,
	ClickCharacter ,
	ClickSetParty ,
	ClickTakio ,
	AddParty3 ,
	NoticeLeaderSkillBtn ,
	SetLeader ,
	LeaderSkillDesc1 ,
	LeaderSkillDesc2 ,
	ClickBackBtn2 ,
	FrankenTalk3 ,
	ClickHanshinwoo1 ,
	ClickStrengthen ,
	ClickMaterialIcon ,
	ClickStrengthenStart ,
	ClickMsgBox1 ,
	WaitStrengthenEffect ,
	FrankenTalk4 ,
	ClickBackBtn3 ,
	FrankenTalk5 ,
	SelectWooikhan2 ,
	ClickSkillStrengthen1 ,
	ClickSkillActive1 ,
	NoticeSkillStrengthen ,
	ClickSkillStrengthen2 ,
	ClickAccept ,
	WaitTalk ,
	FrankenTalk6 ,
	ClickBackBtn4 ,
	FrankenTalk7 ,
	ClickHanshinwoo2 ,
	ClickBloodStone ,
	ClickBloodStoneIcon ,
	ClickEquipBtn ,
	ClickMsgBox2 ,
	ClickBackBtn5 ,
	ClickBackBtn6 ,
	IntoLobby6 ,
	FrankenTalk8 ,
	ClickShopBtn ,
	ClickGachaBtn ,
	WaitGachaList ,
	ClickMsgBox3 ,
	WaitGachaEffect ,
	ClickAcceptBtn ,
	ClickBackBtn7 ,
	IntoLobby7 ,
	FrankenTalk9 ,
	TutorialEnd				= 2700 ,
}


public enum GameLayerType
{
	DEFAULT		= 0 ,
}

public enum CharInvenFilter
{
	Grade		= 0 ,
	Level ,
	Transcend ,
	Improve ,
	Party ,
}

public enum Item_Category
{
	QUEST		= 1 ,
	COVENANT	= 2 ,
}

public enum CAFELINK_CATEGORY
{
	GAME	= 1 ,
}

public enum CAFELINK_DETAIL_CATEGORY
{
	WAVE_REWARD	= 1 ,
}

public enum CafeLinkType
{
	GuildSearching	= 1 ,
}

public enum CafemapCategoryIndex
{
	PART_BREAKTHROUGH	= 1 ,
}

public enum CafeMapTitleIndex
{
	PART_BREAKTHROUGH_1	= 1 ,
}
