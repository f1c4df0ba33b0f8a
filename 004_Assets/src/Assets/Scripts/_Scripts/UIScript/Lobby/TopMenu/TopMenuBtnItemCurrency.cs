/*
 * One entry in the currency drop-down, which shows the amount of its m_type and forwards clicks to
 * the target and method name passed to init. It subscribes to currency changes and updates its
 * label only when the changed type matches its own.
 */
using UnityEngine;
using static noblesse.Define;

public class TopMenuBtnItemCurrency : MonoBehaviour
{
    private UILabel m_lbAmount;
    private UISprite spIcon;

    private NoblessButton m_btn;

    /// <summary>
    /// Decides which currency this entry shows and which value TopMenuSoftCurrency adopts on click.
    /// </summary>
    public NobDefine.ITEM_TYPE m_type = NobDefine.ITEM_TYPE.Gold; // 아이템 인덱스

    public void init(GameObject target, string functionName)
    {
        m_lbAmount = transform.Find("Label").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(target, functionName, string.Empty, string.Empty);

        spIcon = transform.Find("Sprite").GetComponent<UISprite>();
        spIcon.transform.localPosition = new Vector3(-60, 0, 0);

        if (WorldData.Instance.m_tableLoader.GetItemData((int)m_type) != null)
        {
            spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_type).iconName;
        }
        else
        {
            // A type with no table entry gets an empty sprite name, so no icon is drawn.
            spIcon.spriteName = string.Empty;
        }

        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;
        // Fills the label right away instead of waiting for the first currency change.
        OnChange(m_type);
    }

    void OnDestroy()
    {
        if (Singleton<WorldData>.isInit && WorldData.Instance.m_playerData != null)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }

    public void OnClickBtn()
    {
    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        // A destroyed component compares equal to null under Unity's equality, so late events are
        // ignored.
        if (this == null)
            return;

        if (m_type.Equals(type))
        {
            ulong count = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type);
            // Amounts are ulong and are formatted through the culture-specific helper.
            m_lbAmount.text = Util.CombineString(Util.IntToStrBySpecificCulture(count));
        }
    }
}
