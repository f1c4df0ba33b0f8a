using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class CharacterSkill : MonoBehaviour
{
    /// <summary>
    /// Seconds of character-scaled time between aurora passive triggers.
    /// </summary>
    private const float AURORASKILL_UPDATE_TIME = 5f;

    private CharacterBase m_charBase;

    private List<DungeonSkillData> m_skillList;
    private DungeonSkillData m_currentSkill;

    private bool m_haveExtremeSkill;
    private SkillCameraAnimation m_skillCamAnimation;

    private List<CharacterBase> m_mainOptionTargetList;

    private List<PassiveSkillData> m_arousedOptionList;

    private PassiveSkillData m_auroraSkillPassive;
    private float m_auroraOverTime;

    /// <summary>
    /// Each queued revive or immortal option is consumed at most once.
    /// </summary>
    private Queue<PassiveSkillData> m_ownReviveOptionList;
    private Queue<PassiveSkillData> m_teamReviveOptionList;

    private Queue<PassiveSkillData> m_ownImmortalOptionList;
    private Queue<PassiveSkillData> m_teamImmortalOptionList;

    private CircularScopeMeshRenderer m_circleScope;
    private RectScopeMeshRenderer m_rectScope;

    // Use this for initialization
    public void Init(CharacterBase cb)
    {
        m_charBase = cb;
        m_haveExtremeSkill = false;

        // LoadSkillData must run first, because it allocates the lists and queues that later steps
        // fill.
        LoadSkillData();
        LoadSubItemSkillData();
    }

    private void LoadSkillData()
    {
        m_skillList = new List<DungeonSkillData>();
        m_arousedOptionList = new List<PassiveSkillData>();
        m_ownReviveOptionList = new Queue<PassiveSkillData>();
        m_teamReviveOptionList = new Queue<PassiveSkillData>();
        m_ownImmortalOptionList = new Queue<PassiveSkillData>();
        m_teamImmortalOptionList = new Queue<PassiveSkillData>();
        m_auroraSkillPassive = null;
        m_auroraOverTime = 0f;

        // With no skillDic, the collections stay allocated but empty, never null.
        if (m_charBase.CharData.skillDic == null)
            return;

        Dictionary<NobDefine.SKILL_TYPE, SkillData>.Enumerator it = m_charBase.CharData.skillDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value == null)
                continue;

            NobTableData.SkillTableData tableData = it.Current.Value.tableData;
            if (tableData == null)
                continue;

            if (tableData.type.Equals(NobDefine.SKILL_TYPE.Active1)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.Active2)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive1)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive2)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive3)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive4)
                ) //적 포함 모든 캐릭터 스킬 로드
            {
                if (tableData.mainOption == null)
                {
                    Debug.LogError(m_charBase.CharData.tableIndex + " not found skill mainoption : " + tableData.tableIndex);
                }

                DungeonSkillData skillData = new DungeonSkillData();
                skillData.skillData = it.Current.Value;
                skillData.owner = m_charBase;
                skillData.maxCoolTime = tableData.coolTime;
                // A leftUseTime of 0 means every loaded skill is ready at battle start.
                skillData.leftUseTime = 0f;
                m_skillList.Add(skillData);

                if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
                {
                    // Monsters keep their Extreme in the list, but only players and tutorial
                    // characters set the flag and load the camera animation.
                    if (!m_charBase.IsMonster || m_charBase.IsTutorialCharacter)
                    {
                        m_haveExtremeSkill = true;
                        LoadExtreamSkillCameraAnimation();
                    }
                }

                // Circle and rect scope renderers are created once and shared by every skill of
                // that shape.
                NobDefine.SKILL_SCOPE_TYPE scopeType = tableData.mainOption.scopeType;
                if (scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE) || scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL))
                {
                    if (null == m_circleScope)
                    {
                        GameObject scope = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CircleScope");
                        m_circleScope = scope.GetComponent<CircularScopeMeshRenderer>();
                        m_circleScope.Init(m_charBase.Transform);
                    }
                }
                else if (scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) || scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT))
                {
                    if (null == m_rectScope)
                    {
                        GameObject scope = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/RectScope");
                        m_rectScope = scope.GetComponent<RectScopeMeshRenderer>();
                        m_rectScope.Init(m_charBase.Transform);
                    }
                }
            }
            else if (tableData.type.Equals(NobDefine.SKILL_TYPE.Passive1)
                || tableData.type.Equals(NobDefine.SKILL_TYPE.Passive2))
            {
                SavePassiveSkill(it.Current.Value);
            }
            else if (tableData.type.Equals(NobDefine.SKILL_TYPE.Awaken))
            {
                //각성일경우 enchant_lv을 참조하여 해당레벨에 맞는 효과값을 적용
                bool isPvp = DungeonManager.Instance.IsPvP();

                // An awaken passive applies only when the character's wakenType matches the
                // current mode. Other wakenType values never apply.
                if (m_charBase.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken) && isPvp)
                {
                    SavePassiveSkill(it.Current.Value);
                }
                else if (m_charBase.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken) && !isPvp)
                {
                    SavePassiveSkill(it.Current.Value);
                }
            }
            else if(tableData.type.Equals(NobDefine.SKILL_TYPE.Leader))
            {
                if (!m_charBase.IsMonster)
                {
                    int leaderCharDBIndex = 0;
                    // Raid and active world boss modes read their fixed decks. Every other mode
                    // reads the current deck of the character's side.
                    if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.RAID_MODE))
                    {
                        leaderCharDBIndex = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).DeckLeader;
                    }
					else if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.WORLD_BOSS_MODE) &&
						Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())
					{
						leaderCharDBIndex = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS).DeckLeader;
					}
					else
					{
						DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
						if (m_charBase.TeamType.Equals(TEAM_TYPE.ENEMY))
						{
							deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();
						}
						leaderCharDBIndex = deckInfo.DeckLeader;
					}

					// Only the deck leader gets Leader skill options.
					if (m_charBase.CharData.dbIndex.Equals(leaderCharDBIndex))
                    {
                        SavePassiveSkill(it.Current.Value);
                    }
                }
            }
        }
    }

    public void SavePassiveSkill(SkillData skillData)
    {
        if (skillData == null)
            return;

        NobTableData.SkillTableData tableData = skillData.tableData;
        if (tableData == null)
            return;

        bool isPvp = DungeonManager.Instance.IsPvP();

        for (int idx = 0; idx < tableData.options.Length; idx++)
        {
            NobTableData.SkillOptionTableData optionData = tableData.options[idx];
            if (optionData == null)
                continue;

            // Stat options are skipped here. Only condition options become passives.
            if (!optionData.statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
                continue;

            if (optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
                continue;

            // This relies on enum order: every condition from Pvp_DamageDown through
            // Pvp_ReceiveHealDown, plus Pvp_IncreaseDodge, is PvP-only and is dropped outside PvP.
            // The Pve_ block below is the mirror rule.
            if ((optionData.conditionType >= NobDefine.CHAR_CONDITION_TYPE.Pvp_DamageDown && optionData.conditionType <= NobDefine.CHAR_CONDITION_TYPE.Pvp_ReceiveHealDown) 
                || optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Pvp_IncreaseDodge))
            {
                if (!isPvp)
                    continue;
            }

            if ((optionData.conditionType >= NobDefine.CHAR_CONDITION_TYPE.Pve_DamageDown && optionData.conditionType <= NobDefine.CHAR_CONDITION_TYPE.Pve_ReceiveHealDown) 
                || optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Pve_IncreaseDodge))
            {
                if (isPvp)
                    continue;
            }

            PassiveSkillData passiveData = new PassiveSkillData();
            passiveData.enchant = skillData.enchant;
            passiveData.option = optionData;
            passiveData.owner = m_charBase;
            passiveData.type = skillData.tableData.type;

            // Index 2 of a Passive2 skill is the aurora option. It is kept here and fired every
            // AURORASKILL_UPDATE_TIME seconds instead of being registered with DungeonManager.
            // There is one slot, so a later Passive2 overwrites an earlier one.
            if (skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Passive2) && idx.Equals(2))
            {
                m_auroraSkillPassive = passiveData;
            }
            else
            {
                DungeonManager.Instance.AddConditionPassive(passiveData);
            }
        }
    }

    private void LoadSubItemSkillData()
    {
        for (int idx = 0; idx < m_charBase.CharData.SubitemDataList.Count; idx++)
        {
            int tableIndex = m_charBase.CharData.SubitemDataList[idx].tableIndex;

            NobTableData.SubItemTableData subItemData = Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic[tableIndex];
            if (subItemData == null)
                continue;

            for (int j = 0; j < subItemData.BaseSkillOptionList.Count; j++)
            {
                PassiveSkillData passiveData = new PassiveSkillData();
                passiveData.enchant = m_charBase.CharData.SubitemDataList[idx].enchant_lv;
                passiveData.option = subItemData.BaseSkillOptionList[j];
                passiveData.owner = m_charBase;
                passiveData.type = NobDefine.SKILL_TYPE.SubItemSkill;
                DungeonManager.Instance.AddConditionPassive(passiveData);
            }

            // Unique options apply when the target index is this character's table index, or when
            // the group index is 0 and the target index equals the wakenType as an int.
            if (subItemData.UniqueTargetCharTableIndex.Equals(m_charBase.CharData.tableIndex))
            {
                for (int j = 0; j < subItemData.UniqueSkillOptionList.Count; j++)
                {
                    PassiveSkillData passiveData = new PassiveSkillData();
                    passiveData.enchant = m_charBase.CharData.SubitemDataList[idx].enchant_lv;
                    passiveData.option = subItemData.UniqueSkillOptionList[j];
                    passiveData.owner = m_charBase;
                    passiveData.type = NobDefine.SKILL_TYPE.SubItemSkill;
                    DungeonManager.Instance.AddConditionPassive(passiveData);
                }
            }
            else if (subItemData.UniqueTargetCharGroupIdx == 0 && subItemData.UniqueTargetCharTableIndex.Equals((int)m_charBase.CharData.tableData.wakenType))
            {
                for (int j = 0; j < subItemData.UniqueSkillOptionList.Count; j++)
                {
                    PassiveSkillData passiveData = new PassiveSkillData();
                    passiveData.enchant = m_charBase.CharData.SubitemDataList[idx].enchant_lv;
                    passiveData.option = subItemData.UniqueSkillOptionList[j];
                    passiveData.owner = m_charBase;
                    passiveData.type = NobDefine.SKILL_TYPE.SubItemSkill;
                    DungeonManager.Instance.AddConditionPassive(passiveData);
                }
            }
        }
    }

    public void SetConditionPassive(PassiveSkillData data)
    {
        // Revive and immortal conditions are checked before the duration type. They are queued
        // even when their duration is BUFF_INFINITE.
        if (data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnRevive))
        {
            m_ownReviveOptionList.Enqueue(data);
        }
        else if (data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamRevive))
        {
            m_teamReviveOptionList.Enqueue(data);
        }
        else if (data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal))
        {
            m_ownImmortalOptionList.Enqueue(data);
        }
        else if (data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal))
        {
            m_teamImmortalOptionList.Enqueue(data);
        }
        else if (data.option.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
        {
            DamageInfo damageInfo = new DamageInfo();
            float value = data.option.GetReferenceValue(data.enchant);
            float duringTime = data.option.GetDurationTime(data.enchant);
            float probability = data.option.GetProbability(data.enchant);
            m_charBase.Buffed(m_charBase.Position, data.option.conditionType, data.option.durationType, duringTime, m_charBase.Transform.gameObject, value, damageInfo, probability);
        }
        else
        {
            m_arousedOptionList.Add(data);
        }
    }

    public List<PassiveSkillData> GetArousedOptionList()
    {
        return m_arousedOptionList;
    }

    private void LoadExtreamSkillCameraAnimation()
    {
        // In raid and active world boss modes, only monsters load the camera animation. Chaos and
        // PvP never load it.
        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.RAID_MODE)
			|| (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.WORLD_BOSS_MODE) &&
			Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode()))
        {
            if (!m_charBase.IsMonster)
                return;
        }

        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.CHAOS_MODE))
        {
            //타이틀전 : 캠 애니 X
            return;
        }

        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.PVP_MODE))
        {
            //아레나 : 캠 애니 X
            return;
        }

        if (null == m_skillCamAnimation)
        {
            GameObject effectFile = ResourcesLoader.Load("CameraAnimation/" + m_charBase.CharData.tableData.basePath) as GameObject;
            // If the prefab is missing, the animation stays null even though m_haveExtremeSkill is
            // true.
            if (null != effectFile)
            {
                GameObject CameraAnimation = Instantiate<GameObject>(effectFile);
                m_skillCamAnimation = CameraAnimation.GetComponent<SkillCameraAnimation>();
                m_skillCamAnimation.Init(m_charBase.Transform);
            }
        }
    }

    public SkillCameraAnimation GetExtreamSkillCameraAnimation()
    {
        return m_skillCamAnimation;
    }

    public void DestroyExSkillCamera()
    {
        if (null != m_skillCamAnimation)
            Destroy(m_skillCamAnimation.gameObject);
    }

    public List<DungeonSkillData> GetSkillList()
    {
        return m_skillList;
    }

    public void ChangeSkill(NobDefine.SKILL_TYPE type, DungeonSkillData data)
    {
        RemoveSkill(type);
        AddSkill(data);
    }

    public void AddSkill(DungeonSkillData data)
    {
        m_skillList.Add(data);

        NobDefine.SKILL_SCOPE_TYPE scopeType = data.skillData.tableData.mainOption.scopeType;
        if (scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE) || scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL))
        {
            if (null == m_circleScope)
            {
                GameObject scope = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CircleScope");
                m_circleScope = scope.GetComponent<CircularScopeMeshRenderer>();
                m_circleScope.Init(m_charBase.Transform);
            }
        }
        else if (scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) || scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT))
        {
            if (null == m_rectScope)
            {
                GameObject scope = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/RectScope");
                m_rectScope = scope.GetComponent<RectScopeMeshRenderer>();
                m_rectScope.Init(m_charBase.Transform);
            }
        }
    }

    public void RemoveSkill(NobDefine.SKILL_TYPE type)
    {
        // The index advances only when nothing is removed, so consecutive matching entries are all
        // removed.
        for (int i = 0; i < m_skillList.Count; )
        {
            if (m_skillList[i].skillData.tableData.type.Equals(type))
                m_skillList.RemoveAt(i);
            else
                ++i;
        }
    }

    public void RemoveAuroraSkill(NobDefine.SKILL_TYPE type)
    {
        if (m_auroraSkillPassive != null && m_auroraSkillPassive.type.Equals(type))
        {
            m_auroraSkillPassive = null;
        }
    }

    public DungeonSkillData GetSkillData(NobDefine.SKILL_TYPE type)
    {
        for (int i = 0; i < m_skillList.Count; ++i)
        {
            if (m_skillList[i].Type.Equals(type))
                return m_skillList[i];
        }

        return null;
    }

    public DungeonSkillData GetCurSkillData()
    {
        return m_currentSkill;
    }

	public void GetLeastLeftSkillTime(ref float leftTime, ref NobDefine.SKILL_TYPE skillType)
	{
		// 100 acts as a ceiling. With an empty list, or every time at or above 100, leftTime stays
		// 100 and skillType is left untouched. Ties keep the earlier entry.
		leftTime = 100f;
		for (int i = 0; i < m_skillList.Count; ++i)
		{
			if (m_skillList[i] != null && leftTime > m_skillList[i].leftUseTime)
			{
				leftTime = m_skillList[i].leftUseTime;
				skillType = m_skillList[i].Type;
			}
		}
	}

	public void UseSkill(DungeonSkillData skillData)
    {
        m_currentSkill = skillData;
        // Cooldown is the table coolTime scaled by the CoolTimeRate buff. For example, 10 s with a
        // rate of -0.2 gives 8 s.
        m_currentSkill.SetCoolTime(m_currentSkill.skillData.tableData.coolTime * (1f + m_charBase.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.CoolTimeRate)));
        // Targeting must come before LookAt and GetTargetList, because both read skillBasePos.
        // m_currentSkill must already be set, because scoped target lists read its skillBasePos.
        SetSkillTarget(m_currentSkill);

        m_charBase.Transform.LookAt(skillData.skillBasePos);

        m_mainOptionTargetList = GetTargetList(skillData.skillData.tableData.mainOption);
        if (skillData.skillData.tableData.mainOption.isScope == true)
            ShowScope(skillData);

        if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
            m_charBase.Stat.ResetSp();
    }

    public void SetSkillTarget(DungeonSkillData skillData)
    {
        CharacterBase target = m_charBase.TargetChar;
        NobDefine.SKILL_TARGET_TYPE targetType = skillData.skillData.tableData.mainOption.targetType;

        TEAM_TYPE mine = m_charBase.TeamType;
        TEAM_TYPE enemy = mine.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;

        if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.PLAYER_SINGLE))
        {
            target = m_charBase;
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_LOWESTHP))
        {
            target = DungeonManager.Instance.GetLowestHPChar(mine);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_RANDOM))
        {
            target = DungeonManager.Instance.GetRandomChar(mine);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_SINGLE))
        {
            target = m_charBase.TargetChar;
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_LOWESTHP))
        {
            target = DungeonManager.Instance.GetLowestHPChar(enemy);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_RANDOM))
        {
            target = DungeonManager.Instance.GetRandomChar(enemy);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_ALL))
        {
            target = m_charBase.TargetChar;
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL))
        {
            target = m_charBase;
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.OFFENSE, mine);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.DEFENSE, mine);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.SUPPORT, mine);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_OFFENSE))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.OFFENSE, enemy);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_DEFENCE))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.DEFENSE, enemy);
        }
        else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_SUPPORT))
        {
            target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.SUPPORT, enemy);
        }

        // If the chosen target is missing or dead, the current TargetChar is kept. Otherwise the
        // chosen target becomes the new TargetChar. Target types not listed above also keep
        // TargetChar.
        if (null == target || target.IsDead(true))
        {
            target = m_charBase.TargetChar;
        }
        else
        {
            m_charBase.TargetChar = target;
        }

        skillData.skillBasePos = target.Position;
    }

    public List<CharacterBase> GetMainOptionTargetList()
    {
        return m_mainOptionTargetList;
    }

    public void ShowScope(DungeonSkillData skillData)
    {
        NobTableData.SkillTableData tableData = skillData.skillData.tableData;
        // Own-team scopes are drawn green and enemy scopes red, both at 0.3 alpha.
        Color color = m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM) ? new Color(0f, 1f, 0f, 0.3f) : new Color(1f, 0f, 0f, 0.3f);

        // Monsters never show a scope for own-team options.
        if (m_charBase.IsMonster)
        {
            if (skillData.skillData.tableData.mainOption.IsMyTeamOption())
                return;
        }

        NobTableData.SkillOptionTableData mainOption = tableData.mainOption;
        if (mainOption.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE))
        {
            m_circleScope.Show(skillData.skillBasePos, 0f, mainOption.scopeParam1, 360f, color);
        }
        else if (mainOption.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL))
        {
            m_circleScope.Show(m_charBase.Position, m_charBase.Transform.rotation.eulerAngles.y, mainOption.scopeParam1, mainOption.scopeParam2, color);
        }
        else if (mainOption.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR))
        {
            m_rectScope.Show(m_charBase.Position, m_charBase.Transform.forward, mainOption.scopeParam1, mainOption.scopeParam2, color);
        }
        else if (mainOption.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT))
        {
            Vector3 forward = m_charBase.Transform.forward;
            Vector3 pos = skillData.skillBasePos - forward * mainOption.scopeParam2 * 0.5f;
            m_rectScope.Show(pos, forward, mainOption.scopeParam1, mainOption.scopeParam2, color);
        }
    }

    public void HideScopeWithDelay(float delay)
    {
        // HideScope is called by name, so renaming it breaks this call without a compile error.
        Invoke("HideScope", delay);
    }

    public void HideScope()
    {
        if (null != m_circleScope)
            m_circleScope.Hide();
        if (null != m_rectScope)
            m_rectScope.Hide();
    }

    public void ResetAllSkill()
    {
        DungeonSkillManager manager = DungeonManager.Instance.GetSkillManager(m_charBase.TeamType);
        if (null != manager)
        {
            for (int i = 0; i < m_skillList.Count; ++i)
            {
                manager.RemoveReservationSkill(m_skillList[i]);
            }
        }
    }

    public void ResetExtremeSkill()
    {
        DungeonSkillManager manager = DungeonManager.Instance.GetSkillManager(m_charBase.TeamType);
        if (null != manager)
        {
            for (int i = 0; i < m_skillList.Count; ++i)
            {
                if (m_skillList[i].Type == NobDefine.SKILL_TYPE.Extreme)
                {
                    manager.RemoveReservationSkill(m_skillList[i]);
                    // Only the first Extreme found is cancelled.
                    return;
                }
            }
        }
    }

    public void ClearSkillList()
    {
        m_skillList.Clear();
    }

    public void UpdateCoroutine(float deltaTime)
    {
        UpdateSkillCoolTime(deltaTime);

        UpdateAuroraSkillPassive(deltaTime);
    }

    public void UpdateSkillCoolTime(float deltaTime)
    {
        if (null == m_skillList)
            return;

        if (m_charBase.IsDead(true))
            return;

        // Cooldowns freeze while the character is dead or in any skill state.
        if (m_charBase.State.Equals(CHAR_STATE.SKILLWAIT) ||
                m_charBase.State.Equals(CHAR_STATE.SKILL1) || 
                m_charBase.State.Equals(CHAR_STATE.SKILL2) || 
                m_charBase.State.Equals(CHAR_STATE.SKILL3) || 
                m_charBase.State.Equals(CHAR_STATE.SKILL4) || 
                m_charBase.State.Equals(CHAR_STATE.EXSKILL))
            return;

        for (int i = 0; i < m_skillList.Count; i++)
        {
            if (m_skillList[i].leftUseTime > 0f)
            {
                // DungeonSkillData is a reference type, since GetSkillData returns null, so this
                // alias updates the list entry itself.
                DungeonSkillData skillData = m_skillList[i];
                skillData.leftUseTime -= deltaTime;
                if (m_skillList[i].leftUseTime < 0f)
                    m_skillList[i].leftUseTime = 0f;
            }

            // Monsters on auto use the first usable skill in list order, so list order sets
            // priority. The break allows at most one skill per tick.
            if (m_charBase.IsMonster && m_isAutoSkill)
            {
                if (IsUsableSkill(m_skillList[i], true, true, true))
                {
                    StartCoroutine(m_charBase.UseSkill(m_skillList[i], false));
                    break;
                }
            }
        }
    }

    private void UpdateAuroraSkillPassive(float deltaTime)
    {
        // Time scaled by TimeScale keeps accumulating even without an aurora passive. The timer is
        // reset to 0, so any overshoot past 5 s is dropped.
        m_auroraOverTime += deltaTime * m_charBase.TimeScale;
        if (m_auroraSkillPassive != null && m_auroraOverTime >= AURORASKILL_UPDATE_TIME)
        {
            ProcessPassive(m_auroraSkillPassive);
            m_auroraOverTime = 0f;
        }
    }

	bool m_isAutoSkill = true;
	public void SetAutoSkill(bool b)
	{
		m_isAutoSkill = b;
	}

    public void IncreaseCoolTime(float rate)
    {
        for (int i = 0; i < m_skillList.Count; i++)
        {
            // maxCoolTime is reset to the table value, which discards any earlier change to it.
            m_skillList[i].maxCoolTime = m_skillList[i].skillData.tableData.coolTime;
            DungeonSkillData	td = m_skillList[i];
            // The increase is a fraction of the unbuffed table cooldown: coolTime 10 with rate 0.3
            // adds 3 s. There is no upper clamp, so the remaining time can exceed maxCoolTime.
            td.leftUseTime += m_skillList[i].maxCoolTime * rate;
        }
    }

    public void DecreaseCoolTime(float rate)
    {
        for (int i = 0; i < m_skillList.Count; i++)
        {
            m_skillList[i].maxCoolTime = m_skillList[i].skillData.tableData.coolTime;
            DungeonSkillData	td = m_skillList[i];
            td.leftUseTime -= m_skillList[i].maxCoolTime * rate;

            // The decrease clamps at zero, so a skill never holds negative remaining time.
            if (m_skillList[i].leftUseTime < 0f)
                m_skillList[i].leftUseTime = 0f;
        }
    }

    public bool IsUsableSkill(DungeonSkillData skillData, bool checkCool, bool checkOtherSkill, bool checkTarget)
    {
        if (null == skillData)
            return false;

        if (m_charBase.IsMonster)
        {
            if (checkCool && 0f < skillData.leftUseTime)
                return false;
        }
        else
        {
            // For players, Extreme is gated only by full SP, and checkCool is ignored. Monsters
            // gate Extreme on cooldown like any other skill.
            if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme) && m_charBase.Stat.Sp < m_charBase.Stat.MaxSp)
                return false;
            else if (!skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme)
                && checkCool && 0f < skillData.leftUseTime)
                return false;
        }

        if (DungeonManager.Instance.IsGameEndState())
            return false;

        if (skillData.owner.State.Equals(CHAR_STATE.STUN) || skillData.owner.State.Equals(CHAR_STATE.KNOCKDOWN))
            return false;

        if (m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Silent)
            || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Confusion)
            || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Paralysis)
            || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Sleep)
            || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Freeze)
            || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Fear))
            return false;

        if (checkOtherSkill && DungeonManager.Instance.IsSkillEvent())
            return false;

        if (checkTarget && !CheckSkillTarget(skillData))
            return false;

        return true;
    }

    private bool CheckSkillTarget(DungeonSkillData skillData)
    {
        if (null != m_charBase.TargetChar && !m_charBase.TargetChar.IsDead(true)
            && m_charBase.TargetChar.Transform.gameObject.activeSelf)
        {
            // A skillRange of zero or less means melee, so the skill waits until movement reports
            // arrival.
            if (skillData.skillData.tableData.skillRange <= 0f)
            {
                return m_charBase.Movement.IsArrived(NobDefine.Constant.CHAR_ATTACK_DISTANCE_GAP);
            }
            else
            {
                // Range is measured edge to edge. For example, centres 5 apart with radii of 0.5
                // each give 4 minus the gap, and that result is compared with skillRange.
                float distance = Vector3.Distance(m_charBase.Position, m_charBase.TargetChar.Position) - m_charBase.Radius - m_charBase.TargetChar.Radius - NobDefine.Constant.CHAR_ATTACK_DISTANCE_GAP;
                return distance <= skillData.skillData.tableData.skillRange;
            }
        }

        return false;
    }

    public void ProcessSkill(DungeonSkillData skillData, float damageRate, int curAttackCount)
    {
        m_currentSkill = skillData;
        // The skill's last damage timing becomes the last hit count.
        ProcessSkill(damageRate, curAttackCount, skillData.GetLastDamageTiming());
    }

    public bool HaveExtremeSkill()
    {
        return m_haveExtremeSkill;
    }

    public List<CharacterBase> GetTargetList(NobTableData.SkillOptionTableData option)
    {
        List<CharacterBase> list = new List<CharacterBase>();

        TEAM_TYPE senderTeam = m_charBase.TeamType;
        TEAM_TYPE enemyTeam = senderTeam.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
        bool isPvp = DungeonManager.Instance.IsPvP();

        TEAM_TYPE teamType = GetSkillTargetTeam(option, senderTeam, enemyTeam);

        // Scoped lists skip dead characters. Non-scoped ALL and PVP lists include everyone on the
        // team, so callers must filter dead entries themselves.
        if (option.isScope)
        {
            List<CharacterBase> charList = DungeonManager.Instance.GetTeamCharList(teamType);
            for (int i = 0; i < charList.Count; i++)
            {
                if (charList[i].IsDead(true))
                    continue;

                // LINEAR areas are anchored at the caster. All other scopes are anchored at
                // m_currentSkill.skillBasePos, so a skill must be current when a scoped option is
                // resolved.
                Vector3 pos = option.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) ?
                    m_charBase.Position : m_currentSkill.skillBasePos;
                if (IsInArea(option.scopeType, pos, m_charBase.Transform.forward, charList[i].Position, option.scopeParam1, option.scopeParam2))
                {
                    list.Add(charList[i]);
                }
            }
        }
        else
        {
            NobDefine.SKILL_TARGET_TYPE targetType = option.targetType;
            if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.PLAYER_SINGLE))
            {
                list.Add(m_charBase);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL))
            {
                list.AddRange(DungeonManager.Instance.GetTeamCharList(senderTeam));
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_LOWESTHP))
            {
                CharacterBase target = DungeonManager.Instance.GetLowestHPChar(senderTeam);
                if (null != target && !target.IsDead(true))
                    list.Add(target);
                else
                    list.Add(m_charBase);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_RANDOM))
            {
                CharacterBase target = DungeonManager.Instance.GetRandomChar(senderTeam);
                if (null != target && !target.IsDead(true))
                    list.Add(target);
                else
                    list.Add(m_charBase);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.OFFENSE, senderTeam);
                // When a role lookup finds no one, the fallback is TargetChar, even for own-team
                // options. TargetChar may be null, which callers skip.
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.DEFENSE, senderTeam);
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.SUPPORT, senderTeam);
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_PVP) && isPvp)
            {
                list.AddRange(DungeonManager.Instance.GetTeamCharList(senderTeam));
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_SINGLE))
            {
                list.Add(m_charBase.TargetChar);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_ALL))
            {
                list.AddRange(DungeonManager.Instance.GetTeamCharList(enemyTeam));
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_LOWESTHP))
            {
                CharacterBase target = DungeonManager.Instance.GetLowestHPChar(enemyTeam);
                if (null != target && !target.IsDead(true))
                    list.Add(target);
                else
                    list.Add(m_charBase.TargetChar);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_RANDOM))
            {
                CharacterBase target = DungeonManager.Instance.GetRandomChar(enemyTeam);
                if (null != target && !target.IsDead(true))
                    list.Add(target);
                else
                    list.Add(m_charBase.TargetChar);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_OFFENSE))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.OFFENSE, enemyTeam);
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_DEFENCE))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.DEFENSE, enemyTeam);
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_SUPPORT))
            {
                CharacterBase target = DungeonManager.Instance.GetCharByCharType(NobDefine.CHAR_TYPE.SUPPORT, enemyTeam);
                if (null == target)
                    list.Add(m_charBase.TargetChar);
                else
                    list.Add(target);
            }
            else if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_PVP) && isPvp)
            {
                list.AddRange(DungeonManager.Instance.GetTeamCharList(enemyTeam));
            }
        }

        return list;
    }

    private bool IsInArea(NobDefine.SKILL_SCOPE_TYPE type, Vector3 basePos, Vector3 forward, Vector3 targetPos, float param1, float param2)
    {
        if (type.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE))
        {
            // CIRCLE uses the full 3D distance, so height differences count against the radius.
            float distance = Vector3.Distance(basePos, targetPos);
            return distance <= param1;
        }
        else if (type.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL))
        {
            // RADIAL ignores basePos and measures from the caster. param2 is the full cone angle,
            // so param2 = 90 allows 45° either side of forward.
            float distance = Vector3.Distance(m_charBase.Position, targetPos);
            if (param1 < distance)
                return false;

            float angle = Vector3.Angle(forward, (targetPos - m_charBase.Position).normalized);
            return angle <= param2 * 0.5f;
        }
        else if (type.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) || type.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT))
        {
            // The LINEAR and RECT tests work on the XZ plane. The area's centre line runs param2
            // along forward. The target is inside when a half-width (param1 / 2) sideways segment
            // from it, in either direction, crosses that line. For example, with width 4 the
            // target must be within 2 units of the line.
            Vector3 cross = Vector3.Cross(forward, new Vector3(0f, 1f, 0f)).normalized;
            // RECT is centred on basePos, so the line starts half its length behind it. This must
            // match the start point drawn in ShowScope.
            Vector3 p0 = type.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) ? basePos : basePos - forward * param2 * 0.5f;
            Vector3 p1 = p0 + forward * param2;
            Vector3 p2 = targetPos;
            Vector3 p3 = p2 + cross * param1 * 0.5f;
            if (Util.IsIntersect(new Vector2(p0.x, p0.z), new Vector2(p1.x, p1.z), new Vector2(p2.x, p2.z), new Vector2(p3.x, p3.z)))
            {
                return true;
            }

            p3 = p2 + -cross * param1 * 0.5f;
            if (Util.IsIntersect(new Vector2(p0.x, p0.z), new Vector2(p1.x, p1.z), new Vector2(p2.x, p2.z), new Vector2(p3.x, p3.z)))
            {
                return true;
            }

            return false;
        }

        return false;
    }

    private TEAM_TYPE GetSkillTargetTeam(NobTableData.SkillOptionTableData optionData, TEAM_TYPE senderTeam, TEAM_TYPE enemyTeam)
    {
        if (!optionData.statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
        {
            //Hp, Sp는 기본 자신
            if (optionData.statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate))
                return optionData.isDecrease ? senderTeam : enemyTeam;

            return optionData.isDecrease ? enemyTeam : senderTeam;
        }
        else if (!optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
        {
            // This relies on enum order: every condition at or below BuffMax is a buff and goes to
            // the sender's team, and anything above goes to the enemy. Adding a condition on the
            // wrong side of BuffMax flips its target team.
            if (optionData.conditionType <= NobDefine.CHAR_CONDITION_TYPE.BuffMax)
            {
                return senderTeam;
            }

            return enemyTeam;
        }

        return enemyTeam;
    }

    public void ProcessSkill(float damageRate, int curAttackCount, int lastAttackCount)
    {
        if (DungeonManager.Instance.IsGameEndState())
            return;

        if (m_currentSkill == null)
            return;

        NobTableData.SkillTableData skillTableData = m_currentSkill.skillData.tableData;
        NobDefine.SKILL_TYPE skillType = m_currentSkill.skillData.tableData.type;

        // Types not listed below fall back to SKILL1.
        CHAR_STATE charState = CHAR_STATE.SKILL1;
        if (skillType.Equals(NobDefine.SKILL_TYPE.Active1)
            || skillType.Equals(NobDefine.SKILL_TYPE.RaidBossActive1)
            )
        {
            charState = CHAR_STATE.SKILL1;
        }
        else if (skillType.Equals(NobDefine.SKILL_TYPE.Active2)
            || skillType.Equals(NobDefine.SKILL_TYPE.RaidBossActive2)
        )
        {
            charState = CHAR_STATE.SKILL2;
        }
        else if (skillType.Equals(NobDefine.SKILL_TYPE.RaidBossActive3))
        {
            charState = CHAR_STATE.SKILL3;
        }
        else if (skillType.Equals(NobDefine.SKILL_TYPE.RaidBossActive4))
        {
            charState = CHAR_STATE.SKILL4;
        }
        else if (skillType.Equals(NobDefine.SKILL_TYPE.Extreme)
            || skillType.Equals(NobDefine.SKILL_TYPE.RaidBossExtreme)
        )
        {
            charState = CHAR_STATE.EXSKILL;
        }

        for (int optionIdx = 0; optionIdx < skillTableData.options.Length; optionIdx++)
		{
			NobTableData.SkillOptionTableData optionData = skillTableData.options[optionIdx];
			if (optionData == null)
				continue;

            // Tutorial characters never apply Silent.
            if (m_charBase.IsTutorialCharacter && optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Silent))
                continue;

            float increateValue = 0f;
            float increaseTime = 0f;
            float increaseProb = 0f;
            NobTableData.SkillOptionTableData addOptionData = null;

            if (!m_charBase.IsMonster)
            {
                // The bubble bonus applies only to player characters, and only to the option that
                // is the skill's bubbleOption. That option must either be on the last hit or carry
                // no condition, and the bonus needs successUseBubble.
                if ((curAttackCount.Equals(lastAttackCount) ||
                    optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None)) &&
                    optionData.Equals(skillTableData.bubbleOption))
                {
                    bool usedBubble = m_currentSkill.successUseBubble;
                    if (usedBubble)
                    {
                        //적용효과 Type
                        if (skillTableData.applyType.Equals(NobDefine.SKILL_APPLY_TYPE.ApplyTime))
                        {
                            increaseTime = skillTableData.applyValue;
                        }
                        else if (skillTableData.applyType.Equals(NobDefine.SKILL_APPLY_TYPE.ApplyValue))
                        {
                            increateValue = skillTableData.applyValue;
                        }
                        else if (skillTableData.applyType.Equals(NobDefine.SKILL_APPLY_TYPE.ApplyProb))
                        {
                            increaseProb = skillTableData.applyValue;
                        }
                        else if (skillTableData.applyType.Equals(NobDefine.SKILL_APPLY_TYPE.AddOption))
                        {
                            // For AddOption, applyValue holds an option table index, rounded to
                            // the nearest int.
                            int optionIndex = Mathf.RoundToInt(skillTableData.applyValue);
                            addOptionData = Singleton<WorldData>.Instance.m_tableLoader.GetSkillOptionTableData(optionIndex);
                        }
                    }
                }
            }

            List<CharacterBase> targetList = GetTargetList(optionData);
            for (int i = 0; i < targetList.Count; ++i)
            {
                if (null == targetList[i] || targetList[i].IsDead(true))
                    continue;

                if (optionData.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.ONCE) && optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
                {
                    targetList[i].Hitted(m_charBase, charState, damageRate, increateValue, m_currentSkill, optionData);
                }
                else if (!optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
                {
                    // && binds tighter than ||. Timing 0 fires on the first hit (curAttackCount
                    // 0), and timing 1 fires on the last hit (curAttackCount == lastAttackCount).
                    // Any other timing value never fires.
                    if ((optionData.conditionTiming.Equals(0) && curAttackCount.Equals(0) ||
                        optionData.conditionTiming.Equals(1) && curAttackCount.Equals(lastAttackCount)))
                    {
                        ProcessConditionSkillOption(optionData, targetList[i], m_currentSkill.skillData.enchant, m_currentSkill.skillBasePos, increaseTime, increateValue, increaseProb);
                    }
                }

                // The added option is applied to every live target in this option's list, with
                // enchant 0 and no bonuses.
                if (addOptionData != null)
                {
                    ProcessConditionSkillOption(addOptionData, targetList[i], 0, m_charBase.Position, 0f, 0f, 0f);
                }
            }
        }

		if(!m_charBase.IsMonster)
		{
	        string text = m_currentSkill.skillData.tableData.effectText;
	        int effectTextType = m_currentSkill.skillData.tableData.effectStringType;

	        if (!string.IsNullOrEmpty(text))
	        {
	            m_charBase.CharUI.AddEffectTextLabel(text, m_currentSkill.skillBasePos, effectTextType);
	        }
		}

        // The scope is hidden once the last hit has been processed.
        if (curAttackCount >= lastAttackCount)
            HideScope();
    }

    public void ProcessArousedPassive()
    {
        for (int i = 0; i < m_arousedOptionList.Count; ++i)
        {
            // Each aroused passive rolls its own probability independently.
            ProcessPassive(m_arousedOptionList[i]);
        }
    }

    private void ProcessPassive(PassiveSkillData data)
    {
        NobTableData.SkillOptionTableData optionData = data.option;
        int enchant = data.enchant;
        if (null == optionData)
            return;

        // The probability is multiplied by 100 before the roll, so 0.25 becomes 25. One roll
        // covers all targets.
        if (false == Util.GetRandomResult(optionData.GetProbability(enchant) * 100f))
            return;

        List<CharacterBase> targetList = GetTargetList(optionData);
        for (int i = 0; i < targetList.Count; i++)
        {
            if (null != targetList[i] && !targetList[i].IsDead(true))
            {
                ProcessConditionSkillOption(optionData, targetList[i], enchant, targetList[i].Position, 0f, 0f, 0f);
            }
        }
    }

    public void ProcessConditionSkillOption(NobTableData.SkillOptionTableData optionData, CharacterBase targetChar, int enchant, Vector3 impactPos, float applyTime, float applyValue, float applyProb)
    {
        DamageInfo damage = targetChar.CalculateCharDamage(m_charBase, 1f, enchant, optionData);
        // applyValue scales both the computed damage and the reference value. applyTime and
        // applyProb scale duration and probability the same way. For example, a 4 s duration with
        // applyTime 0.5 lasts 6 s.
        damage.resultDamage *= 1f + applyValue;

        float value = optionData.GetReferenceValue(enchant) * (1f + applyValue);
        float duringTime = optionData.GetDurationTime(enchant) * (1f + applyTime);
        float probability = optionData.GetProbability(enchant) * (1f + applyProb);

        // 도트데미지인 경우 고유 데미지를 도트데미지만큼 나눠줌.
        if (optionData.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_DOT))
        {
            if (!optionData.GetDurationTime(0).Equals(0f))
            {
                // DOT damage is split across the rounded base duration at enchant 0, not the
                // extended duration. For example, a base duration of 5.4 divides the damage by 5.
                damage.resultDamage /= Mathf.Round(optionData.GetDurationTime(0));
            }
        }

        targetChar.Buffed(impactPos, optionData.conditionType, optionData.durationType, duringTime,
            m_charBase.transform.gameObject, value, damage, probability);
    }

    public PassiveSkillData GetOwnReviveOption()
    {
        if (m_ownReviveOptionList.Count <= 0)
            return null;

        // Dequeue makes each revive option single-use, in FIFO order. The method returns null once
        // the queue is exhausted.
        return m_ownReviveOptionList.Dequeue();
    }

    public PassiveSkillData GetTeamReviveOption()
    {
        if (m_teamReviveOptionList.Count <= 0)
            return null;

        return m_teamReviveOptionList.Dequeue();
    }

    public void StartSkillException(DungeonSkillData skillData, float duringTime)
    {
        NobTableData.SkillTableData tableData = skillData.skillData.tableData;
        m_mainOptionTargetList = GetTargetList(skillData.skillData.tableData.mainOption);
        if (tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.Dash) || tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.DashAndPush))
        {
            Vector3 dir = m_charBase.Transform.forward;
            float distance = 0f;
            if (tableData.mainOption.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR))
            {
                distance = tableData.mainOption.scopeParam2;
            }
            else
            {
                distance = Vector3.Distance(skillData.skillBasePos, m_charBase.Position);
                // A non-linear dash stops short of skillBasePos by the attack range plus twice the
                // caster's radius.
                distance -= m_charBase.Stat.AttackRange + m_charBase.Radius * 2f;
            }

            // Speed covers the distance in duringTime. For example, 6 units over 0.5 s gives 12
            // units/s.
            float speed = distance / duringTime;

            // Only a plain Dash turns the collider off. DashAndPush keeps it on so CheckPush can
            // shove targets.
            if (tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.Dash))
                m_charBase.Collider.enabled = false;

            m_charBase.Movement.StartDashMove(dir, speed, distance);
        }
        else if (tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.Pull))
        {
            if (null == m_mainOptionTargetList || m_mainOptionTargetList.Count <= 0)
                return;

            for (int i = 0; i < m_mainOptionTargetList.Count; ++i)
            {
                Vector3 dir = (skillData.skillBasePos - m_mainOptionTargetList[i].Position).normalized;
                // Pulled targets stop 1 unit plus their radius short of skillBasePos, move at a
                // fixed 10 units/s, and are turned to face it.
                float gap = m_mainOptionTargetList[i].Radius + 1f;
                float distance = Vector3.Distance(skillData.skillBasePos, m_mainOptionTargetList[i].Position) - gap;

                m_mainOptionTargetList[i].Movement.StartDashMove(dir, 10f, distance);
                m_mainOptionTargetList[i].SetState(CHAR_STATE.KNOCKDOWN, true);
                m_mainOptionTargetList[i].Transform.forward = -dir;
            }
        }
        else if (tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.BackJump))
        {
            float distance = 3f;
            float speed = distance / duringTime;

            m_charBase.Movement.StartDashMove(-m_charBase.Transform.forward, speed, distance);
        }
    }

    public void EndSkillException(NobDefine.SKILL_EXCEPTION_TYPE type)
    {
    }

    public void CheckPush()
    {
        if (!m_charBase.State.Equals(CHAR_STATE.SKILL1)
            && !m_charBase.State.Equals(CHAR_STATE.EXSKILL)
            && !m_charBase.State.Equals(CHAR_STATE.SKILL2)
            && !m_charBase.State.Equals(CHAR_STATE.SKILL3)
            && !m_charBase.State.Equals(CHAR_STATE.SKILL4))
            return;

        if (null == m_mainOptionTargetList || m_mainOptionTargetList.Count <= 0)
            return;

        if (null == m_currentSkill || !m_currentSkill.skillData.tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.DashAndPush))
            return;

        for (int i = 0; i < m_mainOptionTargetList.Count; i++)
        {
            CharacterBase target = m_mainOptionTargetList[i];
            // Pushing ends as soon as the caster's dash ends. Targets that are already dashing are
            // skipped so they are not pushed twice.
            if (!m_charBase.Movement.IsDashing())
                break;

            if (target.IsDead(true))
                continue;

            if (target.Movement.IsDashing())
                continue;

            Vector3 dashEndPos = m_charBase.Movement.GetDashEndPos();
            float remain = m_charBase.Movement.GetDashLeftDistance();
            float distance = Vector3.Distance(dashEndPos, target.Position);
            if (distance + m_charBase.Radius + target.Radius + m_charBase.Stat.AttackRange >= remain)
            {
                Vector3 dir = m_charBase.Transform.forward;
                float speed = m_charBase.Movement.GetDashSpeed();
                // Pushed targets move along the caster's forward, at the caster's dash speed, for
                // the caster's remaining dash distance.
                target.Movement.StartDashMove(dir, speed, remain);
            }
        }
    }

    public bool UsingPushSkill()
    {
        return m_currentSkill != null && m_currentSkill.skillData.tableData.exceptionType.Equals(NobDefine.SKILL_EXCEPTION_TYPE.DashAndPush);
    }

    public void ProcessImmortal(PassiveSkillData data)
    {
        if (m_charBase.IsDead(true))
            return;

        if (!data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal)
            && !data.option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal))
            return;

        // Immortality is a timed buff with value 0 and probability 1, so it always applies.
        m_charBase.Buff.AddBuff(m_charBase.Position, data.option.conditionType, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, 
            data.option.GetDurationTime(data.enchant), m_charBase.Transform.gameObject, 0f, new DamageInfo(), 1f, true, true);
    }

    public PassiveSkillData GetOwnImmortalOption()
    {
        if (m_ownImmortalOptionList.Count <= 0)
            return null;

        return m_ownImmortalOptionList.Dequeue();
    }

    public PassiveSkillData GetTeamImmortalOption()
    {
        if (m_teamImmortalOptionList.Count <= 0)
            return null;
        return m_teamImmortalOptionList.Dequeue();
    }
}
