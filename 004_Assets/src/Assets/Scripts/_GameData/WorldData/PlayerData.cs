/*
 * Keeps one account's client-side state (profile, currencies, stamina tickets, character and item
 * inventories, decks, mail, account buffs, shop, attendance and notice lists) and forwards most
 * calls to sub-objects such as CharInvenData, DeckData, ItemInvenData and PostData. Init must run
 * first, because it creates those sub-objects; SetPlayerData then fills them from a GetUserInfo
 * acknowledgement and mixes in values saved in local preferences. The SetPlayer...Data overloads
 * instead load another player's heroes into this instance and rebuild its decks for a battle.
 * Several methods read or update Singleton<WorldData>.Instance.m_playerData rather than this, so
 * they always touch the world's player record. Account buff end times are kept on the
 * Time.realtimeSinceStartup clock and expired entries are pruned when the buffs are read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobTableData;
using static noblesse.Define;

/// <summary>
/// The same type holds both the local player and opponents, chosen by the flag passed to Init; that
/// flag only decides whether a level increase runs the content level check.
/// </summary>
[Serializable]
public class PlayerData
{
    string m_nickName;
    public string NickName
    {
        get { return m_nickName; }
        set { m_nickName = value; }
    }
    string m_fierceBattleTitle;
    public string FierceBattleTitle
    {
        get { return m_fierceBattleTitle; }
        set { m_fierceBattleTitle = value; }
    }
    /// <summary>
    /// Raw title number from the server; 0 means no title, and FierceBattleTitle is then an empty
    /// string.
    /// </summary>
    public int Index_FierceBattleTitle;

    int m_level;
    public int Level
    {
        get { return m_level; }
        set
        {
            // 처음로그인시에는 Level 이 0부터 출발하면서 포트레잍3.2.0이유로 소환사컨텐츠가 잠금이 풀린다
            if (!m_level.Equals(0) && m_level < value && m_isMyData)
            {
                // The check runs only when the stored level is non-zero, the new value is higher
                // and this is the local player's data. So the first load from 0 to 12 does not
                // trigger it, a later change from 12 to 13 passes 13, and opponent data never
                // triggers it.
                Singleton<NaviManager>.Instance.CheckContentsLevel(value);
            }

            // The store comes after the comparison so the check above sees the old level.
            m_level = value;
        }
    }

    int m_exp;
    public int Exp
    {
        get { return m_exp; }
        set { m_exp = value; }
    }

    TUTORIAL_STEP m_tutorialStep;
    public TUTORIAL_STEP TutorialStep
    {
        get { return m_tutorialStep; }
        set { m_tutorialStep = value; }
    }

    int m_maxCharCount;
    public int MaxCharCount
    {
        get { return m_maxCharCount; }
        set { m_maxCharCount = value; }
    }

    int m_maxItemCount;
    public int MaxItemCount
    {
        get { return m_maxItemCount; }
        set { m_maxItemCount = value; }
    }
    int m_maxSubItemCount;
    public int MaxSubItemCount
    {
        get { return m_maxSubItemCount; }
        set { m_maxSubItemCount = value; }
    }

    NobDefine.Buff_Flag m_BuffFlag;
    public NobDefine.Buff_Flag BuffFlag
    {
        get { return m_BuffFlag; }
        set { m_BuffFlag = value; }
    }

    int m_BuffCost;
    public int BuffCost
    {
        get { return m_BuffCost; }
        set { m_BuffCost = value; }
    }

    /// <summary>
    /// Not created by Init; it stays null until the first AddAccountBuff or AddAccountBuffByItem,
    /// so every reader checks for null.
    /// </summary>
    Dictionary<int, AccountBuffData> m_accountBuffList;
    public Dictionary<int, AccountBuffData> AccountBuffList
    {
        get { return m_accountBuffList; }
    }

    CharData m_dungeonFriend;
    public CharData DungeonFriend
    {
        get { return m_dungeonFriend; }
        set { m_dungeonFriend = value; }
    }

    int m_dungeonFriendUID;
    public int DungeonFriendUID
    {
        get { return m_dungeonFriendUID; }
        set { m_dungeonFriendUID = value; }
    }

    /// <summary>
    /// Replaced with a new object on each SetPlayerData, holding only the wave score and stage from
    /// the profile.
    /// </summary>
    public MyWaveDungeonInfo nowWaveDungeonData;

    AUTO_TYPE m_dungeonAutoType;
    public AUTO_TYPE DungeonAutoType
    {
        get { return m_dungeonAutoType; }
        set { m_dungeonAutoType = value; }
    }

    ACCEL_TYPE m_dungeonAccelType;
    public ACCEL_TYPE DungeonAccelType
    {
        get { return m_dungeonAccelType; }
        set { m_dungeonAccelType = value; }
    }

    DUNGEON_CAM_TARGET_TYPE m_dungeonViewType;
    public DUNGEON_CAM_TARGET_TYPE DungeonViewType
    {
        get { return m_dungeonViewType; }
        set { m_dungeonViewType = value; }
    }

    string m_Introduce;
    public string Introduce
    {
        get { return m_Introduce; }
        set { m_Introduce = value; }
    }

    /// <summary>
    /// These sub-objects are built in Init. The accessor methods below dereference them without
    /// null checks.
    /// </summary>
    public CurrencyData m_CurrencyData;
    public ActionPointData m_ActionPointData;
    CharInvenData m_charInvenData;
    DeckData m_deckData;
    ItemInvenData m_itemInvenData;
    ItemInvenData m_SubItemInvenData;
    public StageData m_StageData;
    public FriendData m_FriendData;
    public PostData m_postData;
    public GuildData m_guildData;
    public PVPInfo m_pvpInfo;
    public FierceBattleData m_fierceBattleData;
    public PowerWarfareData m_powerWarfareData;
    public WorldBossData m_WorldBossData;

    /// <summary>
    /// Keyed by goods_idx; SetPackageInfo overwrites an entry that has the same key.
    /// </summary>
    Dictionary<int, WindowSpecialPackage.PackageInfo> m_packageinfo = new Dictionary<int, WindowSpecialPackage.PackageInfo>();
    public List<int> m_TodayHotDealList = new List<int>();
    public List<int> m_TodayRubyPackageList = new List<int>();

    List<noblesse.Common.FreeGachaInfo> m_freeGachaList;
    public List<noblesse.Common.FreeGachaInfo> FreeGachaList
    {
        get { return m_freeGachaList; }
        set { m_freeGachaList = value; }
    }

    /// <summary>
    /// Stay -1 until SetPlayerData finds free gacha entries of type 11 and 12; once set, they are
    /// absolute seconds on the realtimeSinceStartup clock.
    /// </summary>
    [HideInInspector] public int Normal_NextChargeTime = -1;
    [HideInInspector] public int High_NextChargeTime = -1;
    public int EventBuffItem_NextChargeTime = -1;

    private bool isRegisterGarmun = false;
    public bool IsRegisterGarmun
    {
        get { return isRegisterGarmun; }
        set { isRegisterGarmun = value; }
    }

    public PlayerSkillData m_playerSkillData_PVP;
    public PlayerSkillData m_playerSkillData_PVE;

    noblesse.Packet.CheckUpdate.Ack m_checkUpdate;
    public noblesse.Packet.CheckUpdate.Ack CheckUpdate
    {
        get { return m_checkUpdate; }
        set { m_checkUpdate = value; }
    }
    public List<noblesse.Common.AttendInfo> AttendInfoList;

    public bool IsPresentRefresh = true;
    [HideInInspector] public int PresentRefreshTime = -1;

    public int secret_dungeon_id;
    public int adventure_map_id;
    public WindowSpecialPackage.type m_SpecialPackageType = WindowSpecialPackage.type.None;

    QuestData _questData;
    public QuestData m_questData
    {
        get
        {
            // Built and initialised on first access, so quest updates work even before Init has
            // run.
            if (_questData == null)
            {
                _questData = new QuestData();
                _questData.Init();
            }

            return _questData;
        }
    }

    public CollectionData m_collectionData;
    DateTime m_loginTime;
    public DateTime LoginTime
    {
        get { return m_loginTime; }
        set { m_loginTime = value; }
    }
    public List<noblesse.Packet.PurchaseList.Ack.InfoGoods> PurchaseList = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods>();
    public List<login.Response.GetNotice.NoticeInfo> NoticeList = new List<login.Response.GetNotice.NoticeInfo>();

    PlayingGameInfo m_playingInfo;
    public PlayingGameInfo PlayingInfo
    {
        get { return m_playingInfo; }
        set { m_playingInfo = value; }
    }

    AchieveEventInfo m_achieveInfo;
    public AchieveEventInfo AchieveInfo
    {
        get
        {
            // Lazily built from the achieve event constant index; after the setter is given null,
            // the next read builds a fresh one.
            if (m_achieveInfo == null)
            {
                m_achieveInfo = new AchieveEventInfo();
                m_achieveInfo.SetData(NobDefine.Constant.EventAchieveIndex);
            }
            return m_achieveInfo;
        }
        set { m_achieveInfo = value; }
    }

    GuideEventInfo m_guideInfo;
    public GuideEventInfo GuideInfo
    {
        get
        {
            // Built the same way as AchieveInfo, but from the guide event constant index.
            if (m_guideInfo == null)
            {
                m_guideInfo = new GuideEventInfo();
                m_guideInfo.SetData(NobDefine.Constant.EventGuideIndex);
            }
            return m_guideInfo;
        }
        set { m_guideInfo = value; }
    }

    /// <summary>
    /// Defaults to true, so an instance used without Init is treated as the local player for the
    /// level check.
    /// </summary>
    bool m_isMyData = true;
    /// <summary>
    /// Creates every sub-object and runs its Init; calling it again discards all inventories,
    /// decks, mail and stage data held before. isMyData should be false for opponent copies so that
    /// their level changes do not run content checks.
    /// </summary>
    public void Init(bool isMyData)
    {
        NickName = string.Empty;
        m_isMyData = isMyData;
        // Auto and speed modes come from local preferences so they persist across sessions. The
        // camera view always resets to NEAR.
        DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto");
        DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel");
        DungeonViewType = DUNGEON_CAM_TARGET_TYPE.NEAR;
        m_charInvenData = new CharInvenData();
        m_charInvenData.Init();
        m_deckData = new DeckData();
        // DeckData is given this instance; it is built after the character inventory.
        m_deckData.Init(this);
        m_itemInvenData = new ItemInvenData();
        m_itemInvenData.Init();
        // A second ItemInvenData serves as the SubItem inventory; GetInven picks between the two.
        m_SubItemInvenData = new ItemInvenData();
        m_SubItemInvenData.Init();
        m_ActionPointData = new ActionPointData();
        m_ActionPointData.Init();
        m_CurrencyData = new CurrencyData();
        m_CurrencyData.Init();
        m_StageData = new StageData();
        m_StageData.Init();
        // FriendData, PVPInfo and PlayingGameInfo are constructed without an Init call, unlike the
        // others.
        m_FriendData = new FriendData();
        m_postData = new PostData();
        m_postData.Init();
        m_guildData = new GuildData();
        m_guildData.Init();
        m_pvpInfo = new PVPInfo();
        m_collectionData = new CollectionData();
        m_collectionData.Init();
        m_playingInfo = new PlayingGameInfo();
        m_fierceBattleData = new FierceBattleData();
        m_fierceBattleData.Init();
        m_powerWarfareData = new PowerWarfareData();
        m_powerWarfareData.Init();
        m_WorldBossData = new WorldBossData();
        m_WorldBossData.Init();

        // Starts a new CheckUpdate acknowledgement with the friend and post flags set and every
        // other flag left at its default.
        m_checkUpdate = new noblesse.Packet.CheckUpdate.Ack();
        m_checkUpdate.friend_update = true;
        m_checkUpdate.post_update = true;

        m_playerSkillData_PVP = new PlayerSkillData();
        m_playerSkillData_PVP.Init();
        m_playerSkillData_PVE = new PlayerSkillData();
        m_playerSkillData_PVE.Init();
        m_dungeonFriend = null;

        // The story reward list and the raid friend dictionary are only created here;
        // AddRaidFriendCharacter and its siblings rely on the dictionary existing.
        m_storyRewardList = new List<int>();

        m_raidFriendDic = new Dictionary<int, CharData>();
    }

    public void SetPlayerData(noblesse.Packet.GetUserInfo.Ack userInfo)
    {
        if (userInfo == null)
        {
            Debuger.Log(Singleton<WorldData>.Instance.m_playerData.LoginTime + " : " + Singleton<WorldData>.Instance.m_playerData.NickName);
            Debuger.LogError("userinfo is null");
        }

        // Guild registration state is copied first; the raid and Garmun ticket counts below depend
        // on guild_uid as well.
        m_guildData.GuildRetryTime = userInfo.guild_retry_time;
        m_guildData.RegisterGuild = userInfo.guild_uid;
        m_guildData.WaitGuild = userInfo.wait_guild;
        // The power warfare uid is cast directly into the PowerWarfareType enum.
        m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)userInfo.power_warfare_uid;

        // Set through the property, so a login or refresh that raises an already non-zero level
        // runs the content level check.
        Level = userInfo.level;
        Exp = userInfo.exp;
        TutorialStep = (TUTORIAL_STEP)userInfo.tutorial_lv;

        MaxCharCount = userInfo.hero_max;
        MaxItemCount = userInfo.equip_max;
        MaxSubItemCount = userInfo.soul_weapon_max;

        // The last cleared story stage comes from the server. If the recent index is above it, the
        // recent index is pulled down to match: recent 45 with last 40 becomes 40, and an error is
        // logged.
        m_StageData.SetLastInfo(DungeonMode.STORY_MODE, userInfo.profile_info.last_stage_id);

        if (m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentIdx > userInfo.profile_info.last_stage_id)
        {
            m_StageData.SetRecentInfo(DungeonMode.STORY_MODE, userInfo.profile_info.last_stage_id);
            Debuger.LogError("last stage id miss match");
        }

        m_StageData.SetLastInfo(DungeonMode.TOWER_MODE, userInfo.profile_info.last_tower_id);

        // Only wave score and stage are copied into a fresh WaveInfo; any earlier wave state is
        // dropped.
        nowWaveDungeonData = new MyWaveDungeonInfo();
        nowWaveDungeonData.cur_info = new noblesse.Common.WaveInfo();
        nowWaveDungeonData.cur_info.wave_score = userInfo.profile_info.wave_info.wave_score;
        nowWaveDungeonData.cur_info.wave_stage = userInfo.profile_info.wave_info.wave_stage;

        // The recent story stage and daily difficulty are read from local preferences, not from
        // the packet.
        m_StageData.SetRecentInfo(DungeonMode.STORY_MODE, BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefNamePlayStoryDunIndex));
        m_StageData.SetRecentInfo(DungeonMode.DAILY_MODE, BetterPlayerPrefs.GetInt(PlayerPrefsDefine.recentDailyDifficult));

        if (m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentInfo != null)
        {
            // The story act page follows the recent stage's group when there is one. Otherwise it
            // is 1 for an account with last_stage_id 0, or else the group of the last cleared
            // stage.
            m_StageData.CurStoryActPage = m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentInfo.groupIndex;
        }
        else
        {
            int groupIndex = 1;
            if (userInfo.profile_info.last_stage_id != 0)
            {
                groupIndex = m_StageData.GetInfo(DungeonMode.STORY_MODE).LastInfo.groupIndex;
            }
            m_StageData.CurStoryActPage = groupIndex;
        }

        //재화
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Gold, userInfo.money);
        // Each server total is paired with one ITEM_TYPE. Later increments from rewards go through
        // UpdateCurrencyPlus in AddItem.
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Ruby, userInfo.cash);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_Social, userInfo.friend_point);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Mileage, userInfo.mileage);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_PVP, userInfo.honor_point);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_Guild, userInfo.guild_coin);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Special_Event_Coin, userInfo.event_coin);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Special_Event_Mileage, userInfo.event_point);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_Skill, userInfo.skill_scroll);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_Arousal, userInfo.wake_stone);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK, userInfo.attack_stone);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF, userInfo.defense_stone);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP, userInfo.support_stone);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.SoulFragment, userInfo.soul_fragment);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.HighSoulFragment, userInfo.high_soul_fragment);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.WorldBossCoin, userInfo.world_boss_coin);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.PowerWarfareReward, userInfo.power_warfare_blason);

        //체력
        for (int j = 0; j < userInfo.ticket_list.Count; ++j)
        {
            // Each ticket gets a fresh ActionPointInfo whose time fields are -1. Only the PVP and
            // tower branches give them values; the other types have no timer here.
            noblesse.Common.TicketInfo ticket = userInfo.ticket_list[j];

            ActionPointInfo info = new ActionPointInfo();
            info.curCount = ticket.ticket_cnt;
            info.leftTime = -1;
            info.nextChargeTime = -1;
            info.chargeDelayTime = -1;

            NobDefine.ITEM_TYPE type = NobDefine.ITEM_TYPE.NONE;
            switch ((noblesse.Define.TicketType)ticket.ticket_type)
            {
                case noblesse.Define.TicketType.Ticket_Daily:
                    type = NobDefine.ITEM_TYPE.Stamina_Daily;
                    info.maxCount = NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_Pvp:
                    type = NobDefine.ITEM_TYPE.Stamina_PVP;
                    // Times are absolute seconds on the realtimeSinceStartup clock: realtime 100.7
                    // truncates to 100, and ticket_time 600 gives 700. The recharge interval is
                    // 1800 seconds and the cap is 5.
                    info.leftTime = (int)Time.realtimeSinceStartup + ticket.ticket_time;
                    info.nextChargeTime = (int)Time.realtimeSinceStartup + ticket.ticket_time;
                    info.chargeDelayTime = 1800;
                    info.maxCount = 5;
                    break;
                case noblesse.Define.TicketType.Ticket_Raid:
                    type = NobDefine.ITEM_TYPE.Stamina_Raid;
                    // A player with no guild (guild_uid 0) is shown 0 raid tickets, whatever the
                    // server count is.
                    info.curCount = (userInfo.guild_uid == 0) ? 0 : ticket.ticket_cnt;
                    info.maxCount = NobDefine.Constant.MAX_RAID_DUNGEON_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_Secret:
                    type = NobDefine.ITEM_TYPE.Stamina_Secret;
                    // Secret tickets carry a cap of 0.
                    info.maxCount = 0;
                    break;
                case noblesse.Define.TicketType.Ticket_Wave:
                    type = NobDefine.ITEM_TYPE.Stamina_Wave;
                    info.maxCount = NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_Tower:
                    type = NobDefine.ITEM_TYPE.Stamina_Tower;
                    info.leftTime = (int)Time.realtimeSinceStartup + ticket.ticket_time;
                    info.nextChargeTime = (int)Time.realtimeSinceStartup + ticket.ticket_time;
                    info.chargeDelayTime = 1800;
                    info.maxCount = 5;
                    break;
                case noblesse.Define.TicketType.Ticket_Ultimate:
                    type = NobDefine.ITEM_TYPE.Stamina_Chaos;
                    info.curCount = ticket.ticket_cnt;
                    info.maxCount = NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_Garmun:
                    type = NobDefine.ITEM_TYPE.Stamina_Garmun;
                    // As with raid tickets, the Garmun count is zeroed when the player has no
                    // guild.
                    info.curCount = (userInfo.guild_uid == 0) ? 0 : ticket.ticket_cnt;
                    info.maxCount = NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_PowerWarfare:
                    type = NobDefine.ITEM_TYPE.Stamina_PowerWarfare;
                    info.curCount = ticket.ticket_cnt;
                    info.maxCount = NobDefine.Constant.MAX_POWER_WARFARE_TICKET;
                    break;
                case noblesse.Define.TicketType.Ticket_WorldBoss:
                    type = NobDefine.ITEM_TYPE.Stamina_WorldBoss;
                    info.curCount = ticket.ticket_cnt;
                    info.maxCount = NobDefine.Constant.MAX_WORLDBOSS_TICKET;
                    break;
                default:
                    // Unknown ticket types are logged and skipped by continue, so
                    // SetActionPointData is never called for them.
                    Debuger.LogError("undefined type : " + (NobDefine.ITEM_TYPE)ticket.ticket_type);
                    continue;
            }

            m_ActionPointData.SetActionPointData(type, info);
        }

        // Story energy comes from top-level packet fields rather than the ticket list.
        // nextChargeTime is absolute: realtime 50 plus energy_time 200 gives 250. The interval is
        // 480 seconds, and leftTime keeps the constructor's value.
        ActionPointInfo storyInfo = new ActionPointInfo();
        storyInfo.curCount = userInfo.energy;
        storyInfo.nextChargeTime = (int)Time.realtimeSinceStartup + userInfo.energy_time;
        storyInfo.maxCount = userInfo.energy_max;
        storyInfo.chargeDelayTime = 8 * 60;
        m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, storyInfo);

        // Falls back to the stage after the last cleared one when no index was saved:
        // last_stage_id 40 gives 41.
        m_StageData.m_storySelctedIndex = BetterPlayerPrefs.GetInt("storySelctedIndex", userInfo.profile_info.last_stage_id + 1);
        Introduce = userInfo.profile_info.memo;
        // The server list is stored by reference and then scanned; only gacha types 11 and 12 set
        // a next charge time, and a later entry of the same type overwrites an earlier one.
        m_freeGachaList = userInfo.free_info;
        for (int i = 0; i < m_freeGachaList.Count; i++)
        {
            if (m_freeGachaList[i].gacha_type == 11)
            {
                Normal_NextChargeTime = (int)Time.realtimeSinceStartup + m_freeGachaList[i].remain_time;
            }
            else if (m_freeGachaList[i].gacha_type == 12)
            {
                High_NextChargeTime = (int)Time.realtimeSinceStartup + m_freeGachaList[i].remain_time;
            }
        }

        // Stored by reference; GetAttendInfo and SetAttendInfo read and update this list in place.
        AttendInfoList = userInfo.attend_list;

        if (userInfo.rematch_mode.Equals(true))
        {
            m_pvpInfo.isContainRematching = true;
            // A pending PVP rematch loads the opponent into the world's enemy data without sending
            // collection updates.
            Singleton<WorldData>.Instance.m_enemyData.SetPlayerPvpData(userInfo.rematch_data, false);
        }

        // Reads the world singleton's stage data, not this instance's. Until the world boss unlock
        // stage is cleared, the saved world level preference is forced back to 0.
        bool isClearWorldBossAbleState = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.Constant.WORLD_BOSS_ABLE_STATE_IDX);
        if (!isClearWorldBossAbleState)
        {
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixWorldLevel, 0);
        }

        Index_FierceBattleTitle = userInfo.battle_title;
        // The title text is looked up by key, so battle_title 3 reads "FierceBattleTitle_3".
        m_fierceBattleTitle = (userInfo.battle_title == 0) ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + userInfo.battle_title);
    }

    /// <summary>
    /// Turns this instance into an opponent for a PVP fight. Its character inventory and main deck
    /// are wiped, the target's heroes are added, and the main deck is rebuilt with hero i at
    /// position i+1. CurDeckNum is assigned directly, so unlike SetDeckNum nothing is written to
    /// preferences.
    /// </summary>
    public void SetPlayerPvpData(noblesse.Packet.StartPVP.Ack info, bool sendCollection = true)
    {
        NickName = info.target_nick;
        Level = info.level;
        m_pvpInfo.score = (uint)info.target_score;
        m_pvpInfo.allRank = info.target_rank;

        // Clears the dictionary returned by the inventory directly, so every hero from a previous
        // load is gone before the new ones are added.
        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);
        for (int i = 0; i < info.target_info.hero_info.Count; i++)
        {
            noblesse.Common.ItemInfo charInfo = info.target_info.hero_info[i];
            // Skipped entries still advance i, so their slot stays empty: a valid hero at 0, an
            // empty one at 1 and a valid one at 2 fill positions 1 and 3.
            if (charInfo.item_uid <= 0) continue;
            CharData charData = new CharData(charInfo);

            AddCharData(charData.dbIndex, charData, sendCollection);

            // The leader is the hero whose dbIndex equals the target's reader_uid. checkLeader is
            // false, so leader validation in DeckData is not asked for.
            bool leader = (info.target_info.reader_uid.Equals(charData.dbIndex));
            SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i + 1), charData.dbIndex, leader, false);
        }
        m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;

        // Opponent skills always go into the PVP skill set, whichever overload is used.
        m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill_list);
    }

    /// <summary>
    /// Same steps as the StartPVP overload, fed from the rematch data carried in GetUserInfo.
    /// </summary>
    public void SetPlayerPvpData(noblesse.Packet.GetUserInfo.Ack.RematchPvp info, bool sendCollection = true)
    {
        NickName = info.target_nick;
        Level = info.level;
        m_pvpInfo.score = (uint)info.target_score;
        m_pvpInfo.allRank = info.target_rank;

        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);
        for (int i = 0; i < info.target_info.hero_info.Count; i++)
        {
            noblesse.Common.ItemInfo charInfo = info.target_info.hero_info[i];
            if (charInfo.item_uid <= 0) continue;
            CharData charData = new CharData(charInfo);

            AddCharData(charData.dbIndex, charData, sendCollection);

            bool leader = (info.target_info.reader_uid.Equals(charData.dbIndex));
            SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i + 1), charData.dbIndex, leader, false);
        }
        m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;

        m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill_list);
    }

    /// <summary>
    /// Friendly fights take the name and level from the friend list entry and the heroes from the
    /// fight acknowledgement. Score 0 and rank -1 are used because there is no ranked record to
    /// show.
    /// </summary>
    public void SetPlayerPvpData(FriendInfo friendInfo, noblesse.Packet.FriendShipFight.Ack battleInfo, bool sendCollection = true)
    {
        NickName = friendInfo.nick_name;
        Level = friendInfo.lv;
        m_pvpInfo.score = 0;
        m_pvpInfo.allRank = -1;

        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);
        for (int i = 0; i < battleInfo.target_info.hero_info.Count; i++)
        {
            noblesse.Common.ItemInfo charInfo = battleInfo.target_info.hero_info[i];
            if (charInfo.item_uid <= 0) continue;
            CharData charData = new CharData(charInfo);

            AddCharData(charData.dbIndex, charData, sendCollection);

            bool leader = (battleInfo.target_info.reader_uid.Equals(charData.dbIndex));
            SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i + 1), charData.dbIndex, leader, false);
        }
        m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;

        m_playerSkillData_PVP.SetPlayerSkillData(battleInfo.target_skill_list);
    }

    //수호성단전, 신여단선발전 덱 셋팅.
    public void SetPlayerFierceBattleData(noblesse.Packet.FerociousBattlefieldInfo.Ack info, bool sendCollection = true)
    {
        NickName = info.target_nick_name;
        Level = info.target_level;

        // The three fierce battle decks are cleared together, and the inventory holds the heroes
        // of every squad plus the reserve.
        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2);
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3);

        int squad_count = info.target_team.guild_battle_hero_list.Count;
        // Overrides the argument, so loading this data never sends collection updates.
        sendCollection = false;
        for (int i = 0; i < squad_count; i++)
        {
            // Squad i goes into DECK_FIERCEBATTLE_1 + i. With four squads, the fourth maps past
            // DECK_FIERCEBATTLE_3 and is skipped.
            NobDefine.DECK_NUM deckIdx = (NobDefine.DECK_NUM)(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 + i);
            if (deckIdx > NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3) continue;
            for (int j = 0; j < info.target_team.guild_battle_hero_list[i].hero_info.Count; j++)
            {
                noblesse.Common.ItemInfo charInfo = info.target_team.guild_battle_hero_list[i].hero_info[j];
                // This loader filters entries on item_id, whereas the PVP loaders filter on
                // item_uid.
                if (charInfo.item_id <= 0) continue;

				CharData charData = new CharData(charInfo); 
				AddCharData(charData.dbIndex, charData, sendCollection);

				bool leader = (info.target_team.guild_battle_hero_list[i].reader_uid.Equals(charData.dbIndex));
				SetDeckData(deckIdx, (NobDefine.DECK_POS)(j + 1), charData.dbIndex, leader, false);
            }
        }

        //예비 덱 셋팅
        m_fierceBattleData.enemyReserveDeck.Clear();
        for (int i = 0; i < info.target_team.spare_hero_uid_list.Count; i++)
        {
            for (int j = 0; j < info.target_team.spare_hero_uid_list[i].hero_info.Count; j++)
            {
                noblesse.Common.ItemInfo charInfo = info.target_team.spare_hero_uid_list[i].hero_info[j];
                if (charInfo.item_id <= 0) continue;

                CharData charData = new CharData(charInfo);
                AddCharData(charData.dbIndex, charData, sendCollection);

                m_fierceBattleData.enemyReserveDeck.Add(charData.dbIndex);
            }
        }

        // The first fierce battle deck becomes current without saving it to preferences.
        m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1;
        m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill_list);
    }

    /// <summary>
    /// Loads a guild-battle member as an opponent into the two Garmun decks. Level is not set here,
    /// so it keeps its previous value.
    /// </summary>
    public void SetPlayerGarmunBattleData(GarmunBattleMemberComBatInfo info, bool sendCollection = true)
    {
        NickName = info.memberInfo.name;

        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);
        m_deckData.ClearDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);

        for (int j = 0; j < info.targetDeckList.Count; j++)
        {
            for (int i = 0; i < info.targetDeckList[j].hero_info.Count; i++)
            {
                noblesse.Common.ItemInfo charInfo = info.targetDeckList[j].hero_info[i];
                if (charInfo.item_uid <= 0) continue;

                CharData charData = new CharData(charInfo);
                AddCharData(charData.dbIndex, charData, sendCollection);

                bool leader = (info.targetDeckList[j].reader_uid.Equals(charData.dbIndex));
                // The first deck list goes to GARMUN_DECK_1 and every later list goes to
                // GARMUN_DECK_2, so a third list would also be written into deck 2.
                NobDefine.DECK_NUM deckNum = (j == 0) ? NobDefine.DECK_NUM.GARMUN_DECK_1 : NobDefine.DECK_NUM.GARMUN_DECK_2;
                SetDeckData(deckNum, (NobDefine.DECK_POS)(i + 1), charData.dbIndex, leader, false);
            }   
        }

        m_deckData.CurDeckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
        m_playerSkillData_PVP.SetPlayerSkillData(info.targetPlayerSkill);
    }

    /// <summary>
    /// These character methods pass straight through to m_charInvenData; what happens with an
    /// unknown index is decided there.
    /// </summary>
    public CharData GetCharByDataIndex(int dataIndex)
    {
        return m_charInvenData.GetByDataIndex(dataIndex);
    }

    public void SetCharacterLockData(int dataIndex, bool IsLock)
    {
        m_charInvenData.SetCharacterLockData(dataIndex, IsLock);
    }

    public void SetCharacterStrengthenData(int dataIndex, int str, int strExp)
    {
        m_charInvenData.SetCharacterStrengthenData(dataIndex, str, strExp);
    }

    /// <summary>
    /// sendCollection is passed through unchanged; the opponent loaders pass their own flag or
    /// false.
    /// </summary>
    public void AddCharData(int dbIndex, CharData data, bool sendCollection = true)
    {
        m_charInvenData.AddItem(dbIndex, data, sendCollection);
    }

    public void RemoveCharData(int dbIndex)
    {
        m_charInvenData.RemoveItem(dbIndex);
    }

    public int GetCharCount()
    {
        return m_charInvenData.GetCount();
    }

    public Dictionary<int, CharData> GetCharList()
    {
        return m_charInvenData.GetList();
    }

    public int GetEqualGroupIndexCount( int dataIndex, int groupIndex )
    {
        return m_charInvenData.GetEqualGroupIndexCount( dataIndex, groupIndex );
    }
    public int GetImproveAbleCharCount()
    {
        return m_charInvenData.GetImproveAbleCharCount();
    }

    public bool isNewCharacter()
    {
        return m_charInvenData.isNewCharacter();
    }

    public CharData GetWearCostumeCharacter(int costumeIndex)
    {
        return m_charInvenData.GetWearCostumeCharacter(costumeIndex);
    }

    public void AddBloodStone(int charDbIndex, ItemData itemData)
    {
        m_charInvenData.AddBloodStone(charDbIndex, itemData);
    }

    public void RemoveBloodStone(int charDbIndex, int slotNum)
    {
        m_charInvenData.RemoveBloodStone(charDbIndex, slotNum);
    }

    public void RemoveAllBloodStone(int charDbIndex)
    {
        m_charInvenData.RemoveAllBloodStone(charDbIndex);
    }

    public void SetCharacterNewFlag()
    {
        m_charInvenData.SetCharacterNewFlag();
    }

    //*********************************
    //인벤토리
    //*********************************

    ItemInvenData GetInven(NobDefine.INVENTORY_TYPE invenType)
    {
        // Only Item and SubItem map to an inventory. Any other type logs an error and returns
        // null, and the wrappers below call into the result directly, so callers must pass one of
        // the two.
        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                return m_itemInvenData;
            case NobDefine.INVENTORY_TYPE.SubItem:
                return m_SubItemInvenData;
        }

        Debuger.LogError("undefined type : " + invenType);
        return null;
    }

    public int GetInvenCount(NobDefine.INVENTORY_TYPE t)
    {
        return GetInven(t).GetCount();
    }

    public ItemData GetItemByDataIndex(NobDefine.INVENTORY_TYPE t, int dataIndex)
    {
        return GetInven(t).GetByDbIndex(dataIndex);
    }

    public ItemData GetItemByTableIndex(NobDefine.INVENTORY_TYPE t, int tableIndex)
    {
        return GetInven(t).GetByTableIndex(tableIndex);
    }

    public void AddItemData(ItemData data)
    {
        // The target inventory comes from the item's table data, not from the caller.
        GetInven(data.tableData.inventoryType).Add(data);
    }

    public void SubtractItemData(NobDefine.INVENTORY_TYPE t, int dataIndex)
    {
        // Always removes a quantity of 1 from the entry with that index.
        GetInven(t).Subtract(dataIndex, 1);
    }

    public Dictionary<int, ItemData> GetItemList(NobDefine.INVENTORY_TYPE t)
    {
        return GetInven(t).GetList();
    }

    public void SetItemLockData(NobDefine.INVENTORY_TYPE t, int dataIndex, bool isLock)
    {
        GetInven(t).SetItemLockData(dataIndex, isLock);
    }

    public void SetItemNewFlag(NobDefine.INVENTORY_TYPE t)
    {
        GetInven(t).SetItemNewFlag();
    }

    public bool isNewItem(NobDefine.INVENTORY_TYPE t)
    {
        return GetInven(t).isNewItem();
    }

    //*********************************
    //파티 관련
    //*********************************

    public NobDefine.DECK_NUM CurDeckNum()
    {
        return m_deckData.CurDeckNum;
    }

    /// <summary>
    /// The choice is written to preferences unless useSave is false. The assignment's value is
    /// returned, which is always deckNum.
    /// </summary>
    public NobDefine.DECK_NUM SetDeckNum(NobDefine.DECK_NUM deckNum, bool useSave = true)
    {
        if (useSave)
        {
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefNameCurDeck, (int)deckNum);
        }
        return m_deckData.CurDeckNum = deckNum;
    }

    public void SetSavedDeckForced()
    {
        m_deckData.SetSavedDeckForced();
    }

    public NobDefine.DECK_POS GetSendDeckPos()
    {
        return m_deckData.SendDeckPos;
    }

    public NobDefine.DECK_POS SetSendDeckPos(NobDefine.DECK_POS posNum)
    {
        return m_deckData.SendDeckPos = posNum;
    }

    /// <summary>
    /// Looks up the position in whichever deck is current at the time of the call.
    /// </summary>
    public int GetCurDeckCharacter(NobDefine.DECK_POS posNum)
    {
        return m_deckData.GetDeckCharacter(m_deckData.CurDeckNum, posNum);
    }

    public int GetDeckCharacter(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        return m_deckData.GetDeckCharacter(deckNum, posNum);
    }

    public void SetCurDeckData(NobDefine.DECK_POS posNum, int dataIndex)
    {
        m_deckData.SetCurDeckData(posNum, dataIndex);
    }

    public void ResetLeaderInfo()
    {
        m_deckData.ResetLeaderInfo();
    }

    /// <summary>
    /// checkLeader defaults to true for the player's own edits; the opponent loaders pass false.
    /// </summary>
    public void SetDeckData(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int dataIndex, bool leader = false, bool checkLeader = true)
    {
        m_deckData.SetDeckData(deckNum, posNum, dataIndex, leader, checkLeader);
    }

    public DeckInfo GetCurDeck()
    {
        return m_deckData.GetCurDeck();
    }

    public DeckInfo GetDeck(NobDefine.DECK_NUM num)
    {
        return m_deckData.GetDeck(num);
    }

    public bool GetCurDeckEmpty()
    {
        return m_deckData.GetCurDeckEmpty();
    }

    public bool GetDeckEmpty(NobDefine.DECK_NUM deckNum)
    {
        return m_deckData.GetDeckEmpty(deckNum);
    }

    public void SetDeckEmpty(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, bool isChange = false)
    {
        m_deckData.SetDeckEmpty(deckNum, posNum, isChange);
    }

    public void SetDeckAllEmpty(int dataIndex)
    {
        m_deckData.SetDeckAllEmpty(dataIndex);
    }

    public void SwitchDeckPos(NobDefine.DECK_NUM deckNum, int oldPos, int newPos)
    {
        m_deckData.SwitchDeckPos(deckNum, oldPos, newPos);
    }

    public bool IsInDeck(int dataIndex)
    {
        return m_deckData.IsInDeck(dataIndex);
    }

    public bool IsInCurDeck(int dataIndex)
    {
        return m_deckData.IsInCurDeck(dataIndex);
    }

    public bool IsInSelectDeck(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return m_deckData.IsInSelectDeck(deckNum, dataIndex);
    }

    public NobDefine.DECK_POS IsInCurDeckPos(int dataIndex)
    {
        return m_deckData.IsInCurDeckPos(dataIndex);
    }

    public NobDefine.DECK_POS IsInDeckPos(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return m_deckData.IsInDeckPos(deckNum, dataIndex);
    }

    public List<NobDefine.DECK_NUM> IsInDeckNum(int dataIndex)
    {
        return m_deckData.IsInDeckNum(dataIndex);
    }

    public bool IsInDeckLeader(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return m_deckData.IsInDeckLeader(deckNum, dataIndex);
    }

    public bool IsInCurDeckLeader(int dataIndex)
    {
        return m_deckData.IsInCurDeckLeader(dataIndex);
    }

    public bool IsInEqualGroup(int groupIndex)
    {
        return m_deckData.IsInEqualGroup(groupIndex);
    }

    public void SetCurDeckLeader(NobDefine.DECK_POS posNum)
    {
        m_deckData.SetCurDeckLeader(posNum);
    }

    public void SetDeckLeader(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        m_deckData.SetDeckLeader(deckNum, posNum);
    }

    public int GetMainLeader()
    {
        return m_deckData.GetMainLeader();
    }

    public int GetLeader(NobDefine.DECK_NUM deckNum)
    {
        return m_deckData.GetLeader(deckNum);
    }

    public SkillData GetCurDeckLeaderSkill()
    {
        return m_deckData.GetCurDeckLeaderSkill();
    }

    public void ClearDeck(NobDefine.DECK_NUM deckNum)
    {
        m_deckData.ClearDeck(deckNum);
    }

    /// <summary>
    /// Party registration state lives on DeckData; these two methods only read and write its flag.
    /// </summary>
    public bool IsPartyRegister()
    {
        return m_deckData.IsPartyRegister;
    }

    public void SetPartyRegister(bool b_isRegister)
    {
        m_deckData.IsPartyRegister = b_isRegister;
    }

    public bool IsValidDeckLeder(NobDefine.DECK_NUM deckNum)
    {
        return m_deckData.IsValidDeckLeder(deckNum);
    }

    /// <summary>
    /// Forwards to DeckData.SetSwapDeck with the source and target in the same order.
    /// </summary>
    public void SwapDeck(NobDefine.DECK_NUM sourceDeck, NobDefine.DECK_NUM targetDeck)
    {
        m_deckData.SetSwapDeck(sourceDeck, targetDeck);
    }

    public NobDefine.DECK_NUM GetFierceBattleAttackDeck(int idx)
    {
        return m_deckData.GetFierceBattleAttackDeck(idx);
    }

    //*********************************
    //우편 관련
    //*********************************

    public int GetPostCount()
    {
        // These mail methods pass straight through to m_postData.
        return m_postData.GetCount();
    }
    
    public Dictionary<int, PresentData> GetPostList()
    {
        return m_postData.GetList();
    }

    public void ClearPostData()
    {
        m_postData.Clear();
    }

    public PresentData GetPostByDataIndex(int dataIndex)
    {
        return m_postData.GetByDataIndex(dataIndex);
    }

    public List<PresentData> GetPostByType(NobDefine.PRESENT_TYPE type)
    {
        return m_postData.GetPostByType(type);
    }

    public void AddPostData(PresentData data)
    {
        m_postData.Add(data);
    }

    public void RemovePostData(int dataIndex)
    {
        m_postData.Remove(dataIndex);
    }

    /// <summary>
    /// An unknown index is ignored; otherwise the level and experience are overwritten, not added
    /// to.
    /// </summary>
    public void UpdateCharLevelAndExp(int dataIndex, int exp, int level)
    {
        CharData charData = m_charInvenData.GetByDataIndex(dataIndex);
        if (charData != null)
        {
            charData.level = level;
            charData.exp = exp;
        }
    }

    /// <summary>
    /// Routes a reward by kind. A character goes into the inventory and adds 1 to the hero quest.
    /// Other items are looked up in the item table, and an unknown id is silently dropped. Goods
    /// and Consume add to currency, Stamina and Ticket add to action points, and Equip and SubItem
    /// become ItemData in the inventory chosen by the table. Any other category is ignored. Quest
    /// counts go to the world singleton's player.
    /// </summary>
    public void AddItem(noblesse.Common.ItemInfo itemInfo)
    {
        if (itemInfo.is_character)
        {
            CharData currentCharData = new CharData(itemInfo);
            m_charInvenData.AddItem(currentCharData.dbIndex, currentCharData);
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET, 1);
        }
        else
        {
            ItemTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemInfo.item_id);

            if (tableData != null)
            {
                if (tableData.category.Equals(NobDefine.ITEM_CATEGORY.Goods))
                {
                    m_CurrencyData.UpdateCurrencyPlus(tableData.type, itemInfo.item_cnt);
                }
                else if (tableData.category.Equals(NobDefine.ITEM_CATEGORY.Stamina)
                    || tableData.category.Equals(NobDefine.ITEM_CATEGORY.Ticket))
                {
                    m_ActionPointData.UpdateActionPointData(tableData.type, itemInfo.item_cnt);
                }
                else if (tableData.category.Equals(NobDefine.ITEM_CATEGORY.Equip))
                {
                    ItemData currentItemData = new ItemData(itemInfo);
                    AddItemData(currentItemData);
                    // The quest count rises by 1 for each reward entry, whatever its item_cnt; it
                    // rises only when the item lands in the inventory that matches its category.
                    if (currentItemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1);
                    }
                }
                else if (tableData.category == NobDefine.ITEM_CATEGORY.SubItem)
                {
                    ItemData currentItemData = new ItemData(itemInfo);
                    AddItemData(currentItemData);
                    if (currentItemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.SubItem)
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_GET, 1);
                    }
                }
                else if (tableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume))
                {
                    m_CurrencyData.UpdateCurrencyPlus(tableData.type, itemInfo.item_cnt);
                }
            }
        }
    }

    public bool GetFreeShopItem()
    {
        CheckGetableAttendReward();
        for (int i = 0; i < FreeGachaList.Count; i++)
        {
            if (FreeGachaList[i].remain_time == 0)
            {
                // Free draws are available only once the timer reads 0: type 11 while fewer than 5
                // have been used, type 12 while none has. So type 11 with current_cnt 4 returns
                // true, and with 5 it does not.
                if (FreeGachaList[i].gacha_type.Equals(11) && FreeGachaList[i].current_cnt < 5 )
                {
                    return true;
                }
                else if (FreeGachaList[i].gacha_type.Equals(12) && FreeGachaList[i].current_cnt < 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public noblesse.Common.FreeGachaInfo GetFreeGachaInfo(NobDefine.SHOP_TYPE type)
    {
        // Scans the world singleton's list and returns the first entry whose gacha_type equals the
        // shop type's integer value, or null if none does.
        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.FreeGachaList.Count; i++)
        {
            if (Singleton<WorldData>.Instance.m_playerData.FreeGachaList[i].gacha_type == (int)type)
            {
                return Singleton<WorldData>.Instance.m_playerData.FreeGachaList[i];
            }
        }

        return null;
    }

    public bool CheckGetableAttendReward()
    {
        // Compares only the day-of-month of LoginTime with today's: a login on the 5th checked on
        // the 6th returns true.
        return !( LoginTime.Day.Equals( DateTime.Now.Day ) );
    }

    public void SetDungeonFriend(noblesse.Common.ItemInfo info)
    {
        // A null info clears the friend; otherwise a new CharData is built from it.
        if (info == null)
        {
            DungeonFriend = null;
        }
        else
        {
            DungeonFriend = new CharData(info);
        }
    }
    
    /// <summary>
    /// Builds one entry per skill in the chosen PVP or PVE set, in dictionary order. Each entry
    /// pairs the skill's enchant level with its table options that are not null, in table order.
    /// </summary>
    public List<DungeonPlayerSkillData> GetPlayerSkillOptions(bool isPVP)
    {
        List<DungeonPlayerSkillData> list = new List<DungeonPlayerSkillData>();
        PlayerSkillData data = isPVP ? m_playerSkillData_PVP : m_playerSkillData_PVE;
        foreach (KeyValuePair<int, SkillData> skill in data.GetList())
        {
            List<SkillOptionTableData> options = new List<SkillOptionTableData>();
            for (int i = 0; i < skill.Value.tableData.options.Length; i++)
            {
                if (skill.Value.tableData.options[i] != null)
                {
                    options.Add(skill.Value.tableData.options[i]);
                }
            }

            DungeonPlayerSkillData dungeonPlayerSkillData = new DungeonPlayerSkillData(skill.Value.enchant, options);
            list.Add(dungeonPlayerSkillData);
        }
        return list;
    }
    public SkillData GetPlayerSkillIdx(int idx)
    {
        // A linear scan by key over the PVP set only; returns null when the index is absent.
        foreach(KeyValuePair<int,SkillData> pl in m_playerSkillData_PVP.GetList())
        {
            if(pl.Key == idx)
            {
                return pl.Value;
            }
        }
        return null;
    }

    //강화 레벨 갱신
    public void SetCharSkillEnchant(int dataindex, NobDefine.SKILL_TYPE type, int enchant)
    {
        m_charInvenData.SetCharSkillEnchant(dataindex, type, enchant);
    }

    // 스토리 첫 클리어 보상 수령 정보 정의/추가
    List<int> m_storyRewardList;
    /// <summary>
    /// The list is stored by reference, so later changes the caller makes to it show through
    /// GetStoryRewardList.
    /// </summary>
    public void SetStoryRewardList(List<int> list)
    {
        m_storyRewardList = list;
    }

    public List<int> GetStoryRewardList()
    {
        return m_storyRewardList;
    }
    
    public void SetAccountBuffList(List<noblesse.Common.EventList> eventList)
    {
        // Null entries are skipped; each remaining event is merged through AddAccountBuff.
        for (int i = 0; i < eventList.Count; i ++)
        {
            if (eventList[i] == null) continue;
            AddAccountBuff(eventList[i]);
        }
    }

    public void AddAccountBuff(noblesse.Common.EventList eventData)
    {
        AddAccountBuff(eventData.event_id, eventData.remain_time, eventData.value, eventData.event_item);
    }

    /// <summary>
    /// An existing buff keeps the later of the two end times and always takes the new rate;
    /// itemList is used only when the entry is new. A new buff is stored only if it is ID 9901 or
    /// has table data.
    /// </summary>
    public void AddAccountBuff(int buffID, float remainTime, float rate, List<int> itemList)
    {
        if (m_accountBuffList == null)
        {
            m_accountBuffList = new Dictionary<int, AccountBuffData>();
        }

        if (m_accountBuffList.ContainsKey(buffID))
        {
			// Example: stored end 500, now 100, remainTime 300 gives 400. Since 500 is not at most
			// 400, the end stays 500; with remainTime 450 it would move to 550.
			if (m_accountBuffList[(int)buffID].endTime <= Time.realtimeSinceStartup + remainTime) 
			{
				m_accountBuffList[(int)buffID].endTime = Time.realtimeSinceStartup + remainTime;
			}

			m_accountBuffList [(int)buffID].rate = rate;
        }
        else
        {
            AccountBuffData newData = new AccountBuffData(buffID, remainTime, rate, itemList);
            if (buffID.Equals(9901) || newData.tableData != null )
            {
                m_accountBuffList.Add(buffID, newData);
            }
        }
    }

    public bool HasAccountBuff(NobDefine.AccountBuffIndex index)
    {
        // Expired buffs are pruned first, so a buff whose time has run out counts as absent.
        UpdateAccountBuffList();
        if (m_accountBuffList == null)
        {
            return false;
        }

        return m_accountBuffList.ContainsKey((int)index);
    }

    public AccountBuffData GetAccountBuff(NobDefine.AccountBuffIndex index)
    {
        UpdateAccountBuffList();
        if (AccountBuffList == null || !AccountBuffList.ContainsKey((int)index))
        {
            return null;
        }

        return AccountBuffList[(int)index];
    }

    /// <summary>
    /// Turns a timed buff item into account buff time. Item types for 1, 2, 3, 6 and 24 hours give
    /// 3600 to 86400 seconds; any other type leaves 0 and nothing is added. The rate always comes
    /// from the buff table.
    /// </summary>
    public void AddAccountBuffByItem( int itemTableIndex )
    {
        ItemTableData itd = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemTableIndex);
        int buffID = itd.buffIndex;
        int remainTime = 0;

        NobDefine.ITEM_TYPE type = itd.type;
        if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Time_1))
        {
            remainTime = 3600;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Time_2))
        {
            remainTime = 3600 * 2;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Time_3))
        {
            remainTime = 3600 * 3;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Time_6))
        {
            remainTime = 3600 * 6;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Time_24))
        {
            remainTime = 3600 * 24;
        }
        if (buffID > 0 && remainTime > 0)
        {
            AccountBuffTableData newData = Singleton<WorldData>.Instance.m_tableLoader.GetAccountBuffTableData(buffID);

            if (m_accountBuffList == null)
            {
                m_accountBuffList = new Dictionary<int, AccountBuffData>();
            }

            if (m_accountBuffList.ContainsKey(buffID))
            {
                // Unlike AddAccountBuff, this stacks the duration: an end time of 1000 plus a
                // two-hour item gives 8200.
                m_accountBuffList[buffID].endTime += remainTime;
                m_accountBuffList[buffID].rate = newData.value;
            }
            else
            {
                // A new entry gets no item list and is kept only if its table data resolves.
                AccountBuffData addData = new AccountBuffData(buffID, remainTime, newData.value, null);
                if (addData.tableData != null)
                {
                    m_accountBuffList.Add(buffID, addData);
                }
            }
        }
    }

    /// <summary>
    /// Expired keys are gathered first and removed afterwards, because a Dictionary cannot be
    /// changed while it is being enumerated. A buff is expired once its end time is at or before
    /// realtimeSinceStartup. The same dictionary is returned, or null if no buff was ever added.
    /// </summary>
    public Dictionary<int, AccountBuffData> UpdateAccountBuffList()
    {
        if (AccountBuffList == null)
        {
            return null;
        }

        Dictionary<int, AccountBuffData>.Enumerator e = AccountBuffList.GetEnumerator();
        var removeIndex = new List<int>();

        while (e.MoveNext())
        {
            if (e.Current.Value.endTime <= Time.realtimeSinceStartup)
            {
                removeIndex.Add(e.Current.Key);
            }
        }

        for (int i = 0; i < removeIndex.Count; i++)
        {
            AccountBuffList.Remove(removeIndex[i]);
        }

        return AccountBuffList;
    }

    public void RemoveAccountBuff(NobDefine.AccountBuffIndex index)
    {
        // Does nothing when the list was never created or holds no such buff.
        if (AccountBuffList != null && AccountBuffList.ContainsKey((int)index))
        {
            AccountBuffList.Remove((int)index);
        }
    }

    public void SetPackageInfo(WindowSpecialPackage.PackageInfo info)
    {
        int goodIdx = info.goods_idx;
        if (m_packageinfo.ContainsKey(goodIdx))
        {
            m_packageinfo[goodIdx] = info;
        }
        else
        {
            m_packageinfo.Add(goodIdx, info);
        }
    }

    public WindowSpecialPackage.PackageInfo GetPackageInfo(int goodsIdx)
    {
        if (m_packageinfo.ContainsKey(goodsIdx))
        {
            return m_packageinfo[goodsIdx];
        }

        return null;
    }

    /// <summary>
    /// True as soon as any stored package info has goods_type 1; false when none does or nothing is
    /// stored.
    /// </summary>
    public bool IsFirstChargeRubyAccount()
    {
        Dictionary<int, WindowSpecialPackage.PackageInfo>.Enumerator e = m_packageinfo.GetEnumerator();
        while (e.MoveNext())
        {
            if (e.Current.Value.goods_type == 1)
            {
                return true;
            }

        }

        return false;
    }

    Dictionary<int, NobDefine.RubyPackageData> m_rubyData;
    /// <summary>
    /// Creates the dictionary on first call even when data is null. A null data is then ignored,
    /// and a repeated shopTableIdx replaces the old entry.
    /// </summary>
    public void SetPackageTakeData(NobDefine.RubyPackageData data)
    {
        if (m_rubyData == null)
        {
            m_rubyData = new Dictionary<int, NobDefine.RubyPackageData>();
        }

        if (data != null)
        {
            if (m_rubyData.ContainsKey(data.shopTableIdx))
            {
                m_rubyData[data.shopTableIdx] = data;
            }
            else
            {
                m_rubyData.Add(data.shopTableIdx, data);
            }
        }
    }

    public NobDefine.RubyPackageData GetPackageTakeData(int tableIndex)
    {
        if (m_rubyData == null)
        {
            return null;
        }

        if (m_rubyData.ContainsKey(tableIndex))
        {
            return m_rubyData[tableIndex];
        }

        return null;
    }

    public noblesse.Common.AttendInfo GetAttendInfo(noblesse.Define.AttendType type)
    {
        // AttendInfoList is only assigned in SetPlayerData, so this must not be called before
        // that.
        for (int i = 0; i < AttendInfoList.Count; i++)
        {
            if (AttendInfoList[i].attend_type == type)
            {
                return AttendInfoList[i];
            }
        }

        return null;
    }

    public void SetAttendInfo(noblesse.Define.AttendType type, int cnt, bool isReward)
    {
        // Updates only the first entry of that attend type and does nothing if none matches.
        for (int i = 0; i < AttendInfoList.Count; i++)
        {
            if (AttendInfoList[i].attend_type == type)
            {
                AttendInfoList[i].attend_cnt = cnt;
                AttendInfoList[i].attend_reward = isReward;
                break;
            }
        }
    }


    //파티연합
    public Dictionary<int, CharData> m_raidFriendDic;
    /// <summary>
    /// Relies on the dictionary created in Init. A second add for the same friend UID keeps the
    /// first character.
    /// </summary>
    public void AddRaidFriendCharacter(int friendUID, CharData charData)
    {
        if (!m_raidFriendDic.ContainsKey(friendUID))
        {
            m_raidFriendDic.Add(friendUID, charData);
        }
    }
    public void RemoveRaidFriendCharacter(int friendUID)
    {
        if (m_raidFriendDic.ContainsKey(friendUID))
        {
            m_raidFriendDic.Remove(friendUID);
        }
    }
    public CharData GetRaidFriendCharacter(int friendUID)
    {
        // A linear scan over the keys, returning the character for that friend UID or null.
        Dictionary<int, CharData>.Enumerator e = m_raidFriendDic.GetEnumerator();
        while (e.MoveNext())
        {
            if (e.Current.Key == friendUID)
            {
                return e.Current.Value;
            }
        }
        return null;
    }

    public bool IsWebEvent;

    List<CostumeShopData> m_OwnCostumeList = new List<CostumeShopData>();
    public List<CostumeShopData> OwnCostumeList
    {
        get { return m_OwnCostumeList; }
        set { m_OwnCostumeList = value; }
    }

    /// <summary>
    /// Replaces the owned list with the server's. Every owned costume is marked not buyable, and
    /// the server type is cast to the period enum.
    /// </summary>
    public void SetCostumePurchaseList(List<noblesse.Common.CostumeData> resCostumeList)
    {
        m_OwnCostumeList.Clear();
        for (int i = 0; i < resCostumeList.Count; i++)
        {
            CostumeShopData currentData = new CostumeShopData(0);
            currentData.costumeIdx = resCostumeList[i].index;
            currentData.isBuyAble = false;
            currentData.grade = resCostumeList[i].grade;
            currentData.uID = resCostumeList[i].uid;
            currentData.periodType = (NobDefine.COSTUMESHOP_PERIOD_TYPE)resCostumeList[i].type;
            m_OwnCostumeList.Add(currentData);
        }
    }

    public bool IsOwnCostume(int costumeIndex)
    {
        // A linear scan by costume index over the owned list.
        for (int i = 0; i < m_OwnCostumeList.Count; i++)
        {
            if (m_OwnCostumeList[i].costumeIdx == costumeIndex)
            {
                return true;
            }
        }
        return false;
    }

    public noblesse.Packet.PurchaseList.Ack.InfoGoods GetGoodsInfo(int goodsIdx)
    {
        // Returns the first purchase entry with that goods index, or null.
        if (PurchaseList != null)
        {
            for (int i = 0; i < PurchaseList.Count; i++)
            {
                if (PurchaseList[i].goods_idx == goodsIdx)
                {
                    return PurchaseList[i];
                }
            }
        }

        return null;
    }

    public noblesse.Packet.PurchaseList.Ack.InfoGoods GetGoodsCondition(WindowSpecialPackage.type type)
    {
        if (PurchaseList != null)
        {
            for (int i = 0; i < PurchaseList.Count; i++)
            {
                // Compares show_condition with the package type's integer value and returns the
                // first match.
                if (PurchaseList[i].show_condition == (int)type)
                {
                    return PurchaseList[i];
                }
            }
        }
        return null;
    }

    public List<noblesse.Packet.PurchaseList.Ack.InfoGoods> GetGoodsConditions(int type)
    {
        // Always returns a new list, which is empty when nothing matches or PurchaseList is null.
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods> _list = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods>();
        if (PurchaseList != null)
        {
            for (int i = 0; i < PurchaseList.Count; i++)
            {
                if (PurchaseList[i].show_condition == type)
                {
                    _list.Add(PurchaseList[i]);
                }
            }
        }
        return _list;
    }

    public List<noblesse.Packet.PurchaseList.Ack.InfoGoods> GetGoodsShowPanel(int showPanel)
    {
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods> _list = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods>();
        if (PurchaseList != null)
        {
            for (int i = 0; i < PurchaseList.Count; i++)
            {
                if (PurchaseList[i].show_panel == showPanel)
                {
                    _list.Add(PurchaseList[i]);
                }
            }
        }
        return _list;
    }
    public List<int> GetGoodsCategory()
    {
        // Gives each distinct show_panel value once, in first-seen order: panels 2, 1, 2, 3 give
        // 2, 1, 3.
        List<int> _list = new List<int>();
        if (PurchaseList != null)
        {
            for (int i = 0; i < PurchaseList.Count; i++)
            {
                if (!_list.Contains(PurchaseList[i].show_panel))
                {
                    _list.Add(PurchaseList[i].show_panel);
                }
            }
        }
        return _list;
    }

    public void SetNoticeList(List<login.Response.GetNotice.NoticeInfo> noticeListInfo)
    {
        // Appends without removing old entries or duplicates, so repeated calls make the list
        // grow.
        NoticeList.AddRange(noticeListInfo);
    }

    public login.Response.GetNotice.NoticeInfo GetNoticeInfo(int show_panel)
    {
        // Returns the first notice for that panel, so an older entry added earlier wins over a
        // newer one.
        for (int i = 0; i < NoticeList.Count; i++)
        {
            if (NoticeList[i].show_panel == show_panel)
            {
                return NoticeList[i];
            }
        }

        return null;
    }
}
