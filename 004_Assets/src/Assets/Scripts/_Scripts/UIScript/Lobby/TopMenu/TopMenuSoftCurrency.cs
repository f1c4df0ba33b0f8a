/*
 * Shows the amount of a selectable currency in the lobby top menu, with a drop-down of
 * per-currency buttons to switch which one is shown. Init caches children, binds the buttons and
 * initialises every TopMenuBtnItemCurrency under "Object" with OnClickItem as their callback. It
 * then subscribes to currency changes and draws once. Picking an entry sets m_CurType and redraws
 * the icon, the amount and the plus button's visibility.
 */
using UnityEngine;
using static noblesse.Define;

public class TopMenuSoftCurrency : MonoBehaviour
{
    private Transform m_tDropDown;
    private TopMenuBtnItemCurrency[] m_btns;

    private UISprite m_spIcon;
    private UILabel m_lbAmount;
    private NoblessButton m_btn;
    private NoblessButton m_btnPlus;
    private NoblessButton m_Dark;

    /// <summary>
    /// The shown currency, which starts as gold; OnClickItem replaces it with the picked entry's
    /// type.
    /// </summary>
    public NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Gold;

    public void Init()
    {
        m_spIcon = transform.Find("Sprite").GetComponent<UISprite>();
        m_lbAmount = transform.Find("Text").GetComponent<UILabel>();

        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(gameObject, "OnClickMenu", string.Empty, string.Empty);

        m_btnPlus = transform.Find("btnPlus").GetComponent<NoblessButton>();
        m_btnPlus.setMethod(gameObject, "OnClickPlusBtn", string.Empty, string.Empty);
        m_btnPlus.IsScaleChange = false;

        m_tDropDown = transform.Find("Object");

        m_Dark = m_tDropDown.Find("spDark").GetComponent<NoblessButton>();
        // The dark background also routes to OnClickItem, which closes the drop-down first in
        // every case.
        m_Dark.setMethod(gameObject, "OnClickItem", string.Empty, string.Empty);
        // Passing true also finds entries on inactive objects, which matters once the drop-down is
        // hidden.
        m_btns = m_tDropDown.GetComponentsInChildren<TopMenuBtnItemCurrency>(true);
        
        foreach (TopMenuBtnItemCurrency btnItem in m_btns)
            btnItem.init(gameObject, "OnClickItem");

        m_tDropDown.gameObject.SetActive(false);

        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;
        Draw();
    }

    void OnDestroy()
    {
        if (Singleton<WorldData>.isInit && WorldData.Instance.m_playerData != null)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }


    private void OnClickMenu()
    {
        m_tDropDown.gameObject.SetActive(!m_tDropDown.gameObject.activeSelf);
    }

    private void OnClickItem(GameObject obj)
    {
        m_tDropDown.gameObject.SetActive(false);

        TopMenuBtnItemCurrency btn = obj.GetComponent<TopMenuBtnItemCurrency>();

        // The type changes and a redraw happens only when the sender carries a
        // TopMenuBtnItemCurrency.
        if (btn != null)
        {
            m_CurType = btn.m_type;
            Draw();
        }
    }

    private void ActivePlusBtn()
    {
        // The plus button is visible for ruby and gold and hidden for every other type.
        switch(m_CurType)
        {
            case NobDefine.ITEM_TYPE.Ruby:
            case NobDefine.ITEM_TYPE.Gold:
                m_btnPlus.gameObject.SetActive(true);
                break;

            default:
                m_btnPlus.gameObject.SetActive(false);
                break;
        }
    }

    #region PublicFunc
    /// <summary>
    /// The changed type is ignored, so a change to any currency redraws the shown one.
    /// </summary>
    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        Draw();
    }

    public void Draw()
    {
        if (this == null)
            return;

        // Runs first so that the plus button matches the current type before the amount is drawn.
        ActivePlusBtn();

        // Assumes the item table has an entry for m_CurType; a missing entry would fail on
        // iconName.
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;
        ulong count = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(m_CurType);

        m_lbAmount.text = Util.IntToStrBySpecificCulture(count);
    }
    #endregion

    private void OnClickPlusBtn()
    {
        if (LobbyUIManager.Instance.IsActiveFierceBattleMatching())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5735"));
            return;
        }

        if (LobbyUIManager.Instance.b_ableEscape)
        {
            // Only gold opens a shop here. Any other type, ruby included, logs an error and opens
            // nothing.
            switch (m_CurType)
            {
            
                case NobDefine.ITEM_TYPE.Gold:
                    EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.GOLD);
                    break;

                default:
                    Debuger.LogError("undefined type : " + m_CurType);
                    break;
            }
        }
    }
}
