using UnityEngine;

/// <summary>
/// PlayerPrefs Key Define
/// </summary>
public sealed class PlayerPrefsDefine
{
	/// <summary>
	/// Renaming any of these strings leaves values already saved on devices under the old key
	/// unread.
	/// </summary>
	public static readonly string prefNameTokenID		= "Login_Token";
	public static readonly string prefNameCurDeck		= "CurrentDeck";				//useless.  now deck was unlimited
	public static readonly string prefNamePlayStoryDunIndex	= "PlayStoryDunIndex";		//Play Story Before Login
	public static readonly string recentDailyDifficult	= "recentDailyDifficult";		//일일던전, 정예던전의 레드닷에 필요함
	
	//First plane
	public static readonly string prefixExtraOpen						= "EXTRA_OPEN_";				//to know was Extra Dungeon Opened
	/// <summary>
	/// Keys ending in an underscore are prefixes; callers append an id or name directly after the
	/// underscore.
	/// </summary>
	public static readonly string prefixUseEventChar					= "UseEventChar_";				//이벤트 스토리 - 셀렉시움오픈시 저장
	
    public static readonly string prefixSpecialPackage = "SpecialPackage_";
    public static readonly string costumePackage = "CostumePackage_";

	//second plane
	public static readonly string prefixChaosDeck				= "ChaosDeck_";
	/// <summary>
	/// This one has no trailing underscore, so anything appended runs straight into the name.
	/// </summary>
	public static readonly string prefixChaosLeader				= "ChaosLeader";

    //garmun
    public static readonly string prefixGarmunBattleResult = "GarmunBattleResult";

    //chat channel
    public static readonly string prefixChatChannel = "ChatChannel";
    public static readonly string prefixChatType = "ChatType";

    /// <summary>
    /// The three PVE_ stems differ only in the middle word; keep them distinct or appended keys can
    /// collide with each other.
    /// </summary>
    public static readonly string prefixAttackSkill = "PVE_Attack_";
    public static readonly string prefixDefenceSkill = "PVE_Defence_";
    public static readonly string prefixUtilSkill = "PVE_Util_";

    //seasonmonth
    public static readonly string prefixGarmunBattleSeasonMonth = "GarmunBattleSeasonMonth";

    public static readonly string prefixRaidDeck = "RaidDeck_";

    //출전 순서 유닛의 시트번호 리스트 클라이언트에서 보내고
    public static readonly string perfFierceBattleDeckOrder = "FierceBattleOrder";

    //1vN
    public static readonly string prefixPowerWarfareDeck = "PowerWarfareDeck_";
    /// <summary>
    /// The PowerWarfare keys without an underscore are used whole; adding a suffix later gives new
    /// keys and drops saved values.
    /// </summary>
    public static readonly string prefixPowerWarfareDifficulty = "PowerWarfareDifficulty";
    public static readonly string prefixPowerWarfareBeginning = "PowerWarfareBeginning";
    public static readonly string prefixPowerWarfareSeason = "PowerWarfareSeason";
    
    //wb
    public static readonly string prefixWorldBossDeck = "WorldBossDeck_";
    /// <summary>
    /// World level, season and boss level are separate prefixes, each with its own appended part.
    /// </summary>
    public static readonly string prefixWorldLevel = "CurWorldLevel_";
    public static readonly string prefixWorldSeasean = "CurWorldSeason_";
    public static readonly string prefixWorldBossLevel = "CurWorldBossLevel_";

    //event map
    public static readonly string prefixEventMapDifficult = "CurEventMapDifficult_";

    //fb
    public static readonly string prefixFierceBattleBattleSeaon = "FierceBattleSeason";

    //server index 선택을 위한..
    public static readonly string prefixSelectServerIdx = "SelectServerIdx_";


}
