/*
 * Keeps one team's queue of reserved skills, a shared bubble counter and an optional timed loop
 * that queues skills automatically. Init must run first, because it creates the reservation list
 * and fetches the team's characters that every other method reads. ReservationSkill toggles
 * entries in the queue, and the Get methods read its head. UseSkill removes the used entry,
 * applies the global cooldown and spends bubbles. The auto loop queues one random best-priority
 * skill through ReservationSkill, and only when the queue is empty. Queue and bubble changes
 * refresh the UI only for MYTEAM.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Dungeon skill manager.
/// </summary>
public class DungeonSkillManager : MonoBehaviour
{
	DungeonManager m_dunManager;
	TEAM_TYPE m_curTeamType;
    /// <summary>
    /// Team characters fetched once in Init; GetUsableAllSkill scans them in this order.
    /// </summary>
    List<CharacterBase> m_charList;
    /// <summary>
    /// Ordered reservation queue; index 0 is the entry the Get methods treat as next.
    /// </summary>
    List<DungeonSkillData> m_reservList;
    /// <summary>
    /// Byte counter; the bubble methods clamp it between zero and
    /// NobDefine.Constant.MAX_BUBBLE_COUNT.
    /// </summary>
    byte m_curBubbleCount = 0;
    public byte CurBubbleCount { get { return m_curBubbleCount; } }

    /// <summary>
    /// Seconds between auto checks; when min equals max the wait is fixed instead of random.
    /// </summary>
    float m_minCheckTime = 2f;
    float m_maxCheckTime = 3f;

    /// <summary>
    /// Init the specified dunManager and teamType.
    /// </summary>
    /// <param name="dunManager">Dungeon manager.</param>
    /// <param name="teamType">Team type.</param>
	public void Init(DungeonManager dunManager, TEAM_TYPE teamType)
	{
		m_dunManager = dunManager;
		m_curTeamType = teamType;
        m_charList = m_dunManager.GetTeamCharList(m_curTeamType);
        m_reservList = new List<DungeonSkillData>();

        // Reset so a repeated Init starts with no bubbles.
        m_curBubbleCount = 0;
	}

    /// <summary>
    /// Reservations the skill.
    /// </summary>
    /// <param name="data">Data.</param>
    public void ReservationSkill(DungeonSkillData data)
    {
        // Set only when a new entry is added; when TrySkill returns true the UI refresh is
        // skipped, while removals leave it false so MYTEAM always refreshes.
        bool bRemote = false;

        // alrady have this skill then remove
        if (m_reservList.Contains(data))
            m_reservList.Remove(data);
        else
        {   // not have then add
            m_reservList.Add(data);
            // The entry is already in the queue when TrySkill runs.
            bRemote = data.owner.TrySkill();
        }

        if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            if (bRemote.Equals(false))
                m_dunManager.UIManager.UpdateSkillReservUI(m_reservList);
        }
    }

    /// <summary>
    /// Removes the reservation skill.
    /// </summary>
    /// <param name="data">Data.</param>
    public void RemoveReservationSkill(DungeonSkillData data)
    {
        // Absent entries are ignored, with no UI refresh.
        if (m_reservList.Contains(data))
        {
            m_reservList.Remove(data);

            if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
                m_dunManager.UIManager.UpdateSkillReservUI(m_reservList);
        }
	}

    /// <summary>
    /// Removes all reservation skill.
    /// </summary>
    public void RemoveAllReservationSkill()
    {
        // The UI is refreshed for MYTEAM even when the queue was already empty.
        m_reservList.Clear();

        if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
            m_dunManager.UIManager.UpdateSkillReservUI(m_reservList);
    }

    /// <summary>
    /// Checks the skill SP.
    /// </summary>
    /// <param name="cb">Character.</param>
    public void CheckSkillSP(CharacterBase cb)
    {
        // Drops at most one entry: the first Extreme skill owned by cb while its SP is below max.
        // With SP 80 of 100 it is dropped; at 100 it stays. The break also stops the loop after
        // the list has changed.
        for (int i = 0; i < m_reservList.Count; i++)
        {
            if (m_reservList[i].owner.Equals(cb))
            {
                if (m_reservList[i].Type.Equals(NobDefine.SKILL_TYPE.Extreme))
                {
                    if (cb.Stat.Sp < cb.Stat.MaxSp)
                    {
                        RemoveReservationSkill(m_reservList[i]);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the skill.
    /// </summary>
    /// <param name="data">Data.</param>
    /// <param name="useBubble">If set to <c>true</c> use bubble.</param>
    public void UseSkill(DungeonSkillData data, bool useBubble)
    {
        // remove reservation list on top 
        RemoveReservationSkill(data);

        // set global cool-time
        List<DungeonSkillData> usableSkillList = GetUsableAllSkill(false, false, false, false, null);

        // Raises any remaining time below the global cooldown up to it, and leaves longer
        // cooldowns as they are.
        for (int i = 0; i < usableSkillList.Count; i++)
        {
            if (usableSkillList[i].leftUseTime < NobDefine.Constant.GLOBAL_SKILL_COOLTIME)
            {
                usableSkillList[i].SetCoolTime(NobDefine.Constant.GLOBAL_SKILL_COOLTIME);
            }
        }

        // Bubbles are spent only after the cooldowns are set.
        CheckUseBubble(data, useBubble);
    }

    /// <summary>
    /// Checks the use bubble.
    /// </summary>
    /// <param name="data">Data.</param>
    private void CheckUseBubble(DungeonSkillData data, bool useBubble)
    {
        // Monsters never spend bubbles.
        if (data.owner.IsMonster)
        {
            data.successUseBubble = false;
            return;
        }

        byte useBubbleCount = data.skillData.tableData.useBubble;
        if (useBubble && useBubbleCount > 0)
        {
            // All or nothing: with 2 bubbles and a cost of 3, none are spent and successUseBubble
            // stays false.
            if (m_curBubbleCount >= data.skillData.tableData.useBubble)
            {
                this.RemoveBubble(data);
                data.successUseBubble = true;
            }
            else
            {
                data.successUseBubble = false;
            }
        }
        else
        {
            data.successUseBubble = false;
        }
    }

    /// <summary>
    /// Gets the reserv skill.
    /// </summary>
    /// <returns>The reserv skill.</returns>
    public DungeonSkillData GetFirstReservSkill()
	{
        // Null for an empty queue.
        if (m_reservList.Count <= 0)
            return null;

        return m_reservList[0];
	}

    /// <summary>
    /// Gets the first reservor skill by char.
    /// </summary>
    /// <returns>The first reservor skill by char.</returns>
    /// <param name="cb">Character.</param>
    public DungeonSkillData GetFirstReservSkillByChar(CharacterBase cb)
    {
        if (m_reservList.Count <= 0)
            return null;

        // Only the head is checked; if cb's entry sits later in the queue, the result is null.
        if (m_reservList[0].owner.Equals(cb))
            return m_reservList[0];

        return null;
    }

    /// <summary>
    /// Gets the usable all skill.
    /// </summary>
    /// <returns>The usable all skill.</returns>
    /// <param name="checkCool">If set to <c>true</c> check cool.</param>
    /// <param name="checkOtherSkill">If set to <c>true</c> check other skill.</param>
    /// <param name="checkTarget">If set to <c>true</c> check target.</param>
    List<DungeonSkillData> GetUsableAllSkill(bool checkCool, bool checkOtherSkill, bool checkTarget, bool checkNeed, Dictionary<int, int> orderList)
    {
        // Start value that any priority below 9999 replaces; lower order values win. For orders 2,
        // 1, 1, the order-2 skill is added, cleared when the first order-1 skill appears, and the
        // result is both order-1 skills.
        int nowOrder = 9999;
        List<DungeonSkillData> returnSKillList = new List<DungeonSkillData>();
        
        for (int i = 0; i < m_charList.Count; i++)
        {
            // Characters reported dead are skipped with all their skills.
            if (m_charList[i].IsDead(true))
                continue;

            List<DungeonSkillData> skillList = m_charList[i].Skill.GetSkillList();
            for (int j = 0; j < skillList.Count; j++)
            {
                if (m_charList[i].Skill.IsUsableSkill(skillList[j], checkCool, checkOtherSkill, checkTarget))
                {
                    // IsNeeded runs only for skills that already passed IsUsableSkill.
                    if (checkNeed && !IsNeeded(skillList[j]))
                        continue;

                    if (orderList != null)
                    {
                        // The dictionary indexer throws KeyNotFoundException unless orderList
                        // holds every living character's dbIndex.
                        int curOrder = orderList[m_charList[i].CharData.dbIndex];

                        if (curOrder < nowOrder)
                        {
                            returnSKillList.Clear();
                            returnSKillList.Add(skillList[j]);
                            nowOrder = orderList[m_charList[i].CharData.dbIndex];
                        }
                        else if (curOrder.Equals(nowOrder))
                        {
                            returnSKillList.Add(skillList[j]);
                            nowOrder = orderList[m_charList[i].CharData.dbIndex];
                        }
                    }
                    else
                    {
                        returnSKillList.Add(skillList[j]);
                    }
                }
            }
        }

        return returnSKillList;
    }

    #region -------------------- For Auto Skill -------------------- 
    public void StartAutoSkillCheck()
    {
        // Stopping first keeps repeated calls from running two loops; the string form of
        // StartCoroutine is what lets StopCoroutine stop it by name.
        StopCoroutine("UpdateAutoSkillCheck");
        StartCoroutine("UpdateAutoSkillCheck");
    }

    public IEnumerator UpdateAutoSkillCheck()
    {
        while (true)
        {
            // Random.Range with floats can return either bound.
            float checkTime = (m_minCheckTime.Equals(m_maxCheckTime)) ? m_minCheckTime : UnityEngine.Random.Range(m_minCheckTime, m_maxCheckTime);
            yield return new WaitForSeconds(checkTime);

            // Waits frame by frame while characters swap, then the state checks below run.
            while (m_dunManager.State.Equals(DUNGEON_STATE.SWAPCHARACTER))
            {
                yield return new WaitForEndOfFrame();
            }

            // Each failed check skips only this cycle; the loop then waits again.
            if (m_dunManager.State.Equals(DUNGEON_STATE.PLAY) == false)
                continue;

            if (Singleton<WorldData>.Instance.m_playerData.DungeonAutoType.Equals(AUTO_TYPE.MOVE_SKILL) == false)
                continue;

            if (m_dunManager.IsSkillEvent() == true)
                continue;

            // Auto never adds to a non-empty queue, so manual or earlier auto reservations are not
            // stacked.
            if (m_reservList.Count > 0)
                continue;

            Dictionary<int, int> orderList = m_dunManager.GetSkillOrderList();

            List<DungeonSkillData> usableSkillList = GetUsableAllSkill(true, true, true, true, orderList);
            if (usableSkillList.Count > 0)
            {
                // Random choice among the skills that share the best order value.
                int selIndex = UnityEngine.Random.Range(0, usableSkillList.Count);
                ReservationSkill(usableSkillList[selIndex]);
            }
        }
    }

    /// <summary>
    /// New bounds apply from the next wait; a wait already running is not shortened.
    /// </summary>
    public void SetCheckTime(float min, float max)
    {
        m_minCheckTime = min;
        m_maxCheckTime = max;
    }

    public void StopAutoSkillCheck()
    {
        StopCoroutine("UpdateAutoSkillCheck");
    }

    /// <summary>
    /// Determines whether this instance is needed the specified skillData.
    /// </summary>
    /// <returns><c>true</c> if this instance is needed the specified skillData; otherwise, <c>false</c>.</returns>
    /// <param name="skillData">Skill data.</param>
    bool IsNeeded(DungeonSkillData skillData)
    {
        // Skills with no healing option count as needed.
        NobTableData.SkillTableData skillTableData = skillData.skillData.tableData;

        for (int i = 0; i < skillTableData.options.Length; i++)
        {
            NobTableData.SkillOptionTableData skillOptionTableData = skillTableData.options[i];

            if (skillOptionTableData == null)
                continue;

            // 체력 회복시에만 체크한다.
            if ((skillOptionTableData.statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint) && !skillOptionTableData.isDecrease) ||
                skillOptionTableData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.RecoveryImmediately))
            {
                // Takes the lowest-HP character of the skill owner's team through
                // DungeonManager.Instance, not m_dunManager; if none is found, the next option is
                // tried.
                CharacterBase lowCharacter = DungeonManager.Instance.GetLowestHPChar(skillData.owner.TeamType);

                if (null == lowCharacter)
                    continue;

                // Missing HP of the weakest character.
                float needHp = (float)(lowCharacter.Stat.MaxHp - lowCharacter.Stat.Hp);
                // The first healing option decides. It is needed if half the estimated heal fits
                // in the missing HP, or if the missing HP is at least 30% of max. With max 1000,
                // HP 800 and need 200: a heal of 300 gives 150, which is not above 200, so true. A
                // heal of 500 gives 250, and 300 is above 200, so false.
                return lowCharacter.CalculateCharDamage(skillData.owner, 1f, skillData.skillData.enchant, skillOptionTableData).resultDamage * 0.5f <= needHp ||
                    lowCharacter.Stat.MaxHp * 0.3f <= needHp;
            }
        }

        return true;
    }

    #endregion

    #region -------------------- For Bubble -------------------- 
    /// <summary>
    /// Removes the bubble.
    /// </summary>
    /// <param name="skillData">Skill data.</param>
    void RemoveBubble(DungeonSkillData skillData)
    {
        byte useBubbleCount = skillData.skillData.tableData.useBubble;
        if (useBubbleCount > 0)
        {
            byte beforBubbleCount = m_curBubbleCount;
            // The subtraction is done as int and floored at zero before the byte cast, so the
            // count cannot wrap.
            m_curBubbleCount = (byte)Mathf.Max(0, m_curBubbleCount - useBubbleCount);

            if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                // The counter UI refreshes only on a real change, but the button highlight starts
                // on every spend.
                if (beforBubbleCount.Equals(m_curBubbleCount) == false)
                {
                    DungeonManager.Instance.UpdateSkillBubbleUI();
                }
                StartCoroutine(DungeonManager.Instance.UIManager.GetSkillButton(skillData.owner, skillData.skillData.tableData.type).StartBubbleHighlight(true));
            }
        }
    }

    /// <summary>
    /// Adds the bubble.
    /// </summary>
    /// <param name="skillData">Skill data.</param>
    public void AddBubble(DungeonSkillData skillData)
    {
        byte stackBubbleCount = skillData.skillData.tableData.stackBubble;
        if (stackBubbleCount > 0)
        {
            byte beforBubbleCount = m_curBubbleCount;
            // The sum is done as int and capped at MAX_BUBBLE_COUNT before the byte cast; at the
            // cap, stacking leaves the count unchanged but still highlights.
            m_curBubbleCount = (byte)Mathf.Min(NobDefine.Constant.MAX_BUBBLE_COUNT, m_curBubbleCount + stackBubbleCount);

            if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                if (beforBubbleCount.Equals(m_curBubbleCount) == false)
                {
                    DungeonManager.Instance.UpdateSkillBubbleUI();
                }
                StartCoroutine(DungeonManager.Instance.UIManager.GetSkillButton(skillData.owner, skillData.skillData.tableData.type).StartBubbleHighlight(false));
            }
        }
    }

    /// <summary>
    /// Adds the bubble.
    /// </summary>
    public void AddBubble(int count)
    {
        byte beforBubbleCount = m_curBubbleCount;
        // Same cap as above, but this overload has no skill button to highlight.
        m_curBubbleCount = (byte)Mathf.Min(NobDefine.Constant.MAX_BUBBLE_COUNT, m_curBubbleCount + count);

        if (m_curTeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            if (beforBubbleCount.Equals(m_curBubbleCount) == false)
            {
                DungeonManager.Instance.UpdateSkillBubbleUI();
            }
        }
    }

    #endregion
}
