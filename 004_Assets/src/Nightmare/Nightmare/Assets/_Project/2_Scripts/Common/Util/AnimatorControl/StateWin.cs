/*
 * Returns a character in WIN to idle once the victory clip reaches 0.99 normalized time. In any
 * other state the update does nothing.
 */
using UnityEngine;

public class StateWin : StateMachineBehaviour 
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

        if (!m_charBase.State.Equals(CHAR_STATE.WIN))
        {
            return;
        }

        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }
    }
}
