/*
 * Plays the knockdown clip with a short slow-motion stretch and then recovers the character. At
 * the end a buff condition may claim the state; if not, the character retargets, ends its dash and
 * goes idle.
 */
using UnityEngine;

public class StateKnockdown : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        if (null == m_charBase)
        {
            return;
        }
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase)
        {
            return;
        }

        // Outside KNOCKDOWN the animator speed is set back to TimeScale so the slow-down cannot
        // carry over.
        if (!m_charBase.State.Equals(CHAR_STATE.KNOCKDOWN))
        {
            animator.speed = m_charBase.TimeScale;
            return;
        }

        // Between 0.34 and 0.38 normalized time the animator runs at 0.1 speed, so that window
        // lasts ten times longer.
        if (stateInfo.normalizedTime >= 0.34f && stateInfo.normalizedTime <= 0.38f) 
            animator.speed = 0.1f;
        else
            animator.speed = m_charBase.TimeScale;

        if (stateInfo.normalizedTime >= 0.99f)
        {
            // When UpdateStateByCondition returns true the method stops here, with no retarget,
            // dash end or switch to idle.
            if (m_charBase.Buff.UpdateStateByCondition())
            {
                return;
            }

            m_charBase.SetTarget();
            m_charBase.Movement.EndDashMove();
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }
    }
}
