/*
 * Keeps the player's learned skills keyed by skill table index and compares them with the skill
 * table from WorldData's table loader. Init must run first, because the dictionary is null until
 * then. The set is rebuilt from a server PlayerskillInfo list or changed one SkillData at a time
 * through Add. IsLearnSkill finds unlearned skills unlocked at an exact level. The three GetNext
 * methods find the next skill in the attack, defence or util chain by matching prerequisite fields
 * against the last owned skill of that type.
 */
using System.Collections.Generic;

[System.Serializable]
public class PlayerSkillData
{
    /// <summary>
    /// Maps table index to SkillData and holds at most one entry per index. GetList returns this
    /// same dictionary, so callers see and can change the live data.
    /// </summary>
    private Dictionary<int, SkillData> m_playerSkillList;
    public void Init()
    {
        m_playerSkillList = new Dictionary<int, SkillData>();
    }

    public Dictionary<int, SkillData> GetList()
    {
        return m_playerSkillList;
    }
    
    public void Add(SkillData data)
    {
        // Entries with no tableData are logged and dropped, so every stored SkillData has table
        // data for later lookups.
        if(data.tableData == null) {
            Debuger.Log("Is invalid playerSkill info!");
            return;
        }

        // Adding an index that is already present replaces the stored entry instead of throwing.
        if (!m_playerSkillList.ContainsKey(data.tableIndex)) {
            m_playerSkillList.Add(data.tableIndex, data);
        }
        else {
            m_playerSkillList [data.tableIndex] = data;
        }
    }

    /// <summary>
    /// Replaces the whole set: the old entries are cleared first, null packet entries are skipped,
    /// and a repeated index keeps the last occurrence because Add overwrites.
    /// </summary>
    public void SetPlayerSkillData(List<noblesse.Common.PlayerskillInfo> playerSkill)
    {
        m_playerSkillList.Clear();    
        for (int i = 0; i < playerSkill.Count; ++i)
        {
            if (playerSkill[i] == null)
                continue;

            SkillData newData = new SkillData(playerSkill[i].index, playerSkill[i].level);
            Add(newData);
        }
    }

    public void Clear()
    {
        m_playerSkillList.Clear();
    }

    /// <summary>
    /// True only when some table skill the player does not own has NeedLevel exactly equal to
    /// level. For example, an unowned skill with NeedLevel 10 gives true for level 10 but false for
    /// level 11.
    /// </summary>
    public bool IsLearnSkill(int level)
    {
        Dictionary<int, NobTableData.PlayerSkillTableData> tableDic = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList();
        foreach (KeyValuePair<int, NobTableData.PlayerSkillTableData> item in tableDic)
        {
            if (m_playerSkillList.ContainsKey(item.Key) == false)
            {
                if (item.Value.NeedLevel == level)
                {
                    Debuger.Log("Account Skill Navigation");
                    return true;
                }
            }
        }
        return false;
    }

    public NobTableData.PlayerSkillTableData GetNextOffencePlayerSkillTable()
    {
        // endIdx ends up as the table index of the last attack-type owned skill the dictionary
        // enumeration yields. It stays 0 when none is owned, so the search then matches a skill
        // whose prerequisite field holds 0.
        int endIdx = 0;
        foreach (KeyValuePair<int, SkillData> item in m_playerSkillList) {
            NobTableData.PlayerSkillTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(item.Key);
            if (tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK) {
                endIdx = tableData.tableIndex;
            }
        }
        // Returns the first attack skill in table order that lists endIdx in any of its three
        // prerequisite slots, or null when none does.
        List<NobTableData.PlayerSkillTableData> tableList = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(NobDefine.PLAYER_SKILL_TYPE.ATTACK);
        for (int i = 0; i < tableList.Count; ++i) {
            if (tableList[i].PreSkill1 == endIdx || tableList[i].PreSkill2 == endIdx || tableList[i].PreSkill3 == endIdx) {
                return tableList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same two steps as the attack version, using the defence skill type for both the owned-skill
    /// scan and the candidate list.
    /// </summary>
    public NobTableData.PlayerSkillTableData GetNextDefencePlayerSkillTable()
    {
        int endIdx = 0;
        foreach (KeyValuePair<int, SkillData> item in m_playerSkillList) {
            NobTableData.PlayerSkillTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(item.Key);
            if (tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE) {
                endIdx = tableData.tableIndex;
            }
        }
        List<NobTableData.PlayerSkillTableData> tableList = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(NobDefine.PLAYER_SKILL_TYPE.DEFECE);
        for (int i = 0; i < tableList.Count; ++i) {
            if (tableList[i].PreSkill1 == endIdx || tableList[i].PreSkill2 == endIdx || tableList[i].PreSkill3 == endIdx) {
                return tableList[i];
            }
        }
        return null;
    }


    /// <summary>
    /// Same two steps as the attack version, using the util skill type; returns null when no util
    /// skill lists the last owned one as a prerequisite.
    /// </summary>
    public NobTableData.PlayerSkillTableData GetNextUtilPlayerSkillTable()
    {
        int endIdx = 0;
        foreach (KeyValuePair<int, SkillData> item in m_playerSkillList) {
            NobTableData.PlayerSkillTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(item.Key);
            if (tableData.Type == NobDefine.PLAYER_SKILL_TYPE.Util) {
                endIdx = tableData.tableIndex;
            }
        }
        List<NobTableData.PlayerSkillTableData> tableList = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(NobDefine.PLAYER_SKILL_TYPE.Util);
        for (int i = 0; i < tableList.Count; ++i) {
            if (tableList[i].PreSkill1 == endIdx || tableList[i].PreSkill2 == endIdx || tableList[i].PreSkill3 == endIdx) {
                return tableList[i];
            }
        }
        return null;
    }
}
