/*
 * Result popup box that shows a given title, text, value, and optional icon sprite.
 */
using UnityEngine;

/// <summary>
/// Result 팝업시, 결과값 표시용
/// 타이틀, 텍스트, (아이콘), 값 구성
/// </summary>
public class OnFunctionBoxType12 : MonoBehaviour
{
    Transform m_transform;

    UILabel m_lbTitle;
    UILabel m_lbText;
    UILabel m_lbValue;
    UISprite m_spIcon;

    public void Init()
    {
        m_transform = transform;
        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbText = m_transform.Find("lbText").GetComponent<UILabel>();
        m_lbValue = m_transform.Find("Sprite/value").GetComponent<UILabel>();
        m_spIcon = m_transform.Find("Sprite/Icon").GetComponent<UISprite>();
        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// The strings are shown as passed, not looked up as language keys. The default empty icon name
    /// clears the sprite.
    /// </summary>
    public void Set(string str_title, string str_text, string str_value, string sp_icon = "")
    {
        m_lbTitle.text = str_title;
        m_lbText.text = str_text;
        m_lbValue.text = str_value;
        m_spIcon.spriteName = sp_icon;

        m_transform.gameObject.SetActive(true);
    }
}
