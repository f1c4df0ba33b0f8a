/*
 * Shows the play-time reward track: six slots bound to table ids 1 to 6, plus a label with the
 * stacked play time. UpdateUI compares that time and the player's LastRewardIdx with each slot's
 * table row to style it as claimed, claimable or locked. It also toggles the event window's new
 * mark.
 */
using System.Collections.Generic;
using UnityEngine;
public class EventPlayingGame : MonoBehaviour
{
    private UILabel m_lbRemainTime;
    private List<PlayingGameRewardData> rewardList;

    public void Init() 
    {
        rewardList = new List<PlayingGameRewardData>();
        // Slot children are named "1" to "6", and each name doubles as the slot's table id.
        for ( int n = 1; n < 7; n++) {
            PlayingGameRewardData data = transform.Find(n.ToString()).GetComponent<PlayingGameRewardData>(); 
            data.Init();
            data.SetData(n);
            rewardList.Add(data);
        }

        m_lbRemainTime = transform.Find("lbRemainTime").GetComponent<UILabel>();
    }

    public void Show()
    {
        this.transform.gameObject.SetActive(true);
        UpdateUI();
    }
    public void Close()
    {
        this.transform.gameObject.SetActive(false);
    }

    public void UpdateUI()
    {
        // Skips the refresh while the panel is hidden; Show activates the panel first and then
        // calls this.
        if (this.gameObject.activeInHierarchy) {
            float realTime = Singleton<WorldData>.Instance.m_playerData.PlayingInfo.GetRealStackTime();
            
            // Shows the whole number of realTime / 60; for example, 725 becomes 12.
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_190"), (int)(realTime / 60));
            bool isNewReward = false;
            for (int n = 0; n < rewardList.Count; n++) {
                PlayingGameRewardData data = rewardList[n];
                if (data.TableData.tableIndex <= Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx) {
                    data.OnDarkActive(true, true, true);
                    data.OnBackgroundActiveColor(false, true);
                } else if (data.TableData.AccessTime <= realTime && data.TableData.tableIndex.Equals(Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx + 1)) {
                    data.OnDarkActive(true, true, false);
                    data.OnBackgroundActiveColor(false, false);
                    isNewReward = true;
                } else {
                    data.OnDarkActive(true, false, false);
                    data.OnBackgroundActiveColor(true, true);
                }
            }
            if (windowNoblessEvent.Instance.GetNewIcon((int)NobDefine.EventToggleType.UseGame) != null) {
                windowNoblessEvent.Instance.GetNewIcon((int)NobDefine.EventToggleType.UseGame).SetActive(isNewReward);
            }
        }
    }
}
