/*
 * Shows one player skill as a slot with level and step labels. Init places the shared slot prefab
 * under this object, caches the labels and hides the row. SetData fills the row and shows it, and
 * a click on the slot passes the skill to the player skill window.
 */
using UnityEngine;

public class PlayerNewSkillRender : MonoBehaviour
{
    private Transform m_transform;
    private PlayerSkillInfo m_PlayerSkillInfo;
    private SlotData m_slotData;
    private Transform m_trNew;
    private UILabel m_lbLevel;
    private UILabel m_lbStep;
    public PlayerSkillInfo PlayerSkillInfo { get { return m_PlayerSkillInfo; } }
    public SlotData SlotData { get { return m_slotData; } }

    /// <summary>
    /// Looked up from the lobby manager on every access instead of being cached. The cast expects
    /// the registered window to be a WindowPlayerSkill.
    /// </summary>
    private WindowPlayerSkill m_windowPlayerSkill
    {
        get { return (WindowPlayerSkill)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.PlayerSkill); }
    }

    public void Init()
    {
        m_transform = transform;

        Object obj = ResourcesLoader.Load("UI/Common/Slot");
        GameObject newObj = Instantiate(obj) as GameObject;
        if (newObj != null)
        {
            newObj.transform.parent = transform;
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one;
            m_slotData = newObj.GetComponent<SlotData>();
            // The slot reports clicks to this object's OnClickSlot by method name.
            m_slotData.Init(true, gameObject, "OnClickSlot", false);
        }

        m_trNew = m_transform.Find("sp_new");
        m_lbLevel = m_transform.Find("lb_level").GetComponent<UILabel>();
        m_lbStep = m_transform.Find("lb_step").GetComponent<UILabel>();

        m_transform.gameObject.SetActive(false);
    }

    public void SetData(PlayerSkillInfo data)
    {
        m_PlayerSkillInfo = data;
        bool boss = false;
        m_slotData.SetSkillData(data.skillData, boss, true, boss);
        m_slotData.SetSkillEnchantText(false);
        m_trNew.gameObject.SetActive(false);

        // At or above MaxStep the label reads MAX. Below it, the label shows NeedLevel + (enchant
        // + 1) × 2. For example, NeedLevel 10 and enchant 2 give Lv.16.
        if (data.skillData.enchant >= data.tableData.MaxStep)
        {
            m_lbLevel.text = "Lv.MAX";
        }
        else
        {
            m_lbLevel.text = Util.CombineString("Lv.", (data.tableData.NeedLevel + ((data.skillData.enchant + 1) * 2)).ToString());
        }

        m_lbStep.text = Util.CombineString(data.skillData.enchant.ToString(), "/", data.tableData.MaxStep.ToString());

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does nothing until SetData has supplied a skill.
    /// </summary>
    void OnClickSlot()
    {
        if (m_PlayerSkillInfo == null)
            return;

        // 시간 지난 항목 확인은 전체적으로 Off
        m_windowPlayerSkill.SetAccountNewSkillCheckOFF();

        // 슬롯 클릭시 새로운것 처리
        m_slotData.SetCheck(true);
        m_windowPlayerSkill.PlayerSkillData = m_PlayerSkillInfo;
        m_windowPlayerSkill.SetNewPlayerSkill(m_PlayerSkillInfo);
    }
}
