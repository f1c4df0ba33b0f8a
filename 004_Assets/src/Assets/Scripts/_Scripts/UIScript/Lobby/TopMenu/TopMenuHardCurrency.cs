/*
 * Keeps the ruby amount in the lobby top menu up to date, and opens the ruby shop from its plus
 * button. Init sets the icon, binds the plus button and subscribes to currency changes; it then
 * draws once by calling OnChange with its own type.
 */
using UnityEngine;
using static noblesse.Define;

public class TopMenuHardCurrency : MonoBehaviour
{
    private UISprite m_spIcon;
    private UILabel m_lbAmount;
    private NoblessButton m_btnPlus;

    /// <summary>
    /// Fixed to ruby, and private so it cannot be changed from outside.
    /// </summary>
    private NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Ruby;

    public void Init()
    {
        m_spIcon = transform.Find("Sprite").GetComponent<UISprite>();
        // Assumes the item table has a ruby entry; a missing entry would fail on iconName.
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;

        m_lbAmount = transform.Find("Text").GetComponent<UILabel>();

        m_btnPlus = transform.Find("btnPlus").GetComponent<NoblessButton>();
        m_btnPlus.setMethod(gameObject, "OnClickPlusBtn", string.Empty, string.Empty);
        m_btnPlus.IsScaleChange = false;

        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;
        OnChange(m_CurType);
    }

    void OnDestroy()
    {
        if (Singleton<WorldData>.isInit && WorldData.Instance.m_playerData != null)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        if (this == null)
            return;

        // Events for other currencies are ignored.
        if (m_CurType.Equals(type))
        {
            ulong count = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type);

            m_lbAmount.text = Util.IntToStrBySpecificCulture(count);
        }
    }

    private void OnClickPlusBtn()
    {
        // While fierce battle matching is active, the shop is blocked and a toast is shown.
        if(LobbyUIManager.Instance.IsActiveFierceBattleMatching())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5735"));
            return;
        }

        // The ruby shop opens only while b_ableEscape is true.
        if (LobbyUIManager.Instance.b_ableEscape)
        {
            EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.Ruby);
        }
    }
}
