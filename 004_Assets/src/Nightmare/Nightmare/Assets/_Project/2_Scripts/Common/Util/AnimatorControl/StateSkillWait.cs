/*
 * Only caches the character on entry. In SKILLWAIT or any other state the update returns without
 * acting, so this behaviour never changes the state.
 */
using UnityEngine;

public class StateSkillWait : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.SKILLWAIT))
        {
            return;
        }
    }
}
