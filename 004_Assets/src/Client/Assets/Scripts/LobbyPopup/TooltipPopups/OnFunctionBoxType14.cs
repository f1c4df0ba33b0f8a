/*
 * Costume shop popup box; Init finds its labels and sprites, and Set accepts a costume shop slot.
 */
using UnityEngine;

/// <summary>
/// 코스튬샵에서 사용되는 팝업.
/// </summary>
public class OnFunctionBoxType14 : MonoBehaviour
{    
    Transform m_transform;

    UISprite m_spIcon;
	UISprite m_spGoodsIcon;
    UILabel m_lbTitle;
    UILabel m_lbMsg;
    UILabel m_lbGoodsValue;
    UILabel m_lbLeftCount;

	GameObject m_bgGoodsValue;

    /// <summary>
    /// Unlike the other boxes, Init leaves the active state unchanged.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_spIcon = m_transform.Find("icon").GetComponent<UISprite>();
        m_lbMsg = m_transform.Find("lbMsg").GetComponent<UILabel>();
		m_spGoodsIcon = m_transform.Find("goodsIcon").GetComponent<UISprite>();
        m_lbGoodsValue = m_transform.Find("lbGoodsValue").GetComponent<UILabel>();
        m_lbLeftCount = m_transform.Find("lbLeftCount").GetComponent<UILabel>();

		m_bgGoodsValue = m_transform.Find("Sprite").gameObject;
    }
    
    public void Set(CostumeShopSlot costumeShopSlotData)
    {
        // A null slot returns at once.
        if (costumeShopSlotData == null)
            return;

    }
}
