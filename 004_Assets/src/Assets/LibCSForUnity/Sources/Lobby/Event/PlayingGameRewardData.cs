/*
 * Drives one slot of the play-time reward track: it shows the slot's table row, takes its styling
 * from EventPlayingGame, and sends the claim. Init caches the child widgets and must run before
 * SetData, which loads the row that TableData exposes to the list. After a successful claim, the
 * handler records the index in player data and plays the stamp animation, which then asks the list
 * to restyle every slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayingGameRewardData : MonoBehaviour
{
    private Transform m_transform;
    private UILabel m_lbTime;
    private UILabel m_lbRewardAmount;
    private UISprite m_spRewardIcon;
    private NoblessButton m_btnReceive;
    private GameObject m_dark;
    private UISprite m_spRound;
    private GameObject m_complete;
    private NobTableData.AccessEventTableData m_tableData;

    public NobTableData.AccessEventTableData TableData { get { return m_tableData; } }

    public void Init()
    {
        this.m_transform = this.transform;

        this.m_lbTime = m_transform.Find("lbTime").GetComponent<UILabel>();
        this.m_lbRewardAmount = m_transform.Find("lbRewardAmount").GetComponent<UILabel>();
        this.m_spRewardIcon = m_transform.Find("RewardIcon").GetComponent<UISprite>();
        this.m_btnReceive = m_transform.Find("Btn_Receive").GetComponent<NoblessButton>();
        // The receive button calls OnClickRewardReceive on this object by method name.
        this.m_btnReceive.setMethod(gameObject, "OnClickRewardReceive", string.Empty, string.Empty);
        this.m_dark = m_transform.Find("SpDark").gameObject;
        this.m_spRound = m_transform.Find("Round").GetComponent<UISprite>();
        this.m_complete = m_transform.Find("Complete").gameObject;
    }

    public void SetData(int table_id)
    {
        this.m_tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAccessEventTableData(table_id);
        NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_tableData.RewIndex);
        // AccessTime is divided by 60 for the same text format the list uses for the stacked time.
        m_lbTime.text = string.Format(LanguageManager.GetText("UiText_190"), m_tableData.AccessTime / 60);
        m_lbRewardAmount.text = Util.CombineString(itemData.name, " ", Util.NumToCommaStr(m_tableData.RewAmount));
        m_spRewardIcon.spriteName = m_tableData.RewIcon;
    }

    /// <summary>
    /// Callers use three combinations. Claimed (true, true, true) sets sprite BTN_012, a blue round
    /// and the complete stamp. Claimable (true, true, false) sets BTN_012 with a black round.
    /// Locked (true, false, false) sets BTN_014. The final round color is decided by isReceive.
    /// </summary>
    public void OnDarkActive(bool b, bool isComplete = false, bool isReceive = false)
    {
        m_spRound.color = b ? Color.black : new Color(0.039f, 0.69f, 1);
        m_btnReceive.GetComponent<UISprite>().spriteName = isComplete ? "BTN_012" : "BTN_014";
        m_dark.gameObject.SetActive(b);
        m_spRound.color = isReceive ? new Color(0.039f, 0.69f, 1) : Color.black;
        m_complete.SetActive(isReceive);
    }

    /// <summary>
    /// Callers run this after OnDarkActive, so isDark here decides whether the dark overlay stays
    /// visible: shown for claimed and locked slots, hidden for the claimable one.
    /// </summary>
    public void OnBackgroundActiveColor(bool isClick, bool isDark)
    {
        m_transform.GetComponent<UISprite>().color = isClick ? Color.white : new Color(0.039f, 0.69f, 1);
        m_dark.gameObject.SetActive(isDark);
    }

    public void OnClickRewardReceive()
    {
        noblesse.Req req = new noblesse.Req();

        req.protocol = noblesse.Protocol.name.ACCESS_REWARD;
        req.access_reward = new noblesse.Packet.AccessReward.Req();

        req.access_reward.event_info = new noblesse.Common.EventQuestAction();
        // Pending access-event quest clears are sent along with the claim, and event_update tells
        // the server whether the list holds any.
        List<noblesse.Common.EventQuestAction.UpdateAction> eventClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_ACCESS_EVENT);
        if (eventClearList.Count == 0) {
            req.access_reward.event_info.event_update = false;
        } else {
            req.access_reward.event_info.event_update = true;
            req.access_reward.event_info.update_list.AddRange(eventClearList);
        }

        // The step is identified to the server by its table index.
        req.access_reward.access_index = m_tableData.tableIndex;
        // Both callbacks point to ReciveAccessReward, so failures are handled there too.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveAccessReward, ReciveAccessReward, true);
    }

    void ReciveAccessReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS) {
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            // Recording the index locally makes the list show this slot as claimed and the next
            // one as the candidate.
            Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx = m_tableData.tableIndex;
            CompleteScale();
        } else if (res.result == noblesse.Result.tag.ACCESS_TIME_ERROR) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
        } else if (res.result == noblesse.Result.tag.FREE_TIME_ERROR) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_191"));
        } else {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    void CompleteScale()
    {
        // The stamp starts at twice its size and shrinks to normal over 0.2 seconds on an ease-out
        // curve.
        m_complete.transform.localScale = Vector3.one * 2.0f;
        m_complete.SetActive(true);
        Hashtable hash_start = new Hashtable();
        hash_start.Add("scale", Vector3.one);
        hash_start.Add("islocal", true);
        hash_start.Add("time", 0.2f);
        hash_start.Add("easetype", iTween.EaseType.easeOutQuad);
        iTween.ScaleTo(m_complete, hash_start);
        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
        // Restyles every slot, this one included, using the new LastRewardIdx.
        windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();
    }
}
