/*
 * Fills the inventory extension popup for one inventory type with title, message, price, and slot
 * counts before and after. Init finds the labels and hides the box. Set fills the labels but does
 * not show the box, so the caller must show it. The chosen type is kept in invenType until the
 * object is disabled.
 */
using UnityEngine;

/// <summary>
/// 인벤토리 확장 팝업시 표시될 텍스트 및 해당 재화 정보에 대한 라벨 셋.
/// Component on LobbyPopupBox/TooltipPopup/FunctionBoxType10 
/// </summary>
public class OnFunctionBoxType10 : MonoBehaviour
{
    Transform m_transform;

    UISprite m_spGoodsIcon;
    UILabel m_lbTitle;      // 인벤 확장 타이틀
    UILabel m_lbMsg;        // 인벤 확장 메시지
    UILabel m_lbGoodsValue; // 인벤 확장시에 필요한 금액
    UILabel m_lbCurSlotCount;   // 해당 인벤의 현재 확장 슬롯 개수
    UILabel m_lbAfterSlotCount; // 해당 인벤 확장 후 슬롯 개수

    public NobDefine.INVENTORY_TYPE invenType;

    public void Init()
    {
        m_transform = transform;
        m_spGoodsIcon = m_transform.Find("goodsIcon").GetComponent<UISprite>();
        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbMsg = m_transform.Find("lbMsg").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.Find("lbGoodsValue").GetComponent<UILabel>();
        m_lbCurSlotCount = m_transform.Find("curSlot").GetComponent<UILabel>();
        m_lbAfterSlotCount = m_transform.Find("afterSlot").GetComponent<UILabel>();        
        NGUITools.SetActive(gameObject, false);
    }

    public void Set(NobDefine.INVENTORY_TYPE extendType)
    {
        invenType = extendType;
        // The goods icon is always the sprite named "1".
        const int DEFAULT_PPU = 1;
        m_spGoodsIcon.spriteName = DEFAULT_PPU.ToString();
        
        string titleTxt = string.Empty;
        string msgTxt = string.Empty;
        int curSlot = 0;
        // The after count is the current maximum plus this constant. For example, with a maximum
        // of 100 and a constant of 5, the labels would show 100 and 105.
        int addSlot = NobDefine.Constant.ADD_EXTEND_SLOT_COUNT;
        switch(invenType)
        {
            case NobDefine.INVENTORY_TYPE.Character:
                {
                    titleTxt = "UiText_627";
                    msgTxt = "UiText_629";
                    curSlot = Singleton<WorldData>.Instance.m_playerData.MaxCharCount;
                }                
                break;
            case NobDefine.INVENTORY_TYPE.Item:
                {
                    titleTxt = "UiText_628";
                    msgTxt = "UiText_630";
                    curSlot = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                {
                    titleTxt = "soulweapon_05";
                    msgTxt = "soulweapon_16";
                    curSlot = Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount;
                }
                break;
            // An unknown type logs an error and leaves the text keys empty and curSlot 0. The
            // labels are still written, with the price and a 0 to constant slot change.
            default:
                {
                    Debuger.LogError("undefined type! plz call \"lobbyPopupBox.inventoryExtendsPopup.Set(invenType)\" before \"m_lobbyPopupBox.Open()\" : " + invenType);
                }
                break;
        }

        m_lbTitle.text = LanguageManager.GetText(titleTxt);
        m_lbMsg.text = LanguageManager.GetText(msgTxt);
        m_lbGoodsValue.text = Util.NumToCommaStr(NobDefine.Constant.Extend_Slot_Price);
        m_lbCurSlotCount.text = Util.NumToCommaStr(curSlot);
        m_lbAfterSlotCount.text = Util.NumToCommaStr(curSlot + addSlot);
    }    

    /// <summary>
    /// Resets the type so a later check does not see the type from the last popup.
    /// </summary>
    void OnDisable()
    {
        invenType = NobDefine.INVENTORY_TYPE.None;
    }
}
