/*
 * Handles a revive. Entry clears the target and queued positions. Once the clip reaches 0.99 and
 * no skill event is running, the character's UI is shown, its SP, HP bar and extreme skill are
 * reset, and a green localized label is shown. The character then goes idle and a revival effect
 * is spawned at its position.
 */
using UnityEngine;

public class StateRevive : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        if (null == m_charBase)
        {
            return;
        }

        m_charBase.TargetChar = null;
        m_charBase.TargetPos.Clear();
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.REVIVE))
        {
            return;
        }

        // While a skill event runs, the character stays in REVIVE past the clip's end; switching
        // to IDLE afterwards stops this block from repeating.
        if (stateInfo.normalizedTime >= 0.99f && !DungeonManager.Instance.IsSkillEvent())
        {
            m_charBase.CharUI.SetActive(true);
            m_charBase.Stat.ResetSp();
            m_charBase.CharUI.UpdateHP();
            m_charBase.Skill.ResetExtremeSkill();
            m_charBase.CharUI.ShowBuffLabel(LanguageManager.GetText("UiText_174"), BUFFLABEL_COLOR_TYPE.GREEN, 50, 1f, 1.0f);

            m_charBase.SetState(CHAR_STATE.IDLE);

            GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Revival");
            effect.AddComponent<EffectAutoDestroy>();
            effect.transform.position = m_charBase.Position;
        }
    }
}
