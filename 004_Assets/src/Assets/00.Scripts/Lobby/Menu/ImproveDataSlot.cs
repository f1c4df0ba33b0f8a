/*
 * Fills one slot of a character improvement list and handles its selection. Init caches the child
 * widgets and hides the slot, so it must run before SetData. SetData shows one table row's icon,
 * name, stat value and level state and then reveals the slot. OnClick shares state with the
 * WindowImprove singleton: it moves the window's check marker onto this slot and either publishes
 * this row as the current selection or, in change mode, picks it as the exchange target.
 */
using UnityEngine;

public class ImproveDataSlot : MonoBehaviour
{
    /// <summary>
    /// Row last given to SetData; OnClick does nothing while it is null.
    /// </summary>
    NobTableData.CharacterImproveTableData m_curTableData = null;

    /// <summary>
    /// Whether the shown row is already learned; it drives both the level display and OnClick's
    /// branching.
    /// </summary>
    bool isLearnImprove = false;

    Transform m_transform = null;
    Transform m_trNotImprove = null;

    UISprite m_spIcon = null;
    UISprite m_spLevel = null;

    UILabel m_lbTitle = null;
    UILabel m_lbValue = null;
    UILabel m_lbLevel = null;
    UILabel m_lbIngChange = null;

    public NobTableData.CharacterImproveTableData CurTableData { get { return m_curTableData; } }

    public void Init()
    {
        m_transform = transform;

        m_trNotImprove = m_transform.Find("NotImprove").transform;
        m_trNotImprove.gameObject.SetActive(false);
        m_spIcon = m_transform.Find("sp_icon").GetComponent<UISprite>();
        m_spLevel = m_transform.Find("sp_level").GetComponent<UISprite>();
        m_lbTitle = m_transform.Find("lb_improveName").GetComponent<UILabel>();
        m_lbValue = m_transform.Find("lb_improveValue").GetComponent<UILabel>();
        m_lbLevel = m_transform.Find("lb_improveLevel").GetComponent<UILabel>();
        m_lbIngChange = m_transform.Find("lb_ingImproveChange").GetComponent<UILabel>();
        // The in-progress change label starts hidden and SetData hides it again on every refresh.
        m_lbIngChange.transform.gameObject.SetActive(false);

        m_transform.gameObject.SetActive(false);
    }

    public void SetData(NobTableData.CharacterImproveTableData tableData, bool isImprove)
    {
        if (GetIngImproveChangeLabel() != null )
            GetIngImproveChangeLabel().gameObject.SetActive(false);

        isLearnImprove = isImprove;
        m_curTableData = tableData;

        m_spIcon.spriteName = m_curTableData.iconName;
        m_lbTitle.text = m_curTableData.improveName;

        // Only Stat rows write the value label, so for other types it keeps whatever text a
        // previous SetData left there.
        if (m_curTableData.type == NobDefine.CHAR_IMPROVE_TYPE.Stat)
        {
            string statText = LanguageManager.GetText("Stat." + ((int)m_curTableData.statType).ToString());
            string valueText = string.Empty;

            // Percentage stats are scaled by 100 with a percent sign, for example 0.05 becomes
            // "5%"; Fix rows use one localized pattern and all other grow types use a second one.
            if (Util.IsPercentageStat(m_curTableData.statType) == true)
            {
                if (m_curTableData.growType == NobDefine.CHAR_IMPROVE_GROW_TYPE.Fix)
                    valueText = string.Format(LanguageManager.GetText ("Lab.sys.14"), (m_curTableData.value * 100).ToString () + "%");
                else
                    valueText = string.Format(LanguageManager.GetText ("Lab.sys.16"), (m_curTableData.value * 100).ToString () + "%");
            }
            else
            {
                // Attack speed is scaled by 1000 with no unit, so a value of 0.1 is shown as
                // "100".
                if (m_curTableData.statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
                {
                    if (m_curTableData.growType == NobDefine.CHAR_IMPROVE_GROW_TYPE.Fix)
                        valueText = string.Format(LanguageManager.GetText ("Lab.sys.14"), (m_curTableData.value * 1000).ToString ());
                    else
                        valueText = string.Format(LanguageManager.GetText ("Lab.sys.16"), (m_curTableData.value * 1000).ToString ());
                }
                else
                {
                    // Other flat stats show the table value unscaled.
                    if (m_curTableData.growType == NobDefine.CHAR_IMPROVE_GROW_TYPE.Fix)
                        valueText = string.Format(LanguageManager.GetText ("Lab.sys.14"), m_curTableData.value);
                    else
                        valueText = string.Format(LanguageManager.GetText ("Lab.sys.16"), m_curTableData.value);
                }
            }

            m_lbValue.text = statText + " " + valueText;
        }

        // Learned rows show either a max-level marker or "Lv.N"; unlearned rows turn gray, show a
        // localized text and reveal the NotImprove overlay.
        if (isImprove)
        {
            int maxLevel = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveMaxLevel(m_curTableData.group);
            // Max level is looked up per group, so a row at level 5 in a group whose maximum is 5
            // shows "Lv Max" in its own color.
            if (m_curTableData.level == maxLevel)
            {
                m_spLevel.color = new Color(1, 0, (234 / 255f));
                m_lbLevel.color = new Color(1, 0, 234 / 255f);
                m_lbLevel.text = "Lv Max";
            }
            else
            {
                m_spLevel.color = new Color(1, (174 / 255f), 0);
                m_lbLevel.color = Color.white;
                m_lbLevel.text = "Lv." + m_curTableData.level.ToString();
            }

            m_trNotImprove.gameObject.SetActive(false);
        }
        else
        {
            m_spLevel.color = Color.gray;
            m_lbLevel.color = Color.gray;
            m_lbLevel.text = LanguageManager.GetText("Lab.sys.05");

            m_trNotImprove.gameObject.SetActive(true);
        }

        m_transform.gameObject.SetActive(true);
    }

    public Transform GetIngImproveChangeLabel()
    {
        if (m_lbIngChange == null)
            return null;
        
        return m_lbIngChange.transform;
    }

    void OnClick()
    {
        if (m_curTableData == null)
            return;

        // The single shared check marker is reparented under this slot and its local position and
        // scale are reset, so it sits on the clicked slot whatever it was attached to before.
        WindowImprove.instance.m_improveCheck.transform.parent = transform;
        WindowImprove.instance.m_improveCheck.transform.localPosition = Vector3.zero;
        WindowImprove.instance.m_improveCheck.transform.localScale = Vector3.one;
        WindowImprove.instance.m_improveCheck.SetActive(true);

        // In normal mode the click becomes the window's current selection and decides which
        // materials to list.
        if (WindowImprove.instance.isImproveChange == false)
        {
            WindowImprove.instance.isLearnImprove = isLearnImprove;
            WindowImprove.instance.m_ImproveTableData = m_curTableData;
            WindowImprove.instance.SetChangeImproveButton(isLearnImprove);

            if (isLearnImprove == true)
            {
                // A learned row at max level lists no materials; below max it lists the next
                // level's row, read at tableIndex + 1, so each group's levels are expected to be
                // stored in consecutive indexes.
                int maxLevel = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveMaxLevel(m_curTableData.group);
                if (m_curTableData.level == maxLevel)
                {
                    WindowImprove.instance.SetMaterialData(null);
                }
                else
                {
                    NobTableData.CharacterImproveTableData nextData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(m_curTableData.tableIndex + 1);
                    WindowImprove.instance.SetMaterialData(nextData);
                }
            }
            else
            {
                // An unlearned row lists its own row's materials.
                WindowImprove.instance.SetMaterialData(m_curTableData);
            }
        }
        else
        {
            // Change mode needs a source selection from an earlier normal-mode click; without one
            // the click only moves the marker.
            if (WindowImprove.instance.m_ImproveTableData == null)
                return;

            if (isLearnImprove == true)
            {
                // A learned row cannot be an exchange target: a toast is shown, the target is
                // cleared, the marker is hidden and the exchange materials are emptied.
                CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0022");

                WindowImprove.instance.m_ImproveChangeTableData = null;
                WindowImprove.instance.m_improveCheck.SetActive(false);

                WindowImprove.instance.SetExchangeMaterialData(null);
            }
            else
            {
                // The target is this slot's group at the source's level; for example a level 3
                // source selects this group's level 3 row.
                WindowImprove.instance.m_ImproveChangeTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(CurTableData.group, WindowImprove.instance.m_ImproveTableData.level);
                WindowImprove.instance.SetExchangeMaterialData(WindowImprove.instance.m_ImproveChangeTableData);
            }
        }
    }
}
