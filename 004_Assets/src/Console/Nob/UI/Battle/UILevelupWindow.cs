/*
 * Level-up popup placed on the dungeon result screen. Init attaches it under the result UI and
 * hides it. Show reads the account table rows for the old and new levels and fills four rows from
 * them: stamina, maximum stamina increase, a new player skill, and newly opened content. Rows that
 * don't apply hide themselves, and the grid is repositioned afterwards.
 */
using UnityEngine;

public class UILevelupWindow : MonoBehaviour {

    private Transform m_transform;

    private UILabel m_label;

    private GameObject m_closeBtn;

    private UIGrid m_grid;

    private GameObject m_slotAddStamina;    
    private UILabel m_lbMaxStamina;
    private UILabel m_lbPlaySkill;
    private UILabel m_lbContentOpen;

    private NobTableData.AccountTableData m_prevData;
    private NobTableData.AccountTableData m_curData;


    // Use this for initialization
    public void Init(UIDungeonResult resultUI) {
        m_transform = transform;
        // Reparented under the result UI, with scale and position reset so it sits at the parent's
        // origin.
        m_transform.parent = resultUI.transform;
        m_transform.localScale = Vector3.one;
        m_transform.localPosition = Vector3.zero;

        m_label = m_transform.Find("Level/LevelUp").GetComponent<UILabel>();
        m_closeBtn = m_transform.Find("BtnClose").gameObject;
        m_grid = m_transform.Find("Grid").GetComponent<UIGrid>();
        m_slotAddStamina = m_transform.Find("Slot0").gameObject;
        m_lbMaxStamina = m_grid.transform.Find("Label1").GetComponent<UILabel>();
        m_lbPlaySkill = m_grid.transform.Find("Label2").GetComponent<UILabel>();
        m_lbContentOpen = m_grid.transform.Find("Label3").GetComponent<UILabel>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Show(int oldLevel, int newLevel) {
        Singleton<SoundManager>.Instance.PlayUISound("ui_acclvup", 0.0f, 1.0f);

        // oldLevel -> newLevel
        m_prevData = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(oldLevel);
        // Both rows must be loaded before the Check calls, which read m_prevData and m_curData.
        m_curData = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(newLevel);

        m_label.text = newLevel.ToString();

        NGUITools.SetActive(m_transform.gameObject, true);

        CheckAddStaminaSlot();

        CheckMaxStaminaSlot();

        CheckPlaySkillSlot();

        CheckContentOpenSlot();

        // Runs after the optional labels are toggled so the grid lays out their final active
        // state.
        m_grid.Reposition();
    }

    // 스테미나 증가회복 슬롯
    private void CheckAddStaminaSlot() {
        // Slot0 sits outside the grid and is always filled, using the new level's maxEnergy in the
        // "UiText_176" format.
        var label = m_slotAddStamina.transform.Find("Label").GetComponent<UILabel>();
        label.text = string.Format(LanguageManager.GetText("UiText_176"), m_curData.maxEnergy);
    }
    
    // 최대치 증가슬롯
    private void CheckMaxStaminaSlot() {
        // Shown only when the maximum rises, e.g. 50 to 55 shows 5; an equal or lower value hides
        // the row.
        var inc = m_curData.maxEnergy - m_prevData.maxEnergy;
        if(inc > 0) {
            m_lbMaxStamina.gameObject.SetActive(true);
            m_lbMaxStamina.text = string.Format(LanguageManager.GetText("UiText_177"), inc);
        }
        else {
            m_lbMaxStamina.gameObject.SetActive(false);
        }
    }

    // 플레이를 위한 새 스킬
    private void CheckPlaySkillSlot() {
        // Whether a new player skill opens is looked up by the new level's tableIndex.
        var isNewSkill = Singleton<WorldData>.Instance.m_tableLoader.IsOpenedNewPlayerSkill(m_curData.tableIndex);

        if(isNewSkill) {
            m_lbPlaySkill.gameObject.SetActive(true);
            m_lbPlaySkill.text = LanguageManager.GetText("UiText_178");
        }
        else {
            m_lbPlaySkill.gameObject.SetActive(false);
        }
    }

    // 출현 콘텐츠
    private void CheckContentOpenSlot() {
        var langID = string.Empty;

        // The new level's tableIndex is matched against four content levels. A match picks that
        // content's name text, which is then wrapped in the "UiText_183" format; no match leaves
        // langID empty and hides the row.
        if (m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)) {
            langID = "UiText_179"; // "일일던전";
        }
        else if (m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)) {
            langID = "UiText_180"; // "금단의탑";
        }
        else if (m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)) {
            langID = "UiText_181"; // "신비의연구소";
        }
        else if (m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_CHAOS)) {
            langID = "UiText_182"; // "카오스전쟁";
        }

        if(!string.IsNullOrEmpty(langID)) {
            m_lbContentOpen.gameObject.SetActive(true);

            string txt = LanguageManager.GetText(langID);
            m_lbContentOpen.text = string.Format(LanguageManager.GetText("UiText_183"), txt);
        }
        else {
            m_lbContentOpen.gameObject.SetActive(false);
        }
    }

    public void OnClickClose() {
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// Returns the close button object found in Init.
    /// </summary>
    public GameObject GetCloseButton() {
        return m_closeBtn;
    }
}
