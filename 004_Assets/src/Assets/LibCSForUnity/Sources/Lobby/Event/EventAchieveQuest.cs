/*
 * Drives one event panel that lists event quests for two goal types, shows progress toward the
 * last quest, and lets the player claim the final reward. Init builds the slot list once, cloning
 * the template group so there are enough slots for the larger of the two quest counts. Show or
 * UpdateUI then fills those slots for the chosen type from the table loader and the player's saved
 * last_index. The chosen type is kept in m_sendSeverGoalType; OnClickReward sends it to the server
 * and OnReciveReward reads it back to update local player data and redraw. Init must run before
 * any other call, since every other method uses the widgets it caches.
 */
using System.Collections.Generic;
using UnityEngine;
using NobDefine;
public class EventAchieveQuest : MonoBehaviour
{
    /// <summary>
    /// Slots from all groups in grid order; UpdateUI fills the first maxCount of them and hides the
    /// rest.
    /// </summary>
    private List<AchieveRewardData> rewardList;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private UISlider m_slider;
    private UILabel m_lbSliderValue;
    private UISprite m_spRewardIcon;
    private UILabel m_lbRewardValue;
    private UILabel m_lbRate;
    private NoblessButton m_btnReceive;
    /// <summary>
    /// Goal type last passed to Show. OnClickReward and OnReciveReward treat 1 as the guide type
    /// and 2 as the achieve type.
    /// </summary>
    private int m_sendSeverGoalType;

    public void Init()
    {
        rewardList = new List<AchieveRewardData>();
        this.m_scrollView = transform.Find("ChildList").GetComponent<UIScrollView>();
        this.m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();

        // Takes the larger of the quest counts for types 1 and 2, so one set of slots fits either
        // type.
        int countMaxis = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(1) >= Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(2) ?
            Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(1) : Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(2);

        // Ceiling division into groups of six: for counts 10 and 14, countMaxis is 14 and (14 + 5)
        // / 6 gives 3 groups.
        int childMaxis = (countMaxis + 5) / 6;

        Transform tf = transform.Find("ChildList/Grid/Group").transform;

        // Slots in a group are found by the child names "0", "1" and so on, so each group's
        // children must be named by their position.
        for (int index = 0; index < tf.childCount; index++) {
            AchieveRewardData atg = tf.transform.Find(index.ToString()).GetComponent<AchieveRewardData>();
            atg.Init();
            rewardList.Add(atg);
        }

        // Starts at 1 because the template group already counts as the first group; with 3 groups
        // this makes 2 clones.
        for (int index = 1; index < childMaxis; index++) {
            GameObject temp = Instantiate(tf.gameObject) as GameObject;
            // Clones go under the grid so Reposition lays them out beside the template; localScale
            // is reset to one after reparenting.
            temp.transform.parent = this.m_grid.transform;
            temp.transform.localScale = Vector3.one;
            for (int index2 = 0; index2 < temp.transform.childCount; index2++) {
                AchieveRewardData atg = temp.transform.Find(index2.ToString()).GetComponent<AchieveRewardData>();
                atg.Init();
                rewardList.Add(atg);
            }
        }

        // Lays out the grid once all clones exist.
        m_grid.Reposition();

        this.m_slider = this.transform.Find("BG_Top/Slider").GetComponent<UISlider>();
        this.m_lbSliderValue = this.m_slider.transform.Find("Label").GetComponent<UILabel>();

        this.m_spRewardIcon = this.transform.Find("BG_Top/Reward/RewIcon").GetComponent<UISprite>();
        this.m_lbRewardValue = this.transform.Find("BG_Top/Reward/RewAmount").GetComponent<UILabel>();

        this.m_btnReceive = this.transform.Find("BG_Top/Btn_Receive").GetComponent<NoblessButton>();
        this.m_btnReceive.IsScaleChange = false;
        // The button calls OnClickReward on this object by method name.
        this.m_btnReceive.setMethod(this.gameObject, "OnClickReward", string.Empty, string.Empty);

        this.m_lbRate = this.transform.Find("BG_Top/Label").GetComponent<UILabel>();
    }

    public void Show(int toggleNumber)
    {
        UpdateUI(toggleNumber);
        // Stored after UpdateUI runs, so the claim button targets the type last shown.
        m_sendSeverGoalType = toggleNumber;
        int clearCount = 0;
        int maxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(toggleNumber);
        
        NobTableData.AchieveEventTableData lastData = Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData(toggleNumber);
        
        if (toggleNumber == (int)NobDefine.EVENT_GOALTYPE.Guide) {
            GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
            m_lbRate.text = LanguageManager.GetText("UiText_189");
            // last_index counts up from a base for each type. With base B, maxCount 10 and
            // last_index B + 7, clearCount is 7. Once the final reward is taken, last_index
            // becomes EventFinishIndex and clearCount is the full count.
            clearCount = guideInfo.EventInfo.last_index == NobDefine.Constant.EventFinishIndex ? maxCount : guideInfo.EventInfo.last_index - NobDefine.Constant.EventGuideIndex;
            m_btnReceive.GetComponent<UISprite>().spriteName = guideInfo.EventInfo.last_index == NobDefine.Constant.EventGuideIndex + maxCount ? "BTN_012" : "BTN_014";
            // The claim button is live only when last_index is exactly base + maxCount, meaning
            // every quest is cleared and the final reward is still unclaimed.
            m_btnReceive.GetComponent<BoxCollider>().enabled = guideInfo.EventInfo.last_index == NobDefine.Constant.EventGuideIndex + maxCount ? true : false;
        } else if (toggleNumber == (int)NobDefine.EVENT_GOALTYPE.Achieve) {
            // Only the achieve branch resets the scroll position.
            m_scrollView.SetDragAmount(0, 0, false);
            AchieveEventInfo ach_info = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;
            m_lbRate.text = LanguageManager.GetText("UiText_188");
            clearCount = ach_info.EventInfo.last_index == NobDefine.Constant.EventFinishIndex ? maxCount : ach_info.EventInfo.last_index - NobDefine.Constant.EventAchieveIndex;
            m_btnReceive.GetComponent<UISprite>().spriteName = ach_info.EventInfo.last_index == NobDefine.Constant.EventAchieveIndex + maxCount ? "BTN_012" : "BTN_014";
            m_btnReceive.GetComponent<BoxCollider>().enabled = ach_info.EventInfo.last_index == NobDefine.Constant.EventAchieveIndex + maxCount ? true : false;
        }

        // Character rewards use the HeroIcon atlas at 0.35 scale, and any other category uses the
        // BloodStone atlas at 0.5. MakePixelPerfect resets the sprite to its native size before
        // the scale is applied.
        if (lastData.RewCateory == NobDefine.ITEM_CATEGORY.Character) {
            m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
            m_spRewardIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(lastData.RewIndex).iconName;
            m_spRewardIcon.MakePixelPerfect();
            m_spRewardIcon.transform.localScale = Vector3.one * 0.35f;
        } else {
            m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
            m_spRewardIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(lastData.RewIndex).iconName;
            m_spRewardIcon.MakePixelPerfect();
            m_spRewardIcon.transform.localScale = Vector3.one * 0.5f;
        }
        
        m_lbRewardValue.text = Util.NumToCommaStr(lastData.RewAmount);

        // Progress is rounded to two decimals: 7 of 10 gives 0.7, which is drawn on the slider and
        // shown as a percent followed by the fraction.
        float rate = Util.Round((float)clearCount / (float)maxCount, 2);
        m_slider.value = rate;
        m_lbSliderValue.text = Util.CombineString((rate * 100).ToString(), "%(", clearCount.ToString(), "/", maxCount.ToString(), ")");

        this.transform.gameObject.SetActive(true);
    }

    public void UpdateUI(int toggleNumber)
    {
        // Base index for the type. Slot n gets table index base + n + 1, so the first slot is base
        // + 1.
        int maxIndex = (toggleNumber == (int)NobDefine.EVENT_GOALTYPE.Achieve) ? NobDefine.Constant.EventAchieveIndex : NobDefine.Constant.EventGuideIndex;
        int maxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(toggleNumber);
        int clearCount = 0;

        if (toggleNumber == (int)NobDefine.EVENT_GOALTYPE.Achieve) {
            AchieveEventInfo ach_info = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;
            clearCount = ach_info.EventInfo.last_index == NobDefine.Constant.EventFinishIndex ?
                maxCount : ach_info.EventInfo.last_index - NobDefine.Constant.EventAchieveIndex;
            m_btnReceive.GetComponent<UISprite>().spriteName = Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index == NobDefine.Constant.EventAchieveIndex + maxCount ? "BTN_012" : "BTN_014";
            m_btnReceive.GetComponent<BoxCollider>().enabled = Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index == NobDefine.Constant.EventAchieveIndex + maxCount ? true : false;
            // Turns on the new mark for toggle 1 in the achieve branch and for toggle 2 in the
            // other branch.
            windowNoblessEvent.Instance.GetNewIcon(1).SetActive(true);
        } else {
            GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
            clearCount = guideInfo.EventInfo.last_index == NobDefine.Constant.EventFinishIndex ?
                maxCount : guideInfo.EventInfo.last_index - NobDefine.Constant.EventGuideIndex;
            m_btnReceive.GetComponent<UISprite>().spriteName = Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index == NobDefine.Constant.EventGuideIndex + maxCount ? "BTN_012" : "BTN_014";
            m_btnReceive.GetComponent<BoxCollider>().enabled = Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index == NobDefine.Constant.EventGuideIndex + maxCount ? true : false;
            windowNoblessEvent.Instance.GetNewIcon(2).SetActive(true);
        }

        float rate = Util.Round((float)clearCount / (float)maxCount, 2);
        m_slider.value = rate;
        m_lbSliderValue.text = Util.CombineString((rate * 100).ToString(), "%(", clearCount.ToString(), "/", maxCount.ToString(), ")");

        // Relies on rewardList holding at least maxCount slots, which Init's group count is built
        // to provide.
        for (int n = 0; n < maxCount; n++) {
            rewardList[n].SetData(maxIndex + (n + 1), (toggleNumber == (int)EVENT_GOALTYPE.Achieve) ? true : false);
        }

        // Slots past this type's count are hidden.
        for (int n = maxCount; n < rewardList.Count; n++) {
            rewardList[n].gameObject.SetActive(false);
        }
    }
    public void Close()
    {
        this.transform.gameObject.SetActive(false);
    }

    void OnClickReward()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.EVENT_QUEST_REWARD;
        req.event_quest_reward = new noblesse.Packet.EventQuestReward.Req();
        req.event_quest_reward.quest_type = m_sendSeverGoalType;
        // Adds one to the quest count before adding the base, so with 10 quests the index sent is
        // base + 11.
        int maxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(m_sendSeverGoalType) + 1;
        // Type 1 uses the guide base; any other value uses the achieve base.
        req.event_quest_reward.quest_index = m_sendSeverGoalType == 1 ? NobDefine.Constant.EventGuideIndex + maxCount : NobDefine.Constant.EventAchieveIndex + maxCount;
        
        // The same handler is passed for both callbacks, so every result code ends up in
        // OnReciveReward.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveReward, OnReciveReward, true);
    }

    void OnReciveReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
            EventLobbyPresent.instance.IsRefresh = true;
            if (m_sendSeverGoalType == 2) {
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward = false;
                // Setting last_index to EventFinishIndex makes UpdateUI count every quest as
                // cleared and keeps the claim button off.
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index = NobDefine.Constant.EventFinishIndex;
                // Redraws through the window's own EventAchieveQuest reference.
                windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(2);
            } else if (m_sendSeverGoalType == 1) {
                Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward = false;
                Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index = NobDefine.Constant.EventFinishIndex;
                windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(1);
            }
            // Forces the button into its disabled look after the redraw.
            m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnReceive.GetComponent<BoxCollider>().enabled = false;
            
        } else if (res.result == noblesse.Result.tag.DUPLICATION_REWARD) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
        } else if (res.result == noblesse.Result.tag.ACCESS_TIME_ERROR) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
        } else if (res.result == noblesse.Result.tag.QUEST_ACTION_LACK) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
        } else {
            // Results without a toast of their own go to the network manager's generic handler.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
}
