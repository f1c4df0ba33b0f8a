/*
 * Shows a condition visual on a character. Init parents it to the character with a zeroed local
 * transform, copies the character's layer onto it and its children, and hides it. Show copies the
 * layer again only when the character's layer has changed, then activates the object.
 */
using UnityEngine;

public class EffectCondition : MonoBehaviour
{
    private Transform m_transform;
    private CharacterBase m_charBase;

    public void Init(CharacterBase cb, NobDefine.CHAR_CONDITION_TYPE type)
    {
        m_transform = transform;
        m_charBase = cb;

        m_transform.parent = m_charBase.Transform;
        m_transform.localPosition = Vector3.zero;
        m_transform.localRotation = Quaternion.identity;
        m_transform.localScale = Vector3.one;

        m_transform.gameObject.layer = m_charBase.Transform.gameObject.layer;
        NGUITools.SetChildLayer(m_transform, m_transform.gameObject.layer);

        Hide();
    }

    public void Show()
    {
        if (m_transform.gameObject.layer != m_charBase.Transform.gameObject.layer)
        {
            m_transform.gameObject.layer = m_charBase.Transform.gameObject.layer;
            NGUITools.SetChildLayer(m_transform, m_transform.gameObject.layer);
        }

        m_transform.gameObject.SetActive(true);
    }

    public void Hide()
    {
        m_transform.gameObject.SetActive(false);
    }
}
