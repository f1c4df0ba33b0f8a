/*
 * Sets up a monster character from its table row. Init runs the base character init as an enemy,
 * applies per-stat multipliers, loads skills, applies extra tower scaling and enlarges the monster
 * by type. It takes one of two skill paths: raid bosses and active world bosses get a fresh list
 * from the guild raid table, and other monsters patch their existing slots from the monster row.
 * GetSkillWaitTime follows the same split through the flag Init sets. Reward indexes and the drop
 * boxes spawned for them are kept in two parallel lists created at the end of Init.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using CodeStage.AntiCheat.ObscuredTypes;
using NobDefine;
using static noblesse.Define;

public class MonsterBase : CharacterBase
{
    #region CONST
    /// <summary>
    /// Size and mass multipliers used in Init: raid bosses stay at 1.0, bosses grow by 30% and
    /// crack monsters by 15%.
    /// </summary>
    private const float RAIDBOSS_RATE = 1.0f;
    private const float BOSS_RATE = 1.3f;
    private const float CRACK_RATE = 1.15f;
    #endregion


    #region Location Logic
    // table
    private MonsterData m_monsterData;
    /// <summary>
    /// Reward indexes and the DropBox spawned for each, kept in the same order; both lists exist
    /// only after Init.
    /// </summary>
    private List<int> m_rewardList;
    private List<DropBox> m_rewardObjList;

    // etc
    private bool m_haveSkill;
    /// <summary>
    /// Set in Init; it selects the raid table in GetSkillWaitTime and the scaling branch in Init.
    /// </summary>
    private bool m_isGuildRaidBoss;
    #endregion

    #region Property
    public MonsterData MonsterData
    {
        get { return m_monsterData; }
    }
    public List<int> RewardList
    {
        get { return m_rewardList; }
    }
    public bool HaveSkill
    {
        get { return m_haveSkill; }
    }
    #endregion
    public MonsterBase()
        : base()
    {
    }


    public void Init(MonsterData data, DungeonManager dunManager, int monLevel)
    {
        m_monsterData = data;
        // A fresh CharData at the requested level is built before base.Init, so the base stats
        // already reflect monLevel.
        CharData charData = new CharData(data.charIndex);
        charData.level = monLevel;

        base.Init(charData, TEAM_TYPE.ENEMY, dunManager, true);
        IsMonster = true;

        // Each stat is multiplied by its table rate; for example, MaxHp 1000 with rate 1.5 becomes
        // 1500. Hp is then reset to the new maximum.
        Stat.MaxHp = (ObscuredDouble)((double)Stat.MaxHp * (double)MonsterData.statRateList[CHAR_STAT_TYPE.HealthPoint]);
        Stat.Hp = Stat.MaxHp;

        Stat.Atk = (ObscuredFloat)((float)Stat.Atk * MonsterData.statRateList[CHAR_STAT_TYPE.Attack]);
        Stat.Def = (ObscuredFloat)((float)Stat.Def * MonsterData.statRateList[CHAR_STAT_TYPE.Defence]);
        Stat.Dod = (ObscuredFloat)((float)Stat.Dod * MonsterData.statRateList[CHAR_STAT_TYPE.Dodge]);
        Stat.Hit = (ObscuredFloat)((float)Stat.Hit * MonsterData.statRateList[CHAR_STAT_TYPE.Hit]);
        Stat.Cri = (ObscuredFloat)((float)Stat.Cri * MonsterData.statRateList[CHAR_STAT_TYPE.Critical]);
        Stat.CriDmg = (ObscuredFloat)((float)Stat.CriDmg * MonsterData.statRateList[CHAR_STAT_TYPE.IncreaseCriticalDamage]);
        Stat.Asp = (ObscuredFloat)((float)Stat.Asp * MonsterData.statRateList[CHAR_STAT_TYPE.AttackSpeed]);
        Stat.Pen = (ObscuredFloat)((float)Stat.Pen * MonsterData.statRateList[CHAR_STAT_TYPE.Penetarte]);
        Stat.MoveSpeed = (ObscuredFloat)((float)Stat.MoveSpeed * MonsterData.statRateList[CHAR_STAT_TYPE.MoveSpeed]);
        Stat.CoolTimeRate = (ObscuredFloat)((float)Stat.CoolTimeRate * MonsterData.statRateList[CHAR_STAT_TYPE.CoolTimeRate]);

        // Raid mode bosses, and world boss mode bosses while world boss mode is active, take the
        // raid skill path; every other monster patches its slots.
        if((DungeonMode.RAID_MODE == dunManager.Mode && MONSTER_TYPE.BOSS == MonsterData.type)
            || (DungeonMode.WORLD_BOSS_MODE == dunManager.Mode && MONSTER_TYPE.BOSS == MonsterData.type
            && Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode()))
        {
            m_isGuildRaidBoss = true;
            SetRaidBossSkill();
        }
        else
        {
            m_isGuildRaidBoss = false;
            SetMonsterSkill();    
        }

        // Cleared tower floors scale attack, HP and defence once more after the table rates, and
        // Hp is refilled again.
        if (dunManager.Mode.Equals(DungeonMode.TOWER_MODE) && dunManager.IsCleared)
        {
            Stat.Atk = (ObscuredFloat)((float)Stat.Atk * Constant.CLEARED_TOWERMONSTER_STATRATE);
            Stat.MaxHp = (ObscuredDouble)((double)Stat.MaxHp * (double)Constant.CLEARED_TOWERMONSTER_STATRATE);
            Stat.Hp = Stat.MaxHp;
            Stat.Def = (ObscuredFloat)((float)Stat.Def * Constant.CLEARED_TOWERMONSTER_STATRATE);
        }
        
        // Read after skill setup, so it reflects the final list; a raid boss whose table row is
        // missing ends up with no skills.
        m_haveSkill = (Skill.GetSkillList().Count > 0);

        // Scale, mass and UI offset share one rate. Raid bosses are checked first, so a raid boss
        // never gets the BOSS rate.
        if (m_isGuildRaidBoss)
        {
            Transform.localScale = Vector3.one * RAIDBOSS_RATE;
            Rigidbody.mass = CharData.tableData.mass * RAIDBOSS_RATE;
            CharUI.SetLocalPositionByScale(RAIDBOSS_RATE);
        }
        else if (data.type.Equals(MONSTER_TYPE.BOSS))
        {
            Transform.localScale = Vector3.one * BOSS_RATE;
            Rigidbody.mass = CharData.tableData.mass * BOSS_RATE;
            CharUI.SetLocalPositionByScale(BOSS_RATE);
        }
        else if (data.type.Equals(MONSTER_TYPE.CRACK))
        {
            Transform.localScale = Vector3.one * CRACK_RATE;
            Rigidbody.mass = CharData.tableData.mass * CRACK_RATE;
            CharUI.SetLocalPositionByScale(CRACK_RATE);
        }

        // The reward lists are created last, so AddRewardIndex works only after Init.
        m_rewardList = new List<int>();
        m_rewardObjList = new List<DropBox>();
    }

    /// <summary>
    /// For each slot, a positive index installs a new skill and a negative one removes the slot.
    /// Zero keeps the existing skill but resets its remaining use time from the row.
    /// </summary>
    private void SetMonsterSkill()
    {
        #region Active Skill 1
        if (MonsterData.sk1Index > 0)
        {
            DungeonSkillData skillData = new DungeonSkillData();
            // A skill with no table data is skipped, which leaves the slot as it was.
            SkillData data = new SkillData(MonsterData.sk1Index, MonsterData.sk1Enchant);
            if (data.tableData != null)
            {
                // leftUseTime starts at the row's cooldown. maxCoolTime is the table cooldown
                // scaled by the buff cooldown rate; for example, 10 s with a 0.2 buff gives 12 s.
                skillData.leftUseTime = MonsterData.sk1CoolTime;
                skillData.maxCoolTime = data.tableData.coolTime * (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.CoolTimeRate));
                skillData.owner = this;
                skillData.skillData = data;

                Skill.ChangeSkill(SKILL_TYPE.Active1, skillData);
            }
        }
        else if (0 > MonsterData.sk1Index) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Active1);
        }
        else
        {
            DungeonSkillData skillData = Skill.GetSkillData(SKILL_TYPE.Active1);

            if (null != skillData)
            {
                skillData.leftUseTime = MonsterData.sk1CoolTime;
            }
        }
        #endregion

        #region Active Skill 2
        if (MonsterData.sk2Index > 0)
        {
            DungeonSkillData skillData = new DungeonSkillData();
            SkillData data = new SkillData(MonsterData.sk2Index, MonsterData.sk2Enchant);
            if (data.tableData != null)
            {
                skillData.leftUseTime = MonsterData.sk2CoolTime;
                skillData.maxCoolTime = data.tableData.coolTime * (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.CoolTimeRate));
                skillData.owner = this;
                skillData.skillData = data;

                Skill.ChangeSkill(SKILL_TYPE.Active2, skillData);
            }
        }
        else if (0 > MonsterData.sk2Index) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Active2);
        }
        else
        {
            DungeonSkillData skillData = Skill.GetSkillData(SKILL_TYPE.Active2);

            if (null != skillData)
            {
                skillData.leftUseTime = MonsterData.sk2CoolTime;
            }
        }
        #endregion

        #region Extreme Skill
        if (MonsterData.skExIndex > 0)
        {
            DungeonSkillData skillData = new DungeonSkillData();
            SkillData data = new SkillData(MonsterData.skExIndex, MonsterData.skExEnchant);
            if (data.tableData != null)
            {
                skillData.leftUseTime = MonsterData.skExCoolTime;
                skillData.maxCoolTime = data.tableData.coolTime * (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.CoolTimeRate));
                skillData.owner = this;
                skillData.skillData = data;

                Skill.ChangeSkill(SKILL_TYPE.Extreme, skillData);
            }
        }
        else if (0 > MonsterData.skExIndex) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Extreme);
        }
        else
        {
            DungeonSkillData skillData = Skill.GetSkillData(SKILL_TYPE.Extreme);

            if (null != skillData)
            {
                skillData.leftUseTime = MonsterData.skExCoolTime;
            }
        }
        #endregion

        #region Passive Skill 1
        // A new passive first clears the old one from the dungeon manager and its aurora, then
        // saves the new one. Zero leaves the passive untouched.
        if (MonsterData.skPs1Index > 0)
        {
            DungeonManager.Instance.RemovePassive(this, SKILL_TYPE.Passive1);
            Skill.RemoveAuroraSkill(SKILL_TYPE.Passive1);

            SkillData data = new SkillData(MonsterData.skPs1Index, MonsterData.skPs1Enchant);
            if (data.tableData != null)
                Skill.SavePassiveSkill(data);

        }
        else if (0 > MonsterData.skPs1Index) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Passive1);
        }
        #endregion

        #region Passive Skill 2
        if (MonsterData.skPs2Index > 0)
        {
            DungeonManager.Instance.RemovePassive(this, SKILL_TYPE.Passive2);
            Skill.RemoveAuroraSkill(SKILL_TYPE.Passive2);
            SkillData data = new SkillData(MonsterData.skPs2Index, MonsterData.skPs2Enchant);
            if (data.tableData != null)
                Skill.SavePassiveSkill(data);
        }
        else if (0 > MonsterData.skPs2Index) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Passive2);
        }
        #endregion

        #region Passive Skill awakened
        if (MonsterData.skAwakeIndex > 0)
        {
            // The awakened passive is cleared from the dungeon manager only, then replaced.
            DungeonManager.Instance.RemovePassive(this, SKILL_TYPE.Awaken);
            SkillData data = new SkillData(MonsterData.skAwakeIndex, MonsterData.skAwakeEnchant);
            if (data.tableData != null)
                Skill.SavePassiveSkill(data);
        }
        else if (0 > MonsterData.skAwakeIndex) // remove
        {
            Skill.RemoveSkill(SKILL_TYPE.Awaken);
        }
        #endregion
    }

    /// <summary>
    /// Replaces the whole skill list with the skills from the guild raid row and preloads their
    /// effects. It runs after the stats are scaled, since cooldowns read the buff cooldown rate.
    /// </summary>
    private void SetRaidBossSkill()
    {
        // clear all skill list
        Skill.ClearSkillList();

        // add raid boss skill depend on monster table
        GuildMonsterTableData raidBossData = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(MonsterData.tableIndex);
        // Without a row, the monster keeps the empty skill list left by the clear.
        if(null == raidBossData)
        {
            Debuger.LogError("Can't Find Guild Raid Boss Data!!" + MonsterData.tableIndex);
            return;
        }

        // Active
        for (int i = 0; i < raidBossData.activeSkillIndex.Length; ++i)
        {
            // The active arrays are parallel: index, level, pre-cooldown and wait time share a
            // position. AddSkill decides which slot each skill lands in.
            DungeonSkillData skillData = new DungeonSkillData();
            SkillData data = new SkillData(raidBossData.activeSkillIndex[i], raidBossData.activeSkillLevel[i]);
            if (data.tableData == null)
                continue;

            skillData.leftUseTime = raidBossData.activeSkillPreCoolTime[i];
            skillData.maxCoolTime = data.tableData.coolTime * (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.CoolTimeRate));
            skillData.owner = this;
            skillData.skillData = data;

            Skill.AddSkill(skillData);
        }

        // Passive
        for (int i = 0; i < raidBossData.passiveSkillIndex.Length; ++i)
        {
            DungeonSkillData skillData = new DungeonSkillData();
            SkillData data = new SkillData(raidBossData.passiveSkillIndex[i], raidBossData.passiveSkillLevel[i]);

            if (data.tableData == null)
                continue;

            Skill.SavePassiveSkill(data);
        }

        // Preload skill resources
        if(null != Skill.GetSkillData(SKILL_TYPE.Active1))
        {
            // Effects load only for occupied slots; the raid boss slots reuse the SKILL1–SKILL4
            // and EXSKILL states.
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL1);
        }
        if(null != Skill.GetSkillData(SKILL_TYPE.Active2))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL2);
        }
        if(null != Skill.GetSkillData(SKILL_TYPE.Extreme))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.EXSKILL);
        }

        // Preload raid boss skill
        if (null != Skill.GetSkillData(SKILL_TYPE.RaidBossActive1))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL1);
        }
        if (null != Skill.GetSkillData(SKILL_TYPE.RaidBossActive2))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL2);
        }
        if (null != Skill.GetSkillData(SKILL_TYPE.RaidBossActive3))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL3);
        }
        if (null != Skill.GetSkillData(SKILL_TYPE.RaidBossActive4))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.SKILL4);
        }
        if (null != Skill.GetSkillData(SKILL_TYPE.RaidBossExtreme))
        {
            this.Effect.LoadCharEffect(CHAR_STATE.EXSKILL);
        }
    }

    public override void UpdateBossGauge()
    {
        // Only BOSS type monsters refresh the shared boss gauge.
        if (MonsterData.type.Equals(MONSTER_TYPE.BOSS))
        {
            DungeonManager.Instance.UIManager.UpdateBossGauge();
        }
    }

    public void AddRewardIndex(int idx)
    {
        // Indexes of zero or below are ignored. Otherwise the box prefab is named from the index
        // (for example, 3 loads Others/Box3), and a DropBox is added when the prefab lacks one.
        if (idx > 0)
        {
            m_rewardList.Add(idx);

            GameObject dropObj = ResourcesLoader.InstantiateAndReAssignShader("Others/Box" + idx.ToString());

            DropBox dropBox = dropObj.GetComponent<DropBox>();

            if (null == dropBox)
                dropBox = dropObj.AddComponent<DropBox>();

            dropBox.Init(idx);

            m_rewardObjList.Add(dropBox);
        }
    }

    public float GetSkillWaitTime(SKILL_TYPE skillType)
    {
        if (m_isGuildRaidBoss)
        {
            // Raid bosses read activeSkillWaitTime by slot: RaidBossActive1–4 at positions 0–3 and
            // RaidBossExtreme at 4. Any other slot falls through to 0.
            GuildMonsterTableData raidBossData = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(MonsterData.tableIndex);

            if(skillType.Equals(SKILL_TYPE.RaidBossActive1))
            {
                return raidBossData.activeSkillWaitTime[0];
            }
            else if (skillType.Equals(SKILL_TYPE.RaidBossActive2))
            {
                return raidBossData.activeSkillWaitTime[1];
            }
            else if (skillType.Equals(SKILL_TYPE.RaidBossActive3))
            {
                return raidBossData.activeSkillWaitTime[2];
            }
            else if (skillType.Equals(SKILL_TYPE.RaidBossActive4))
            {
                return raidBossData.activeSkillWaitTime[3];
            }
            else if (skillType.Equals(SKILL_TYPE.RaidBossExtreme))
            {
                return raidBossData.activeSkillWaitTime[4];
            }
        }
        else
        {
            // Other monsters map Extreme and Active2 to their own columns and every remaining slot
            // to the first skill's wait time.
            if (skillType.Equals(SKILL_TYPE.Extreme))
            {
                return MonsterData.skExWaitTime;
            }
            else if (skillType.Equals(SKILL_TYPE.Active2))
            {
                return MonsterData.sk2WatiTime;
            }
            else
            {
                return MonsterData.sk1WatiTime;
            }
        }

        return 0.0f;
    }

    public List<DropBox> GetRewardObjectList()
    {
        return m_rewardObjList;
    }

}
