/*
 * One entry in the stamina drop-down, which shows the count for its m_type and forwards clicks to
 * the target and method name passed to init. It subscribes to action point changes and redraws
 * only when the changed type matches. The owning menu also calls DrawImage directly before opening
 * the list.
 */
using UnityEngine;
using static noblesse.Define;

public class TopMenuBtnItemActionPoint : MonoBehaviour
{
    private UILabel m_lbAmount;
    private UISprite spIcon;

    private NoblessButton m_btn;

    /// <summary>
    /// Decides which stamina type this entry shows and which value the menu reads on click.
    /// </summary>
    public NobDefine.ITEM_TYPE m_type = NobDefine.ITEM_TYPE.Stamina_Story;

    public void init(GameObject target, string functionName)
    {
        m_lbAmount = transform.Find("Label").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(target, functionName, string.Empty, string.Empty);

        spIcon = transform.Find("Sprite").GetComponent<UISprite>();
        spIcon.transform.localPosition = new Vector3(-50, 0, 0);

        NobTableData.ItemTableData itemData = WorldData.Instance.m_tableLoader.GetItemData((int)m_type);

        // With no table entry, the icon keeps whatever sprite it already had.
        if (itemData != null)
            spIcon.spriteName = itemData.iconName;

        WorldData.Instance.m_playerData.m_ActionPointData.OnChange += OnChange;
        // Draws the count right away instead of waiting for the first change event.
        OnChange(m_type);
    }

    void OnDestroy()
    {
        if (Singleton<WorldData>.isInit && WorldData.Instance.m_playerData != null)
            WorldData.Instance.m_playerData.m_ActionPointData.OnChange -= OnChange;
    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        if (this == null)
            return;

        if (m_type.Equals(type))
            DrawImage();
    }

    public void DrawImage()
    {
        ActionPointInfo info = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_type);

        // Secret stamina shows only its current count; other types show "current / max".
        if (m_type == NobDefine.ITEM_TYPE.Stamina_Secret)
            m_lbAmount.text = Util.IntToStrBySpecificCulture(info.curCount);
        else
            m_lbAmount.text = Util.IntToStrBySpecificCulture(info.curCount) + " / " +
                Util.IntToStrBySpecificCulture(info.maxCount);
    }
}
