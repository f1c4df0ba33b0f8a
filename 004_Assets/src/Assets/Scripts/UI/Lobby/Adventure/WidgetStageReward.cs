/*
 * Shows the star reward track for the current story act: a "total/60" label, a fill gauge and one
 * reward slot under each button in SliderGroup. Init builds the slots, and SetSlider fills them
 * from the act's star table. SetSlider then marks each slot claimed, claimable or locked from the
 * clear data. A slot click goes to OnClickRewardAccept, which shows a toast, opens a preview or
 * sends a claim. ReceiveStoryStarReward adds the granted reward to the act's claimed list and
 * calls SetSlider again to redraw. Init must run before SetSlider, because SetSlider reads the
 * arrays that Init fills.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientCommon;
using noblesse;
using static noblesse.Define;

/// <summary>
/// Per-slot state, added to each slot object in Init and read back through GetComponent by the
/// search, redraw and click code.
/// </summary>
public class StarRewardData : MonoBehaviour
{
    /// <summary>
    /// Star total needed for this slot, copied from SST_StarCount; the claim request sends this
    /// value, not the reward id.
    /// </summary>
    public int Reward_Star_Count;
    /// <summary>
    /// Reward id from SST_StarReward; AlreadyStarReward matches claimed ids from Star_Reward_List
    /// against this value.
    /// </summary>
    public int Reward_Star_Index;
    /// <summary>
    /// 0 means claimable, 1 means already claimed, 2 means not enough stars; OnClickRewardAccept
    /// branches on these values.
    /// </summary>
    public int isReceiveAble;
}

/// <summary>
/// 좌측 별 보상 위젯
/// </summary>
public class StarRewardWidget : MonoBehaviour
{
    UILabel m_lbTotalStar;
    UISprite m_spGuage;

    /// <summary>
    /// Sized for four entries; Init writes index i for each button found, so more than four buttons
    /// under SliderGroup would throw IndexOutOfRangeException.
    /// </summary>
    SlotData[] m_slots = new SlotData[4];
    NoblessButton[] m_btns;
    Transform[] m_trDark = new Transform[4];
    Transform[] m_trComplete = new Transform[4];

    public void Init()
    {
        m_lbTotalStar = transform.Find("Label").GetComponent<UILabel>();
        m_spGuage = transform.Find("SliderGroup/Guage").GetComponent<UISprite>();

        // Passing true includes inactive buttons, so hidden buttons still get a slot.
        m_btns = transform.Find("SliderGroup").GetComponentsInChildren<NoblessButton>(true);
        for (int i = 0; i < m_btns.Length; i++)
        {
            var go = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
            go.transform.parent = m_btns[i].transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one * 0.5f;
            go.AddComponent<StarRewardData>();
            SlotData sd = go.GetComponent<SlotData>();

            // The click target is this widget's GameObject and the handler is named by string, so
            // renaming OnClickRewardAccept breaks the click silently.
            sd.Init(true, gameObject, "OnClickRewardAccept");
            m_slots[i] = sd;
            // The overlays are cached per button so SetSlider can reset them before each redraw.
            m_trDark[i] = m_btns[i].transform.Find("DarkImg").transform;
            m_trComplete[i] = m_btns[i].transform.Find("Complete").transform;
        }
    }

    /// <summary>
    /// 중복확인
    /// </summary>
    private StarRewardData AlreadyStarReward(int checkIndex)
    {
        // Linear search over the slots; it returns the first slot whose reward id matches, or null
        // if none does.
        for (int i = 0; i < m_slots.Length; i++)
        {
            if (m_slots[i].GetComponent<StarRewardData>().Reward_Star_Index == checkIndex)
                return m_slots[i].GetComponent<StarRewardData>();
        }
        return null;
    }

    public void SetSlider(ClearStageList clearStage)
    {
        for (int i = 0; i < m_btns.Length; i++)
        {
            // The first pass resets every slot to locked: no glow, dark overlay and no complete
            // mark; the passes below then raise the state.
            m_btns[i].transform.Find("StarBox_Effect").gameObject.SetActive(false);

            int curPage = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
            // Act pages below 1 fall back to the act-1 star table.
            NobTableData.StoryStarTable starData = curPage < 1 ? Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(1) : Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(curPage);
            List<NobTableData.RewardTableData> rewardTableData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(starData.SST_StarReward[i]);

            // Only the first entry of the reward list picks the icon, as a character or as an
            // item.
            if (rewardTableData[0].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData charData = new CharData(rewardTableData[0].itemIndex);
                m_slots[i].SetCharData(charData, false);
            }
            else
            {
                ItemData itemData = new ItemData(rewardTableData[0].itemIndex); ;
                itemData.amount = 0;
                m_slots[i].SetItemData(itemData, false);
            }
            // Every slot starts in state 2 (not enough stars) before the clear data is applied.
            m_slots[i].GetComponent<StarRewardData>().isReceiveAble = 2;
            m_slots[i].GetComponent<StarRewardData>().Reward_Star_Count = starData.SST_StarCount[i];
            m_slots[i].GetComponent<StarRewardData>().Reward_Star_Index = starData.SST_StarReward[i];
            m_trDark[i].gameObject.SetActive(true);
            m_trComplete[i].gameObject.SetActive(false);
        }

        // With no clear data, the gauge reads 0/60 and all slots stay locked from the reset pass.
        if (clearStage == null)
        {
            float TotalStar = 0;
            m_lbTotalStar.text = Util.CombineString(new string[] { TotalStar.ToString(), "/60" });
            m_spGuage.fillAmount = TotalStar / 60f;
        }
        else
        {
            float TotalStar = clearStage.Story_total_star;
            // More claimed ids than slots stops the redraw here, so the label and gauge keep their
            // previous values.
            if (clearStage.Star_Reward_List.Count > m_slots.Length)
            {
                Debuger.LogError("data miss match");
                return;
            }

            for (int i = 0; i < clearStage.Star_Reward_List.Count; i++)
            {
                // Claimed ids that match no slot in the current act's table are ignored.
                StarRewardData srData = AlreadyStarReward(clearStage.Star_Reward_List[i]);
                if (srData != null)
                {
                    // The slot was parented under its button in Init, so parent.Find reaches that
                    // button's overlays.
                    srData.transform.parent.transform.Find("StarBox_Effect").gameObject.SetActive(false);
                    srData.isReceiveAble = 1;
                    srData.transform.parent.transform.Find("Complete").gameObject.SetActive(true);

                    srData.transform.parent.transform.Find("DarkImg").gameObject.SetActive(true);
                }
            }

            // Unclaimed slots are graded by threshold. For example, with 20 stars and thresholds
            // of 15 and 30, the first becomes 0 with its glow on and the second stays 2 and dark.
            for (int i = 0; i < m_slots.Length; i++)
            {
                StarRewardData srData = m_slots[i].GetComponent<StarRewardData>();
                if (srData.isReceiveAble != 1)
                {
                    srData.isReceiveAble = TotalStar >= srData.Reward_Star_Count ? 0 : 2;
                    srData.transform.parent.transform.Find("StarBox_Effect").gameObject.SetActive((TotalStar >= srData.Reward_Star_Count) ? true : false);
                    srData.transform.parent.transform.Find("Complete").gameObject.SetActive(false);
                    srData.transform.parent.transform.Find("DarkImg").gameObject.SetActive((TotalStar >= srData.Reward_Star_Count) ? false : true);
                }
            }

            // The maximum is fixed at 60; for example, 45 stars gives "45/60" and a fill of 0.75.
            m_lbTotalStar.text = Util.CombineString(new string[] { TotalStar.ToString(), "/60" });
            m_spGuage.fillAmount = TotalStar / 60f;
        }
    }

    void OnClickRewardAccept(GameObject obj)
    {
        int curState = obj.GetComponent<StarRewardData>().isReceiveAble;

        //이미 수령함
        if (curState == 1)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_352"));
            return;
        }
        ///별 개수를 채우지 못함
        if (curState == 2)
        {
            // For a locked slot, the table row whose star count equals the slot's threshold is
            // found and its reward list is opened as a preview; if thresholds repeat, the first
            // match wins.
            int curPage = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
            NobTableData.StoryStarTable starData = curPage < 1 ? Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(1) : Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(curPage);
            for (int i = 0; i < starData.SST_StarCount.Length; i++)
            {
                if (starData.SST_StarCount[i] == obj.GetComponent<StarRewardData>().Reward_Star_Count)
                {
                    List<NobTableData.RewardTableData> rewardTableData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(starData.SST_StarReward[i]);
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, rewardTableData, LanguageManager.GetText("UiText_353"), string.Empty, "UiText_631");
                    break;
                }
            }
            return;
        }

        // State 0: send a claim for the current act page with the slot's star threshold.
        noblesse.Req _request = new noblesse.Req();
        _request.protocol = noblesse.Protocol.name.STORY_STAR_REWARD;

        _request.story_star_reward = new noblesse.Packet.StoryStartReward.Req();
        _request.story_star_reward.act_num = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        _request.story_star_reward.reward_star = obj.GetComponent<StarRewardData>().Reward_Star_Count;

        // ReceiveStoryStarReward is passed for both callback parameters, so it handles every
        // result itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(_request, ReceiveStoryStarReward, ReceiveStoryStarReward, true);
    }


    /// <summary>
    /// On success, it records the reward locally and redraws; on the listed failures, it shows a
    /// toast or logs; any other result goes to the network manager's generic handler.
    /// </summary>
    void ReceiveStoryStarReward(noblesse.Ack res)
    {
        /// Success
        if (res.result == Result.tag.SUCCESS)
        {
            var act = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);
            // Appending the returned reward id to the local claimed list lets the SetSlider call
            // below mark the slot claimed without fetching data again.
            act.Star_Reward_List.Add(res.story_star_reward.reward_id);
            /// 보상 팝업
            List<NobTableData.RewardTableData> rewardTable = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(res.story_star_reward.reward_id);
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, rewardTable, LanguageManager.GetText("UiText_354"), string.Empty, "UiText_631");
            // The refresh flag is set and passed straight to the top menu's post icon.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            ///상태 Update
            this.SetSlider(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage));
            return;
        }
        else if (res.result == Result.tag.STORY_STAR_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_355"));
        }
        else if (res.result == Result.tag.FIELD_MISSING)
        {
            Debug.LogError("invalid res");
        }
        /// 보상 횟수 제한
        else if (res.result == Result.tag.DUPLICATION_REWARD)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_356"));
        }
        else Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
    }
}
