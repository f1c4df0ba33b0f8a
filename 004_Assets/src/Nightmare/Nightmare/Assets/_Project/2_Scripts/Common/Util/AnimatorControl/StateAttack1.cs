/*
 * Fires the hits of a character's first normal attack from the Animator. Entry at normalized time
 * zero reads the hit timings from the character table. Each update fires one ShootNormalAttack per
 * timing as playback passes it, with m_curShoot counting the hits already fired so each timing
 * fires once. Near the clip's end the character retargets and goes idle.
 */
using UnityEngine;

public class StateAttack1 : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;
    private int m_curShoot = 0;

    private float[] m_eventTimeRate;
    
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        if (null == m_charBase)
        {
            return;
        }

        // Only a fresh start resets the counter and reloads the timings; an entry part-way through
        // the clip keeps them.
        if (stateInfo.normalizedTime.Equals(0f))
        {
            m_curShoot = 0;
            m_eventTimeRate = m_charBase.CharData.tableData.atk1Time;
        }
    }

    /// <summary>
    /// The table damage rate for a hit index, or 0 when the table has no entry for it.
    /// </summary>
    private float GetDamageRate(int index)
    {
        float[] rateInfo = m_charBase.CharData.tableData.atk1Rate;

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

        if (!m_charBase.State.Equals(CHAR_STATE.ATTACK1))
        {
            return;
        }

        if (null == m_charBase.TargetChar)
        {
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }

        if (!m_charBase.TargetChar.IsDead())
        {
            // Before the first timing the counter is held at zero.
            if (stateInfo.normalizedTime < m_eventTimeRate[0])
            {
                m_curShoot = 0;
            }
            else
            {
                for (int i = 0; i < m_eventTimeRate.Length; i++)
                {
                    // Example with timings {0.3, 0.6}: at 0.35 hit 0 fires and the counter becomes
                    // 1; at 0.65 hit 1 fires and 1 is passed as the last hit index.
                    if (stateInfo.normalizedTime >= m_eventTimeRate[i] && m_curShoot == i)
                    {
                        m_curShoot++;
                        m_charBase.ShootNormalAttack(m_charBase.State, GetDamageRate(i), i, m_eventTimeRate.Length - 1);
                    }
                }
            }
        }

        // At 0.99 normalized time the character retargets and returns to idle, whether or not the
        // target is alive.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetTarget();
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }
    }
}
