/*
 * Runs the character toward its destination. A dead target stops the run, and a live target gives
 * TrySkill a chance each frame. On arrival the character picks a new fear position under the Fear
 * buff; otherwise it clears its path and goes idle.
 */
using UnityEngine;
using NobDefine;

public class StateRun : StateMachineBehaviour 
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

        if (!m_charBase.State.Equals(CHAR_STATE.RUN))
        {
            return;
        }

        // With no target, the run simply follows TargetPos until arrival.
        if (null != m_charBase.TargetChar)
        {
            if (m_charBase.TargetChar.IsDead())
            {
                // EndMove comes before the switch to idle so the movement stops together with the
                // state change.
                m_charBase.Movement.EndMove();
                m_charBase.SetState(CHAR_STATE.IDLE);
                return;
            }

            if (m_charBase.TrySkill())
            {
                return;
            }
        }

        if (m_charBase.Movement.IsArrived())
        {
            // Under Fear the character keeps running: a new fear position is chosen instead of
            // stopping.
            if (m_charBase.Buff.IsBuffed(CHAR_CONDITION_TYPE.Fear))
            {
                m_charBase.UpdateFearPosition();
            }
            else
            {
                m_charBase.TargetPos.Clear();
                m_charBase.Movement.EndMove();
                m_charBase.SetState(CHAR_STATE.IDLE);
                return;
            }
        }
    }
}
