/*
 * Drives skill clips for SKILL1 to SKILL4 and EXSKILL. Each update fires ShootSkillAttack once per
 * damageTiming entry as normalized time passes it, toggles the current effect's summon object
 * inside its timing window, and starts and ends the skill exception over the exceptTiming window.
 * The character goes idle near the clip's end. For non-monsters and tutorial characters, the last
 * hit also ends the skill in DungeonManager unless the state is EXSKILL, a camera animation exists
 * and the ShowSkillEvent option is on.
 */
using UnityEngine;
using NobDefine;

public class StateSkill : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;
    /// <summary>
    /// Skill data read on entry, and fetched again in the update while it is still null.
    /// </summary>
    private DungeonSkillData m_curSkill = null;
    private int m_curShoot = 0;

    /// <summary>
    /// True between StartSkillException and EndSkillException, so each of them is called once per
    /// window.
    /// </summary>
    private bool m_isStartedException = false;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        if (null == m_charBase)
        {
            return;
        }
        
        m_curSkill = m_charBase.Skill.GetCurSkillData();

        // Only a fresh start resets the hit count and the exception flag.
        if (stateInfo.normalizedTime.Equals(0f))
        {
            m_curShoot = 0;
            m_isStartedException = false;
        }
    }

    private float GetDamageRate(int index)
    {
        float[] rateInfo = m_curSkill.skillData.tableData.damageRate;

        if (rateInfo == null || rateInfo.Length <= index)
        {
            return 0f;
        }

        return rateInfo[index];
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.SKILL1) &&
            !m_charBase.State.Equals(CHAR_STATE.EXSKILL) &&
            !m_charBase.State.Equals(CHAR_STATE.SKILL2) && 
            !m_charBase.State.Equals(CHAR_STATE.SKILL3) && 
            !m_charBase.State.Equals(CHAR_STATE.SKILL4))
        {
            return;
        }

        if (m_curSkill == null)
        {
            m_curSkill = m_charBase.Skill.GetCurSkillData();
        }

        float[] shootInterval = m_curSkill.skillData.tableData.damageTiming;
        float[] exceptInterval = m_curSkill.skillData.tableData.exceptTiming;

        // Before the first damage timing, the hit count stays at zero.
        if (stateInfo.normalizedTime < shootInterval[0])
        {
            m_curShoot = 0;
        }
        else
        {
            for (int i = 0; i < shootInterval.Length; i++)
            {
                if (stateInfo.normalizedTime >= shootInterval[i] && m_curShoot == i)
                {
                    // Monsters that are not tutorial characters only shoot; ending the skill is
                    // left out for them.
                    if (!m_charBase.IsMonster || m_charBase.IsTutorialCharacter)
                    {
                        // i is the last index, e.g. timings {0.2, 0.5, 0.8} end the skill on the
                        // hit at 0.8, before that hit is shot.
                        if (i >= shootInterval.Length - 1)
                        {
                            if (m_charBase.State.Equals(CHAR_STATE.EXSKILL) == false ||
                                m_charBase.Skill.GetExtreamSkillCameraAnimation() == null ||
                                Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent) == false)
                            {
                                DungeonManager.Instance.OnEndSkill(m_curSkill);

                                DungeonManager.Instance.EndSkillEvent();
                            }
                        } 
                    }
                    // The counter advances after the shot, so the next timing can fire only after
                    // this one.
                    m_charBase.ShootSkillAttack(m_charBase.State, GetDamageRate(i), i, shootInterval.Length - 1);
                    m_curShoot++;
                }
            }
        }


        Effect effect = m_charBase.Effect.GetCurSkillEffect();
        // The summon object is shown while normalized time is in [SummonStartTiming,
        // SummonEndTiming) and hidden once past the end. An update exactly at the end leaves it as
        // it is.
        if (effect != null && effect.IsActive() && effect.SummonObject != null)
        {
            if (!effect.SummonObject.activeSelf)
            {
                if (stateInfo.normalizedTime >= effect.SummonStartTiming && stateInfo.normalizedTime < effect.SummonEndTiming)
                {
                    effect.SummonObject.SetActive(true);
                }
            }
            else
            {
                if (stateInfo.normalizedTime > effect.SummonEndTiming)
                {
                    effect.SummonObject.SetActive(false);
                }
            }
        }

        if (!m_curSkill.skillData.tableData.exceptionType.Equals(SKILL_EXCEPTION_TYPE.None))
        {
            // The exception starts inside the window set by the first two exceptTiming entries and
            // gets the window's length in seconds, e.g. {0.2, 0.6} on a 2 s clip gives 0.8 s.
            if (m_isStartedException.Equals(false) && exceptInterval[0] <= stateInfo.normalizedTime && exceptInterval[1] > stateInfo.normalizedTime)
            {
                float timing = (exceptInterval[1] - exceptInterval[0]) * stateInfo.length;
                m_charBase.Skill.StartSkillException(m_curSkill, timing);
                m_isStartedException = true;
            }
            else if (m_isStartedException.Equals(true) && exceptInterval[1] < stateInfo.normalizedTime)
            {
                 // Once past the window's end the exception ends and the flag resets; at exactly
                 // exceptInterval[1] neither branch runs.
                 m_charBase.Skill.EndSkillException(m_curSkill.skillData.tableData.exceptionType);
                 m_isStartedException = false;
            }
        }

        // At 0.99 the character retargets and goes idle, closing the skill state.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetTarget();
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }
    }
}
