/*
 * Shows the skill name as a banner that follows a UIRipEffect. StartEffect copies the rip effect's
 * local position, scale and rotation and starts the panel's clip offset at -800. UpdateCoroutine,
 * called from outside on each update, shifts the clip offset by the rip effect's GetFrameRate, and
 * hides this object once the rip effect is inactive.
 */
using UnityEngine;
using NobTableData;

public class UISkillNameEffect : MonoBehaviour
{
    private Transform m_transform;

    private UIRipEffect m_ripEffect;
    private UIPanel m_panel;
    private UILabel m_skillName;

    //==================================
    // public
    //==================================
    public void Init()
    {
        m_transform = transform;
        m_panel = m_transform.GetComponent<UIPanel>();
        m_skillName = m_transform.Find("Name").GetComponent<UILabel>();

        SetActive(false);
    }
    
    private void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    public void StartEffect(SkillTableData skillData, UIRipEffect ripEffect)
    {
        SetActive(true);

        m_skillName.text = skillData.name;
        m_ripEffect = ripEffect;

        // Copying the transform keeps the name aligned with the placement UIRipEffect.SetTransform
        // chose, so ShowRipEffect has to run before this.
        m_transform.localPosition = m_ripEffect.transform.localPosition;
        m_transform.localScale = m_ripEffect.transform.localScale;
        m_transform.localRotation = m_ripEffect.transform.localRotation;
        m_panel.clipOffset = new Vector2(-800f, 0f);
    }

    public void UpdateCoroutine(float delatTime)
    {
        if (m_transform.gameObject.activeSelf && null != m_ripEffect)
        {
            if (m_ripEffect.gameObject.activeSelf)
            {
                float f = m_ripEffect.GetFrameRate();
                // Offset is -800 + 800 × rate: rate 0 gives -800, the impact frame's 1 gives 0,
                // and frame 17's 2.2 gives 960.
                m_panel.clipOffset = new Vector2(-800f + (800f * f), 0f);
            } 
            else
            {
                SetActive(false);
            }
        }
    }
}
