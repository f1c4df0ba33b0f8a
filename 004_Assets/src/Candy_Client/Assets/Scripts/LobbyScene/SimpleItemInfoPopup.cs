/*
 * Builds a small detail panel for a sub-item and places it next to a given screen point. UiInit
 * must run first: it wraps the "SubItem" child and hides it. ShowSubItem then fills the panel
 * through SubItemUI.SetData, which reads the item, sub-item, char and language tables, and moves
 * the panel. The panel's close button reaches CloseSubItem by method name on this popup's
 * GameObject.
 */
using UnityEngine;

using UnionAssets.FLE;

public class SimpleItemInfoPopup : MonoBehaviour
{
    SubItemUI m_subItemUI;

    /// <summary>
    /// Wraps the GameObject behind a Transform, so each nested helper can show, hide or move its
    /// part of the hierarchy through one handle.
    /// </summary>
    abstract class ContanerUI : UnionAssets.FLE.EventDispatcher
    {
        protected GameObject Container;
        protected ContanerUI(Transform t)
        {
            Container = t.gameObject;
        }
        public void SetActive(bool b)
        {
            Container.SetActive(b);
        }
        public Transform transform { get { return Container.transform; } }
    }
    class IconGroup : ContanerUI
    {
        UISprite m_spIcon;
        UISprite m_spRank;

        /// <summary>
        /// Expects children named "Icon" and "Rank" with UISprite components; if either is absent,
        /// Find returns null and construction throws.
        /// </summary>
        public IconGroup(Transform t) : base (t)
        {
            m_spIcon = t.Find("Icon").GetComponent<UISprite>();
            m_spRank = t.Find("Rank").GetComponent<UISprite>();
        }
        public void SetItemIcon(ItemData data)
        {
            SetIcon(Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone"), data.tableData.iconName, (int)data.tableData.grade);
        }
        public void SetCharIcon(CharData data)
        {
            // For a character, the table's basePath is used as the sprite name and its value as
            // the rank number.
            SetIcon(Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone"), data.tableData.basePath, data.tableData.value);
        }
        void SetIcon(UIAtlas atlas, string IconName, int rank)
        {
            m_spIcon.atlas = atlas;
            m_spIcon.spriteName = IconName;
            // The rank sprite name is "Rank0" followed by the number, so grade 3 gives "Rank03"
            // and grade 12 gives "Rank012".
            m_spRank.spriteName = Util.CombineString("Rank0", rank.ToString());
            // Resizes the rank widget to the pixel size of the newly chosen sprite.
            m_spRank.MakePixelPerfect();
        }
    }

    class SubItemUI : ContanerUI
    {
        readonly float SPACING_UNIQUE_TARGET = 10;

        UISprite m_spBack;
        UILabel m_lbTitle;
        NoblessButton m_btnClose;

        UILabel m_lbItemName;
        UILabel m_lbOption;
        UILabel m_lbUniqueTarget;
        UILabel m_lbUniqueOption;

        IconGroup m_iconGroup;

        public SubItemUI(Transform t, GameObject functionTarget) : base(t)
        {
            m_lbTitle = t.Find("LabelTitle").GetComponent<UILabel>();
            m_spBack = t.Find("BG").GetComponent<UISprite>();
            m_btnClose = t.Find("BtnClose").GetComponent<NoblessButton>();
            // The button calls "CloseSubItem" by name on functionTarget, so renaming that public
            // method silently disconnects the button.
            m_btnClose.setMethod(functionTarget, "CloseSubItem", string.Empty, string.Empty);

            m_lbItemName = t.Find("LabelMain").GetComponent<UILabel>();
            m_lbOption = t.Find("LabelOption").GetComponent<UILabel>();
            m_lbUniqueTarget = t.Find("LabelUniqueTarget").GetComponent<UILabel>();
            m_lbUniqueOption = t.Find("LabelUniqueOption").GetComponent<UILabel>();

            m_iconGroup = new IconGroup(t.Find("ItemIcon"));
        }

        public void Close()
        {
            SetActive(false);
        }
        public void SetData(ItemData data, CharData charData)
        {
            m_iconGroup.SetItemIcon(data);
            m_iconGroup.SetActive(true);
            m_lbItemName.text = data.tableData.name;

            NobTableData.SubItemTableData subItemData = null;
            // When the table has no entry for this index, subItemData stays null and the option
            // and unique labels keep whatever text they showed before.
            Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(data.tableIndex, out subItemData);
            if (subItemData != null)
                m_lbOption.text = WindowSubWeaponEquip.GetSkillOptionToString(subItemData.BaseSkillOptionList, data.enchant_lv);

            // A group index of 0 takes the target name from the item table using the sub-item's
            // own tableIndex; any other value takes it from the char table via
            // UniqueTargetCharTableIndex.
            if (subItemData != null && subItemData.UniqueTargetCharGroupIdx == 0)
            {
                m_lbUniqueTarget.text = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("soulweapon_19"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(subItemData.tableIndex).name));
            }
            else if (subItemData != null)
            {
                m_lbUniqueTarget.text = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("soulweapon_19"), Singleton<WorldData>.Instance.m_tableLoader.GetCharData(subItemData.UniqueTargetCharTableIndex).name));
            }

            if(subItemData != null)
                m_lbUniqueOption.text = WindowSubWeaponEquip.GetSkillOptionToString(subItemData.UniqueSkillOptionList, data.enchant_lv);

            // The panel is shown only after every label has been filled.
            SetActive(true);
        }
        public Vector2 GetUISize()
        {
            return new Vector2(m_spBack.width, m_spBack.height);
        }
    }    

    public void UiInit()
    {
        // Passes this GameObject as the close-button target.
        m_subItemUI = new SubItemUI(transform.Find("SubItem"), this.gameObject);
        m_subItemUI.Close();
    }

    #region PRIVATE
    void OnClosePopup(CEvent e)
    {
        
    }
    #endregion

    #region PUBLIC
    public void ShowSubItem(Vector2 pos, ItemData data, CharData charData)
    {
        m_subItemUI.SetData(data, charData);
 
        Vector2 uiSize = m_subItemUI.GetUISize();
        // pos is a world position; writing it and reading localPosition back converts it into the
        // parent's space, so a point mapping to local (100, 200) ends at (105, 195).
        m_subItemUI.transform.position = pos;
        pos = m_subItemUI.transform.localPosition;
        pos.x += 5;
        pos.y -= 5;
        m_subItemUI.transform.localPosition = pos;
    }
    public void CloseSubItem()
    {
        m_subItemUI.Close();
    }
    #endregion
}
