/*
 * On entering the death state, clears the character's target and queued positions. Once the clip
 * reaches 0.95 normalized time, calls Remove a single time for each entry.
 */
using UnityEngine;

public class StateDie : StateMachineBehaviour
{
    CharacterBase m_charBase = null;
    /// <summary>
    /// Keeps Remove from running again on later updates past 0.95; reset on each entry.
    /// </summary>
    private bool m_isRemove = false;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        // Entry assumes the Animator's object carries a CharacterBase, because it is used here
        // without a null check.
        m_charBase.TargetChar = null;
        m_charBase.TargetPos.Clear();
        m_isRemove = false;
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.DIE))
        {
            return;
        }

        if (stateInfo.normalizedTime >= 0.95f && !m_isRemove)
        {
            m_isRemove = true;
            m_charBase.Remove();
        }
    }
}
