/*
 * Renders one guild member's mercenary as a row: a cloned common slot shows the character, a label
 * shows level, optional title and nickname, and a button opens the character's info popup. Init
 * must run once before SetData, and SetData must run before the detail button is used, because
 * OnDetailMercenary reads the data SetData stored.
 */
using UnityEngine;

public class RaidMecrenaryChildRender : MonoBehaviour
{
    Transform m_transform;
    Transform m_slotPos;
    public SlotData m_slotData;
    UILabel m_lbInfo;
    UILabel m_lbCharName;

    NoblessButton m_btnDetail;

    GarmunMemberRaidData curGarmunMemberRaidData;

    public void Init()
    {
        m_transform = transform;
        m_slotPos = m_transform.Find("pos").transform;

        // The slot is cloned at runtime and given the "pos" marker's local position and scale, so
        // moving that marker moves the slot.
        var resObj = ResourcesLoader.Load("UI/Common/Slot");
        GameObject node = Instantiate(resObj) as GameObject;
        node.transform.parent = m_transform;
        node.transform.localPosition = m_slotPos.localPosition;
        node.transform.localScale = m_slotPos.localScale;
        m_slotData = node.GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty", false);

        m_lbInfo = m_transform.Find("lb_info").GetComponent<UILabel>();
        m_lbCharName = m_transform.Find("lb_charName").GetComponent<UILabel>();
        m_btnDetail = m_transform.Find("btn_detail").GetComponent<NoblessButton>();
        m_btnDetail.setMethod(gameObject, "OnDetailMercenary", string.Empty, string.Empty);
        m_transform.gameObject.SetActive(false);
    }

    public void SetData(GarmunMemberRaidData data, bool isBenCharCheck)
    {
        curGarmunMemberRaidData = data;
        m_slotData.SetCharData(data.raidFriendData, false, false, false, isBenCharCheck);
        // Only the level prefix is coloured. The title and its trailing space are added only when
        // fierceBattleTitle is non-empty.
        if (data.fierceBattleTitle == string.Empty)
        {
            m_lbInfo.text = Util.CombineString("[FFFF00]Lv.", data.level.ToString(), "[-] ", data.nickName);
        }
        else
        {
            m_lbInfo.text = Util.CombineString("[FFFF00]Lv.", data.level.ToString(), "[-] ", data.fierceBattleTitle, " ", data.nickName);
        }

        m_lbCharName.text = data.raidFriendData.tableData.name;

        NoblessButton noblessButton = m_transform.GetComponent<NoblessButton>();
        noblessButton.IsScaleChange = false;
        // Row clicks go to the team-setting screen only when it exists. Otherwise the button keeps
        // whatever target it already had.
        if (GarmunRaidReady.instance.m_raidTeamSetting != null)
        {
            noblessButton.setMethod(GarmunRaidReady.instance.m_raidTeamSetting.gameObject, "OnClickGarmunMemberRiadSlot", string.Empty, string.Empty);
        }
        m_transform.gameObject.SetActive(true);
    }

    void OnDetailMercenary()
    {
        CommonMsgBox.instance.HideToast();
        CharData mercenaryData = curGarmunMemberRaidData.raidFriendData;
        CommonMsgBox.instance.ShowCharInfoPopup(mercenaryData, null, false);
    }
}
