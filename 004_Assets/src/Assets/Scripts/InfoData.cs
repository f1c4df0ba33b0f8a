/*
 * Holds client-side data objects built from server packet structures and from rows fetched through
 * WorldData.Instance.m_tableLoader, covering items, accounts, rankings, guilds, friends, shops,
 * quests, events, raids and guild battles. Most constructors, Convert and SetData methods copy
 * packet fields first and then look up the matching table row, so the table loader must be loaded
 * before any of them run. ItemData does the most work: it builds an option list whose entry 0 is
 * the item's base stat, and its stat methods scale those values by enchant tables. Several classes
 * turn server-relative seconds into local times (DateTime.Now or Time.realtimeSinceStartup) when
 * they are built. Fierce battle titles are resolved as LanguageManager text, with grade 0 giving
 * an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NobDefine;
using static noblesse.Common;

/// <summary>
/// One inventory item. The fields above the local section mirror stored columns, and the fields
/// below are filled on the client. Both value constructors fill optionList with a base option at
/// index 0 followed by rolled options, and GetSumStat and GetStat depend on that layout. The
/// parameterless constructor leaves tableData and optionList null, so they must be assigned before
/// either stat method is called.
/// </summary>
[System.Serializable]
public class ItemData  
{
    //DB 올라가는 데이터
    public int dataIndex = 0;   //DB [ACCOUNT_ITEMLIST.item_index]
    /// <summary>
    /// The packet constructor copies item_id into this field unchanged, and that same value is the
    /// key passed to GetItemData.
    /// </summary>
    public int tableIndex = 0;  //DB [ACCOUNT_ITEMLIST.item_id] *10 + [ACCOUNT_ITEMLIST.item_type]
    public int amount = 1;      //DB [ACCOUNT_ITEMLIST.amount]
    public int enchant_lv = 0;  //DB [ACCOUNT_ITEMLIST.enchant_lv]
    public int enchant_exp = 0; //DB [ACCOUNT_ITEMLIST.enchant_exp]
    public int special_enchant_lv = 0;
    public int special_enchant_exp = 0;
    public int slot = 0;        //DB
    public bool isLock = false; //DB [ACCOUNT_ITEMLIST.security_yn]
    public bool isNew = false;  //DB [ACCOUNT_ITEMLIST.new_tag]
    
    //local 데이터
    public NobTableData.ItemTableData tableData = null;
    public int equipedCharDbIndex = 0;
    public bool isShowEquipEffect = false;
    public bool isEquipCharacter = false;
    /// <summary>
    /// Index 0 is the base stat copied from tableData. Indexes 1 and up are option table rows.
    /// GetSumStat writes option i into a buffer slot i - 1 of length MAX_ITEM_OPTION_COUNT - 1, so
    /// the list must not hold more than MAX_ITEM_OPTION_COUNT entries.
    /// </summary>
    public List<NobTableData.ItemOptionTableData> optionList = null;

    public ItemData() { }
    /// <summary>
    /// Builds an item from a server record. amount and slot are fixed at 1 and 0 and isNew is
    /// forced true, whatever the packet says. The table row must exist, because the base option
    /// reads its stat fields directly.
    /// </summary>
    public ItemData(noblesse.Common.ItemInfo info)
    {
        dataIndex = info.item_uid;
        tableIndex = info.item_id;
        amount = 1;
        enchant_lv = info.enchant_lv;
        enchant_exp = info.enchant_exp;
        special_enchant_lv = info.main_enchant_lv;
        special_enchant_exp = info.main_enchant_exp;
        slot = 0;
        isLock = info.is_lock;
        isNew = true;

        isShowEquipEffect = false;
        isEquipCharacter = false;
        equipedCharDbIndex = 0;
        // This must run before the base option is built, since the next few lines read
        // tableData.statType and tableData.statValue.
        tableData = WorldData.Instance.m_tableLoader.GetItemData(tableIndex);
        optionList = new List<NobTableData.ItemOptionTableData>();

        //첫번째 옵션
        NobTableData.ItemOptionTableData firstOption = new NobTableData.ItemOptionTableData();
        // The base option takes its stat from the item row, not from the option table, and its
        // tableIndex stays 0.
        firstOption.tableIndex = 0;
        firstOption.statType = tableData.statType;
        firstOption.statValue = tableData.statValue;
        optionList.Add(firstOption);

        // A null option_list leaves only the base option. Otherwise each id is resolved and
        // appended in order, so list index i + 1 matches option_list[i].
        if (info.option_list != null)
        {
            for (int i = 0; i < info.option_list.Count; ++i)
            {
                NobTableData.ItemOptionTableData option_data = WorldData.Instance.m_tableLoader.GetItemOptionData(info.option_list[i]);
                optionList.Add(option_data);
            }
        }
    }

    /// <summary>
    /// Creates a fresh item from a table index alone: dataIndex 0, no enchant levels, not locked,
    /// marked new, and only the base option in optionList.
    /// </summary>
    public ItemData(int tableIdx)
    {
        dataIndex = 0;
        tableIndex = tableIdx;
        amount = 1;
        enchant_lv = 0;
        enchant_exp = 0;
        special_enchant_lv = 0;
        special_enchant_exp = 0;
        slot = 0;
        isLock = false;
        isNew = true;

        isShowEquipEffect = false;
        isEquipCharacter = false;
        equipedCharDbIndex = 0;
        tableData = WorldData.Instance.m_tableLoader.GetItemData(tableIndex);
        optionList = new List<NobTableData.ItemOptionTableData>();

        //첫번째 옵션
        NobTableData.ItemOptionTableData firstOption = new NobTableData.ItemOptionTableData();
        firstOption.tableIndex = 0;
        firstOption.statType = tableData.statType;
        firstOption.statValue = tableData.statValue;
        optionList.Add(firstOption);
    }

    /// <summary>
    /// Totals every option of this item that matches statType. The base option is multiplied by the
    /// normal enchant factor for (grade, enchant_lv) and then by the main enchant factor for
    /// special_enchant_lv. Extra options get only the normal factor. Example: base Attack 100,
    /// normal factor 1.2, main factor 1.1 gives 132; an extra Attack option of 10 adds 10 × 1.2 =
    /// 12, so the result is 144. Returns 0 when nothing matches.
    /// </summary>
    public float GetSumStat(CHAR_STAT_TYPE statType)
    {
        float mainValue = 0f;
        float otherValue = 0f;
        // Holds one slot per non-base option, filled at position i - 1 for list index i.
        float[] otherValues = new float[Constant.MAX_ITEM_OPTION_COUNT - 1];
        if (statType.Equals(optionList[0].statType))
        {
            mainValue += optionList[0].statValue;
            // Level 0 skips the lookup entirely, and a missing enchant row leaves the value
            // unscaled.
            if (enchant_lv > 0)
            {
                NobTableData.ItemEnchantData enchantData = WorldData.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);
                if (enchantData != null)
                {
                    mainValue *= enchantData.increaseAbility;
                }
            }
            if (special_enchant_lv > 0)
            {
                NobTableData.ItemMainEnchantData enchantData = WorldData.Instance.m_tableLoader.GetItemMainEnchantData(special_enchant_lv);
                if (enchantData != null)
                {
                    mainValue *= enchantData.increaseAbility;
                }
            }
        }
        // Starts at 1 so the base option, already handled above with the main enchant included, is
        // not counted twice.
        for (int i = 1; i < optionList.Count; ++i)
        {
            if (optionList[i].statType.Equals(statType))
            {
                otherValues[i - 1] += optionList[i].statValue;
                if (enchant_lv > 0)
                {
                    NobTableData.ItemEnchantData enchantData = WorldData.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);
                    if (enchantData != null)
                    {
                        otherValues[i-1] *= enchantData.increaseAbility;
                    }
                }
            }
        }
        for (int i = 0; i < otherValues.Length; ++i)
        {
            otherValue += otherValues[i];
        }
        return mainValue + otherValue;
    }

    /// <summary>
    /// Returns one option's value in display units. An index past the end gives 0. The value is
    /// scaled by the normal enchant factor, and for index 0 also by the main enchant factor; then
    /// percentage stats are ×100, MoveSpeed ×1000, AttackSpeed ×-1000, and all others get +0.0001.
    /// Example: a percentage option 0.05 with factor 1.2 gives 0.06 × 100 = 6.
    /// </summary>
    public float GetStat(int optionIndex)
    {
        if (optionList.Count <= optionIndex) return 0;

        float value = optionList[optionIndex].statValue;
        // Unlike GetSumStat, the lookup also runs at enchant_lv 0 and special_enchant_lv 0, so a
        // table row for level 0 would scale the value. A null row leaves it unchanged.
        NobTableData.ItemEnchantData enchantData = WorldData.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);
        if (enchantData != null)
        {
            value *= enchantData.increaseAbility;
        }
        if (optionIndex == 0)
        {
            NobTableData.ItemMainEnchantData mainEnchantData = WorldData.Instance.m_tableLoader.GetItemMainEnchantData(special_enchant_lv);
            if (mainEnchantData != null)
            {
                value *= mainEnchantData.increaseAbility;
            }
        }

        if (Util.IsPercentageStat(optionList[optionIndex].statType))
        {
            value *= 100f;
        }
        else if (optionList[optionIndex].statType == CHAR_STAT_TYPE.MoveSpeed)
        {
            value *= 1000f;
        }
        else if (optionList[optionIndex].statType == CHAR_STAT_TYPE.AttackSpeed)
        {
            value *= -1000f;
        }
        else
        {
            value += 0.0001f;   //<- optionList[optionIndex] value를 0으로 체크하다보니 0.0001은 0으로 보이되 0으로 리턴되지 않게끔 
        }
        return value;
    }
}

/// <summary>
/// An item that also exposes a sub-item table row. The row is keyed by dataIndex, not by
/// tableIndex.
/// </summary>
[Serializable]
public class SubItemData : ItemData
{
    private NobTableData.SubItemTableData m_subItemTableData = null;
    public NobTableData.SubItemTableData SubItemTableData {
        get {
            // The lookup runs lazily on first access and is cached. If the key is missing,
            // TryGetValue leaves the field null, so the lookup is retried on every later access.
            if (m_subItemTableData == null)
            {
                WorldData.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(dataIndex, out m_subItemTableData);
            }
            return m_subItemTableData;
        }
    }

    public SubItemData() { }
}
/// <summary>
/// Fields shared by the ranking, guild member and PVP types below. accountUid stays -1 until a
/// subclass or caller fills it.
/// </summary>
public class AccountInfo
{
    public int accountUid = -1;
    public int level = 0;
    public string charName = string.Empty;
    public noblesse.Common.ItemInfo leaderInfo = new noblesse.Common.ItemInfo();

    public AccountInfo() { }
}
public class WaveRankInfo : AccountInfo
{
    public int rank = 0;
    public noblesse.Common.WaveInfo waveInfo;
    public string FierceBattleTitle;

    public WaveRankInfo()
    {
    }
    /// <summary>
    /// Copies one wave ranking entry. The title key is built by appending the grade, so grade 3
    /// reads text "FierceBattleTitle_3", while grade 0 gives an empty string.
    /// </summary>
    public static WaveRankInfo Convert(noblesse.Packet.WaveRankingList.Ack.WaveRank data)
    {
        WaveRankInfo info = new WaveRankInfo();
        info.accountUid = data.user_id;
        info.level = data.level;
        info.charName = data.nick_name;
        info.leaderInfo = data.leader_info;
        info.rank = data.rank;
        info.waveInfo = data.wave_info;
        info.FierceBattleTitle = data.ferocious_battlefield_grade == 0 ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + data.ferocious_battlefield_grade);
        return info;
    }
}
/// <summary>
/// The wave dungeon state taken from the server reply.
/// </summary>
public class MyWaveDungeonInfo
{
    
    public noblesse.Common.WaveInfo cur_info ;
    public int cur_ranking = 0;
    public int guage_last_reward = 0;
    public int guage_score = 0;
    public bool rank_reward = false;
    public int total_cnt = 0;
    public List<noblesse.Packet.WaveDungeonInfo.Ack.WaveList> wave_list = null ;

    public MyWaveDungeonInfo()
    {
    }
    /// <summary>
    /// Copies the scalar fields and cur_info only. wave_list is not set here and stays null after
    /// Convert.
    /// </summary>
    public static MyWaveDungeonInfo Convert(noblesse.Packet.WaveDungeonInfo.Ack info )
    {
        MyWaveDungeonInfo m_info = new MyWaveDungeonInfo();
        m_info.cur_info = info.cur_info;
        m_info.cur_ranking = info.cur_ranking;
        m_info.guage_last_reward = info.guage_last_reward;
        m_info.guage_score = info.guage_score;
        m_info.rank_reward = info.rank_reward;
        m_info.total_cnt = info.total_cnt;

        return m_info;
    }

}
/// <summary>
/// Guild summary. members starts as an empty list, while notices stays null until it is assigned.
/// </summary>
public class GuildInfo
{
    public int uid = -1;
    public string name = string.Empty;
    public int level = 0;
    public DateTime createTime;
    public List<GuildMemberInfo> members = new List<GuildMemberInfo>();
    public List<string> notices;
    public int markBackIdx = 0;
    public int MarkFrontIdx = 0;
    public bool isFreeJoin = false;
    public int rank = 0;
}

/// <summary>
/// A guild member, combining the shared account fields with guild-specific rank, contribution and
/// timestamps.
/// </summary>
public class GuildMemberInfo : AccountInfo
{
    public int grade = 0;
    public int contribution_ratio = 0;
    public DateTime lastLogin;
    public string userDesc;
    public DateTime lastCheck;
}
/// <summary>
/// Extends the packet friend type with local times, team details and a resolved title. RELATION
/// holds the two relation codes as plain int constants.
/// </summary>
public class FriendInfo : noblesse.Common.FriendInfo
{
    public static class RELATION
    {
        public const int Confirm = 1;
        public const int Request = 2;
    }
    public DateTime lastLoginTime;
    public DateTime lastSendHeartTime;
    public bool is_dummyChar = false;
    public int CharMaxLevel;
    public int CharMaxGrade;
    public int PowerWarfareUID;
    public List<int> attack_skill;
    public List<int> defense_skill;
    public List<noblesse.Common.ItemInfo> hero_info;
    public int reader_uid;

    public string fierceBattleTitle;

    /// <summary>
    /// Turns the packet's relative seconds into local clock times at the moment of the call.
    /// last_login is subtracted and friend_point_time is added. Example: at 12:00 with last_login
    /// 3600 and friend_point_time 600, lastLoginTime is 11:00 and lastSendHeartTime is 12:10.
    /// </summary>
    public void MakeDateTime()
    {
        lastLoginTime = System.DateTime.Now.AddSeconds(-last_login);
        lastSendHeartTime = System.DateTime.Now.AddSeconds(friend_point_time);
    }
    /// <summary>
    /// Copies the packet fields, derives the team fields and the title, and only then calls
    /// MakeDateTime, because MakeDateTime reads last_login and friend_point_time from the copy.
    /// </summary>
    public static FriendInfo Convert(noblesse.Common.FriendInfo info )
    {
        FriendInfo m_info = new FriendInfo();
        m_info.friend_point_time = info.friend_point_time;
        m_info.friend_uid = info.friend_uid;
        m_info.last_login = info.last_login;
        m_info.leader_info = info.leader_info;
        m_info.lv = info.lv;
        m_info.nick_name = info.nick_name;
        m_info.PowerWarfareUID = info.power_warfare_uid;
        m_info.state = info.state;
        m_info.summon_flag = info.summon_flag;
        m_info.team_info = info.team_info;
        // With no team_info, reader_uid keeps 0 and hero_info stays null.
        if (m_info.team_info != null)
        {
            m_info.reader_uid = info.team_info.reader_uid;
            m_info.hero_info = m_info.team_info.hero_info;
        }
        m_info.fierceBattleTitle = info.ferocious_battlefield_grade == 0 ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + info.ferocious_battlefield_grade);
        m_info.MakeDateTime();
        return m_info;
    }
}
/// <summary>
/// Action point counter and timing values. This type has no logic of its own.
/// </summary>
public class ActionPointInfo
{
    public int curCount = 0;
    public int maxCount = 0;
    public int leftTime = 0;
    public int nextChargeTime = 0;
    public int chargeDelayTime = 0;
}
/// <summary>
/// Stores only the dungeon indexes. Both info properties look up the table on every access, so a
/// changed index shows up at once and nothing is cached.
/// </summary>
public class DungeonModeInfo
{
    public int RecentIdx = 0;                                   //최근 플레이한 던전 tableIndex
    public NobTableData.MapInfoData RecentInfo                 //최근 플레이한 던전 정보
    {
        get
        {
            return WorldData.Instance.m_tableLoader.GetMapInfoData(RecentIdx);
        }
    }
    public int LastIdx = 0;                                     //가장 최신 던전 tableIndex
    public NobTableData.MapInfoData LastInfo                   //가장 최신 던전 정보
    {
        get
        {
            return WorldData.Instance.m_tableLoader.GetMapInfoData(LastIdx);
        }
    }

}
/// <summary>
/// Story clear state. The packet constructor simply forwards to Convert.
/// </summary>
public class ClearStageList
{
    public List<int> Star_Reward_List = new List<int>();
    public int Story_total_star = 0;
    public List<StageInfo> stage_list = new List<StageInfo>();
    public ClearStageList() { }
    public ClearStageList(noblesse.Packet.ClearStageList.Ack packet)
    {
        Convert(packet);
    }
    /// <summary>
    /// Star_Reward_List is replaced by the packet's list, but stages are appended to stage_list and
    /// never cleared, so calling Convert again on the same instance adds the stages a second time.
    /// </summary>
    public void Convert(noblesse.Packet.ClearStageList.Ack packet)
    {
        Star_Reward_List = packet.star_reward_list;
        Story_total_star = packet.total_star;
        foreach (noblesse.Common.StageInfo info in packet.stage_list)
        {
            StageInfo temp = new StageInfo();
            temp.stage_id = info.stage_id;
            temp.star_cnt = info.star_cnt;
            stage_list.Add(temp);
        }
    }
    /// <summary>
    /// Linear scan by stage_id. A stage counts as cleared if it is present at all, whatever its
    /// star_cnt, even 0.
    /// </summary>
    public bool IsCleared(int idx)
    {
        for (int i = 0; i < stage_list.Count; i++)
        {
            if (stage_list[i].stage_id.Equals(idx))
            {
                return true;
            }
        }
        return false;
    }
    
}
/// <summary>
/// PVP record for an account. SetData fills the counters and the league row. m_recordInfo,
/// hero_info and getTime are left untouched by SetData.
/// </summary>
public class PVPInfo : AccountInfo
{
    public int winCnt = 0;
    public int loseCnt = 0;
    public uint score = 0;
    public int TotalRankCount = 0;
    public int allRank = 0;
    public NobTableData.PVPLeagueInfoData curLeagueData;
    public int streakWinCnt = 0;
    public bool isGettingLeagueReward = false;

    public int playScore = 0;
    public int lastPlayRewardIdx = 0;

    public bool isContainRematching = false;
    public List<noblesse.Packet.PvpRecord.Ack.RecordInfo> m_recordInfo = null;

    public List<noblesse.Common.ItemInfo> hero_info = null;
    public DateTime getTime;
    public PVPInfo() { }

    /// <summary>
    /// pvp_score is cast to uint before it is stored. The league grade comes from score and rank
    /// and then serves as the key into the league table.
    /// </summary>
    public void SetData(noblesse.Packet.GetPvpInfo.Ack info)
    {
        winCnt = info.win_cnt;
        loseCnt = info.lose_cnt;
        score = (uint)info.pvp_score;
        TotalRankCount = info.total_count;
        allRank = info.total_rank;
        streakWinCnt = info.successive_win;
        playScore = info.reward_point;
        lastPlayRewardIdx = info.last_reward;
        isGettingLeagueReward = info.rank_reward;

        // Depends on score and allRank being assigned above. Moving this line earlier would
        // compute the grade from stale values.
        int curLeagueIdx = (int)Util.GetPVPLeagueGrade(score, allRank);
        curLeagueData = WorldData.Instance.m_tableLoader.GetPvpLeagueInfoData(curLeagueIdx);
    }

}
/// <summary>
/// A shop entry built from one of two sources. The table constructor sets tableIndex and tableData
/// and leaves GoodsInfo null. The goods constructor sets GoodsInfo and leaves tableIndex 0 and
/// tableData null. Which constructor was used can be told from these fields.
/// </summary>
public class ShopData
{
    public int tableIndex = 0;
    public int remainFreeCount = 0;

    public NobTableData.ShopTableData tableData = null;

    public noblesse.Packet.PurchaseList.Ack.InfoGoods GoodsInfo = null;
    public bool isFreeGacha = false;
    public bool isBuyAble = false;

    public ShopData(int tbIndex)
    {
        tableIndex = tbIndex;
        tableData = WorldData.Instance.m_tableLoader.GetShopData(tbIndex);
        GoodsInfo = null;
        remainFreeCount = 0;
        isFreeGacha = false;
        isBuyAble = false;
    }
    public ShopData(noblesse.Packet.PurchaseList.Ack.InfoGoods goods)
    {
        tableIndex = 0;
        tableData = null;
        GoodsInfo = goods;
        remainFreeCount = 0;
        isFreeGacha = false;
        isBuyAble = false;
    }
}

#region CostumeShopData
/// <summary>
/// Adds costume fields on top of the table-based shop entry. Only the table constructor exists
/// here, so uID, grade, costumeIdx and periodType keep their defaults until they are assigned.
/// </summary>
public class CostumeShopData : ShopData
{
    public int uID;
    public int grade;
    public int costumeIdx;
    public COSTUMESHOP_PERIOD_TYPE periodType;
    public CostumeShopData(int tbIndex) : base(tbIndex)
    {
    }
}
#endregion

public class PlayerSkillInfo
{
    public int tableIndex = 0;

    public NobTableData.PlayerSkillTableData tableData = null;
    public SkillData skillData;
  
    /// <summary>
    /// The same table index keys both the player skill row and the SkillData, which also receives
    /// the enchant value.
    /// </summary>
    public PlayerSkillInfo(int tbIndex, int tbEnchant)
    {
        tableIndex = tbIndex;
        tableData = WorldData.Instance.m_tableLoader.GetPlayerSkillData(tbIndex);
        skillData = new SkillData(tbIndex, tbEnchant);
    }
}

#region DungeonPlayerSkillData
/// <summary>
/// Pairs an enchant value with the given option list. The list is stored as passed, not rebuilt.
/// </summary>
public class DungeonPlayerSkillData
{
    public int enchant;
    public List<NobTableData.SkillOptionTableData> options;

    public DungeonPlayerSkillData(int tbEnchant, List<NobTableData.SkillOptionTableData> tbOptions)
    {
        enchant = tbEnchant;
        options = tbOptions;
    }
}
#endregion


/// <summary>
/// A timed account buff. The end time is kept on the realtimeSinceStartup clock. That clock counts
/// from the current app launch and ignores Time.timeScale, so the remaining time is endTime minus
/// the current realtimeSinceStartup.
/// </summary>
public class AccountBuffData
{
    public NobTableData.AccountBuffTableData tableData = null;
    public float endTime = 0f;

    //상점구매, 선물로 얻은 부스터일 경우 아이템리스트. (계정 버프인 경우 없을 수 있음)
    public float rate;
    public List<int> itemList;


    public AccountBuffData(int tableIndex, float remainTime, float in_rate, List<int> in_itemList)
    {
        tableData = WorldData.Instance.m_tableLoader.GetAccountBuffTableData(tableIndex);
        // Example: built at realtime 10 with remainTime 3600, endTime is 3610, so the buff ends
        // 3600 seconds of real time later.
        endTime = Time.realtimeSinceStartup + remainTime;
        rate = in_rate;
        itemList = in_itemList;
    }
}

#region QuestInfoData
/// <summary>
/// Quest state keyed by table index. The table row is looked up once, and the progress count and
/// all three flags start at zero or false.
/// </summary>
public class QuestInfoData
{
    public int tableIndex = 0;

    public NobTableData.QuestTableData tableData = null;

    //보상 수령을 안했지만 완료상태만 서버로 가지고 올 것이다.
    public int ingCount = 0;
    public bool isComplete = false;
    public bool isReward = false;
    public bool isClear = false;

    public QuestInfoData(int tbIndex)
    {
        tableIndex = tbIndex;
        tableData = WorldData.Instance.m_tableLoader.GetQuestData(tbIndex);
        ingCount = 0;
        isComplete = false;
        isReward = false;
        isClear = false;
    }
}
#endregion


#region GarmunData
/// <summary>
/// Guild summary built from a server guild record. The level is derived from exp through the guild
/// level table when the object is constructed.
/// </summary>
public class GarmunData
{
    public int dbIndex = 0;     //guild_uid
    public string garmunName = string.Empty; //guild_name
    public int markSymbol = 0;      //symbol_id 길드의 기호
    public int markBackground = 0; // mark_id; 길드의 마크모양
    public int memberCount = 0;     //member_cnt;
    public JoinOption joinOption = JoinOption.Open;
    public float exp = 0;
    public int level = 1;   //exp로 구해집니다.
    public int rank = 0;
    public int todayCount = 0;      //today_attend;
    public int yesterdayCount = 0;

    public string masterNickname = string.Empty;
    public string introduce = string.Empty;
    public string notice = string.Empty;

    public GarmunData(noblesse.Common.GuildInfo info)
    {
        dbIndex = info.guild_uid;
        garmunName = info.guild_name;
        markSymbol = info.symbol_id;
        markBackground = info.mark_id;
        memberCount = info.member_cnt;
        // The int is cast straight to JoinOption without a range check.
        joinOption = (JoinOption)info.join_option;
        exp = info.exp;
        // Computed only once here. Assigning exp later does not update level unless
        // ConvertGarmunLevel is called again.
        level = ConvertGarmunLevel(exp);
        rank = info.rank;
        todayCount = info.attend_cnt;
        yesterdayCount = info.yester_attend;
        masterNickname = info.master_nick;
        introduce = info.msg;
        notice = info.notify;
    }
    public int ConvertGarmunLevel(float exp)
    {
        return WorldData.Instance.m_tableLoader.GetGuildLevel(exp);
    }

}
#endregion

#region GarmunMemberData
/// <summary>
/// A guild member row. grade is cast from the packet int, and the title follows the same
/// grade-0-is-empty rule as the other types.
/// </summary>
public class GarmunMemberData
{
    public int dbIndex;         //member_uid;
    public string NickName;     //member_name;
    public MemberGrade grade = MemberGrade.Garmun_Grade_Normal;     //grade
    public string introduce;   //msg
    public int lastLogin;   //last_login;  
    public int level;   //member_level
    public noblesse.Common.ItemInfo leaderInfo;
    public int point;

    public bool attendFlag;
    public int powerwarfareUid;
    public string fiercebattleTitle;
    public GarmunMemberData(noblesse.Common.GuildMember info)
    {
        dbIndex = info.member_uid;
        NickName = info.member_nick;
        grade = (MemberGrade)info.grade;
        introduce = info.msg;
        lastLogin = info.last_login;
        level = info.level;
        leaderInfo = info.leader_info;
        point = info.point;
        attendFlag = info.attend_flag;
        powerwarfareUid = info.power_warfare_uid;
        fiercebattleTitle = info.ferocious_battlefield_grade == 0 ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + info.ferocious_battlefield_grade);
    }
}
#endregion

#region GarmunBattleData
/// <summary>
/// A member's guild battle state. The parameterless constructor starts userHP at
/// MAX_GARMUNBATTLE_LIFE and leaves AreaPosition 0, so isBattleAbleFlag is false.
/// </summary>
public class GarmunBattleMemberInfo
{
    public int uid;
    public string name;
    public noblesse.Common.ItemInfo leaderInfo;
    public bool isBattleFlag;
    public int userHP;
    public int AreaPosition;
    public bool isBattleAbleFlag; // 지역이 26보다 크면 true 아니면 false;
    public int dailyPoint;
    public GarmunBattleMemberInfo()
    {
        uid = 0;
        name = string.Empty;
        leaderInfo = null;
        userHP = Constant.MAX_GARMUNBATTLE_LIFE;
        dailyPoint = 0;
    }

    public GarmunBattleMemberInfo(noblesse.Common.GuildBattleMember info)
    {
        uid = info.user_id;
        name = info.user_name;
        leaderInfo = info.leader_info;
        isBattleFlag = info.battle_flag;
        userHP = info.user_hp;
        AreaPosition = info.user_pos;
        // Example: position 26 gives false and position 27 gives true.
        if (AreaPosition > 26)
        {
            isBattleAbleFlag = true;
        }
        else
        {
            isBattleAbleFlag = false;
        }
        dailyPoint = info.daily_point;
    }
}

/// <summary>
/// A member together with the target's decks and player skills. The single-argument constructor
/// leaves both target lists null, and only the packet constructor fills them.
/// </summary>
public class GarmunBattleMemberComBatInfo
{
    public GarmunBattleMemberInfo memberInfo;
    public List<noblesse.Common.TeamInfo> targetDeckList;
    public List<noblesse.Common.PlayerskillInfo> targetPlayerSkill;
    public GarmunBattleMemberComBatInfo() { }
    public GarmunBattleMemberComBatInfo(GarmunBattleMemberInfo m_memberInfo)
    {
        memberInfo = m_memberInfo;
        targetDeckList = null;
        targetPlayerSkill = null;
    }

    public GarmunBattleMemberComBatInfo(noblesse.Packet.GuildBattleMemberCombatInfo.Ack info, GarmunBattleMemberInfo m_memberInfo)
    {
        memberInfo = m_memberInfo;
        targetDeckList = info.target_team_list.guild_battle_hero_list;
        targetPlayerSkill = info.target_skill_list;
    }
}
/// <summary>
/// One member's guild battle placement. The constructor leaves member_position at 0 and sums a
/// power figure across every hero in every battle team.
/// </summary>
public class GarmunBattlePositionData
{
    public int user_id;
    public int account_level;
    public string member_name;
    public noblesse.Common.ItemInfo member_leaderInfo;

    public int member_position; // 각 부대의 번호0~ 11
    public List<noblesse.Common.TeamInfo> battle_hero_list;
    public float battleTeamPower;

    /// <summary>
    /// For each hero, Attack, Defence and HealthPoint are each taken as rounded base plus rounded
    /// added stat, and all three are summed. Example: Attack 120.4 + 30.6 gives 120 + 31, Defence
    /// 50 + 10, HP 1000 + 200, so this hero adds 1411. battleTeamPower starts at 0 and accumulates
    /// across heroes.
    /// </summary>
    public GarmunBattlePositionData(noblesse.Common.GuildBattlePosition member_info)
    {
        user_id = member_info.user_id;
        account_level = member_info.member_lv;
        member_name = member_info.member_name;
        member_leaderInfo = member_info.member_leader;
        member_position = 0;
        battle_hero_list = member_info.battle_team.guild_battle_hero_list;
        for (int i = 0; i < battle_hero_list.Count; ++i)
        {
            for (int j = 0; j < battle_hero_list[i].hero_info.Count; ++j)
            {
                // Heroes whose item_uid is 0 get no CharData and add nothing to the total.
                CharData temp = battle_hero_list[i].hero_info[j].item_uid == 0 ? null : new CharData(battle_hero_list[i].hero_info[j]);
                if (temp != null)
                {
                    // GetAddStat takes the result of GetBaseStat, so the base stats must be
                    // computed first.
                    var itemPower = temp.GetBaseStat(false);
                    var buffPower = temp.GetAddStat(itemPower);
                    float AttackPower = Mathf.Round(itemPower[CHAR_STAT_TYPE.Attack]) + Mathf.Round(buffPower[CHAR_STAT_TYPE.Attack]);
                    float DefencePower = Mathf.Round(itemPower[CHAR_STAT_TYPE.Defence]) + Mathf.Round(buffPower[CHAR_STAT_TYPE.Defence]);
                    float HelthPower = Mathf.Round(itemPower[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(buffPower[CHAR_STAT_TYPE.HealthPoint]);
                    float FullPower = AttackPower + DefencePower + HelthPower;
                    battleTeamPower += FullPower;
                }
            }
        }

    }
}

#endregion

#region CollectData
/// <summary>
/// One collection group. childCount is the number of non-zero entries in the table row's
/// CharGroupIndex. Example: {101, 0, 205, 0} gives 2. Both "Able" flags start false.
/// </summary>
[Serializable]
public class CollectData
{
    public int CollectionIndex;
    public bool isCollectionReward;
    public bool isCollectionRewardAble;
    public bool isMaxLvReward;
    public bool isMaxLvRewardAble;
    public NobTableData.CollectTableData tableData;
    public int childCount = 0;

    public List<int> collection_list = new List<int>(); //수령
    public List<int> maxlv_list = new List<int>();      //충족

    /// <summary>
    /// This constructor reads tableData.CharGroupIndex without a null check, so the group must
    /// exist in the table. The index-only constructor below checks for null and leaves childCount 0
    /// when the row is missing.
    /// </summary>
    public CollectData(noblesse.Common.CollectionInfo info)
    {
        CollectionIndex = info.collect_group;
        isCollectionReward = info.collect_reward;
        isCollectionRewardAble = false;
        isMaxLvReward = info.maxlv_reward;
        isMaxLvRewardAble = false;

        tableData = WorldData.Instance.m_tableLoader.GetCollectTableData(CollectionIndex);

        for (int i = 0; i < tableData.CharGroupIndex.Length; i++)
        {
            if (tableData.CharGroupIndex[i] != 0)
            {
                ++childCount;
            }
        }
    }

    public CollectData(int collectIndex)
    {
        CollectionIndex = collectIndex;
        isCollectionReward = false;
        isCollectionRewardAble = false;
        isMaxLvReward = false;
        isMaxLvRewardAble = false;

        tableData = WorldData.Instance.m_tableLoader.GetCollectTableData(CollectionIndex);

        if (tableData != null)
        {
            for (int i = 0; i < tableData.CharGroupIndex.Length; i++)
            {
                if (tableData.CharGroupIndex[i] != 0)
                {
                    ++childCount;
                }
            }
        }
    }
}
#endregion

#region PlayGameInfo
/// <summary>
/// Tracks accumulated play time on the client between server updates. The StackTime setter stores
/// the server total and the realtime at which it arrived. GetRealStackTime then extrapolates from
/// that point. Example: set to 100 at realtime 50, then read at realtime 80, it gives 130.
/// </summary>
public class PlayingGameInfo
{
    private float m_stackTime = 0f;
    private float m_lastUpdateTime = 0f;
    private int m_lastRewardIdx = 0;
    public static int MAX_REWARD_INDEX = 6;

    public PlayingGameInfo()
    {

    }

    public float StackTime
    {
        set
        {
            m_stackTime = value;
            m_lastUpdateTime = Time.realtimeSinceStartup;
        }
    }

    public int LastRewardIdx
    {
        get { return m_lastRewardIdx; }
        set { m_lastRewardIdx = value; }
    }

    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        StackTime = info.total_second;
        LastRewardIdx = info.last_index;
    }

    /// <summary>
    /// Before StackTime is ever set, m_lastUpdateTime is 0, so the result equals the current
    /// realtimeSinceStartup.
    /// </summary>
    public float GetRealStackTime()
    {
        return m_stackTime + (Time.realtimeSinceStartup - m_lastUpdateTime);
    }

    public bool IsReward()
    {
        // The table gives the reward index reached by the current time. A reward is pending only
        // when that index is greater than the last one claimed. Example: last claimed 2 and table
        // index 3 gives true.
        int rewardIdx = WorldData.Instance.m_tableLoader.GetLastRewardTableData(GetRealStackTime());
        return (m_lastRewardIdx >= rewardIdx) ? false : true;
    }
}
/// <summary>
/// Achievement event progress. It points at the next table row after last_index and sets isReward
/// when that row's goal is met or when the final row has been reached.
/// </summary>
public class AchieveEventInfo
{
    public noblesse.Common.EventQuestInfo EventInfo = null;

    public NobTableData.AchieveEventTableData tableData = null;
    public NobDefine.Quest_ActionType Terms
    {
        get { return tableData == null ? NobDefine.Quest_ActionType.None : tableData.Terms; }
    }
    public int AchieveIndex = 0;
    public bool isReward = false;

    public AchieveEventInfo() { }
    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        EventInfo = info;

        // This writes back into the packet object, which is the same object now held in EventInfo.
        // A last_index of 0 is replaced by EventAchieveIndex before the next row, last_index + 1,
        // is looked up.
        info.last_index = info.last_index == 0 ? Constant.EventAchieveIndex : info.last_index;
        tableData = WorldData.Instance.m_tableLoader.GetAchieveEventTableData(info.last_index + 1);
        AchieveIndex = info.last_index == Constant.EventFinishIndex ? Constant.EventFinishIndex : info.last_index + 1;
        // Terms is None when the next row has none or was not found. In that case a reward is
        // flagged only if the next index equals the finish row's tableIndex. Otherwise progress is
        // compared with TermsAmount. Example: TermsAmount 10 with action_cnt 12 gives true.
        if (Terms.Equals(NobDefine.Quest_ActionType.None))
        {
            if (info.last_index + 1 == WorldData.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Achieve).tableIndex)
            {
                isReward = true;
            }
            else
            {
                isReward = false;
            }
        }
        else
        {
            isReward = (EventInfo.action_cnt >= tableData.TermsAmount) ? true : false;
        }

    }

    /// <summary>
    /// Builds a synthetic record with event_type 2 and zero progress at the given index. isReward
    /// is true only when the next index is the finish row. The row for index + 1 must exist,
    /// because its Terms are read.
    /// </summary>
    public void SetData(int m_achieveIndex)
    {
        tableData = WorldData.Instance.m_tableLoader.GetAchieveEventTableData(m_achieveIndex + 1);
        EventInfo = new noblesse.Common.EventQuestInfo();
        EventInfo.event_type = 2;
        EventInfo.last_index = m_achieveIndex;
        EventInfo.action_id = (int)tableData.Terms;
        EventInfo.action_cnt = 0;
        AchieveIndex = EventInfo.last_index + 1;
        isReward = (m_achieveIndex + 1 == WorldData.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Achieve).tableIndex) ? true : false;
    }
}
/// <summary>
/// Follows the same flow as AchieveEventInfo, but uses EventGuideIndex, the Guide finish row and
/// event_type 1.
/// </summary>
public class GuideEventInfo
{
    public noblesse.Common.EventQuestInfo EventInfo = null;

    public NobTableData.AchieveEventTableData tableData = null;
    public NobDefine.Quest_ActionType Terms
    {
        get { return tableData == null ? NobDefine.Quest_ActionType.None : tableData.Terms; }
    }
    public int GuideIndex = 0;
    public bool isReward = false;

    public GuideEventInfo() { }
    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        EventInfo = info;

        // As in the achievement version, 0 is rewritten in the shared packet object, here to
        // EventGuideIndex.
        info.last_index = info.last_index == 0 ? Constant.EventGuideIndex : info.last_index;
        tableData = WorldData.Instance.m_tableLoader.GetAchieveEventTableData(info.last_index + 1);
        GuideIndex = info.last_index == Constant.EventFinishIndex ? Constant.EventFinishIndex : info.last_index + 1;
        if (Terms.Equals(NobDefine.Quest_ActionType.None))
        {
            if (info.last_index + 1 == WorldData.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Guide).tableIndex)
            {
                isReward = true;
            }
            else
            {
                isReward = false;
            }
        }
        else
        {
            isReward = (EventInfo.action_cnt >= tableData.TermsAmount) ? true : false;
        }
    }

    /// <summary>
    /// Builds a synthetic guide record with zero progress. The table row for index + 1 must exist.
    /// </summary>
    public void SetData(int m_guideIndex)
    {
        tableData = WorldData.Instance.m_tableLoader.GetAchieveEventTableData(m_guideIndex + 1);
        EventInfo = new noblesse.Common.EventQuestInfo();
        EventInfo.event_type = 1;
        EventInfo.last_index = m_guideIndex;
        EventInfo.action_id = (int)tableData.Terms;
        EventInfo.action_cnt = 0;
        GuideIndex = EventInfo.last_index + 1;
        isReward = (m_guideIndex + 1 == WorldData.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Guide).tableIndex) ? true : false;
    }
}
#endregion

#region GarmunRaidData
/// <summary>
/// Guild raid settlement values, including the support character used for the reward.
/// </summary>
public class GarmunRaidData
{
    //결산보상을 위해 보여주어야 하는 캐릭터의 데이터
    public CharData raidSupportCharData;
    public int raidSupportCount = 0;
    public int raidRank = 0;
    public int raidAllGarmunCount = 0;
    public long raidMyDamage = 0;
    public long raidGarmunDamage = 0;
    public long raidYesterdayWeekDamage = 0;
    public long curRaidBossHP = 0;

    public int raidPractice = 0;

    public GarmunRaidData() { }
    /// <summary>
    /// Computes the reward as improve-level sum × 1750 × count + table value × char level × 30 ×
    /// count. Example: improve levels 3 and 2, count 2, value 4, level 10 gives 5×1750×2 +
    /// 4×10×30×2 = 17500 + 2400 = 19900. It returns 0 with no character or a count of 0 or less.
    /// </summary>
    public int GetRewardAmount()
    {
        if (raidSupportCharData == null || raidSupportCount <= 0) return 0;

        int curSum = 0;
        for (int i = 0; i < raidSupportCharData.improveList.Count; ++i)
        {
            curSum += raidSupportCharData.improveList[i].level;
        }
        return curSum * 1750 * raidSupportCount + raidSupportCharData.tableData.value * raidSupportCharData.level * 30 * raidSupportCount;
    }
}
#endregion

#region GarmunMemberRaidData
/// <summary>
/// A member's raid entry. isPersonRank decides the content: true copies rank and builds no friend
/// character, while false builds a CharData from raid_hero with its lock and new flags cleared and
/// sets rank to 0.
/// </summary>
public class GarmunMemberRaidData
{
    public string nickName;
    public int raidCount;
    public long raidTotalDamage;
    public int raidFriendDbIndex;
    public CharData raidFriendData;
    public int rank;
    public int level;
    public List<noblesse.Common.ItemInfo> raidCharList = new List<noblesse.Common.ItemInfo>(); //레이드파티
    public string fierceBattleTitle;

    public GarmunMemberRaidData(noblesse.Common.RaidMemberInfo info , bool isPersonRank)
    {
        nickName = info.nick_name;
        // The packet's hero list replaces the list created by the field initializer.
        raidCharList = info.raid_team.hero_info;
        raidCount = info.raid_cnt;
        raidTotalDamage = info.total_damage;
        raidFriendDbIndex = info.member_uid;
        raidFriendData = isPersonRank ? null : new CharData((noblesse.Common.ItemInfo)info.raid_hero);
        if (raidFriendData != null)
        {
            raidFriendData.isLock = false;
            raidFriendData.isNew = false;
        }
        rank = isPersonRank ? info.rank : 0;
        level = info.level;
        fierceBattleTitle = info.ferocious_battlefield_grade == 0 ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + info.ferocious_battlefield_grade);
    }
}
#endregion

#region GarmunBattleMemberContribut
public class GarmunBattleMemberContribute
{
    public int m_rank;
    public int m_level;
    public int m_dailyPoint;
    public int m_seasonPoint;
    public noblesse.Common.ItemInfo m_leaderInfo;
    public NobTableData.CharTableData tableData;
    public string m_nickName;
    /// <summary>
    /// The leader's item_id is used as the key into the character table, so info.leader_info must
    /// be non-null.
    /// </summary>
    public GarmunBattleMemberContribute(int rank, noblesse.Common.GuildBattleMemberInfo info)
    {
        m_rank = rank;
        m_level = info.member_level;
        m_dailyPoint = info.daily_point;
        m_seasonPoint = info.season_point;
        m_leaderInfo = info.leader_info;
        tableData = WorldData.Instance.m_tableLoader.GetCharData(m_leaderInfo.item_id);
        m_nickName = info.member_name;
    }

    public GarmunBattleMemberContribute()
    {

    }
}


/// <summary>
/// Yesterday's guild battle result. m_isShowResult is true unless the stored date string equals
/// today's date.
/// </summary>
public class GarmunBattleYesterDayData
{
    public string m_targetGarmunName;
    public int m_garmunBattlePoint;
    public int m_winState; // 1 승 2 무승부 3패
    public bool m_isShowResult;

    public GarmunBattleYesterDayData(string name, int point, int winState)
    {
        m_targetGarmunName = name;
        m_garmunBattlePoint = point;
        m_winState = winState;
        // A missing key returns the empty default, which never equals a date string, so the result
        // shows.
        string savedDate = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixGarmunBattleResult, string.Empty);
        // ToShortDateString follows the current culture, so the saved value matches only if it was
        // written in the same format.
        m_isShowResult = (savedDate == System.DateTime.Now.ToShortDateString()) ? false : true;
    }
}
#endregion
