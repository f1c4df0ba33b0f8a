/*
 * Shows a reward progress panel. It has a slider for a count against a maximum, a countdown to a
 * weekly settlement time, the icon and amount of the next score reward, and three buttons. Init
 * caches the widgets, stores the settlement day and hour, the maximum and a localized format
 * string, and routes all three buttons to OnClickBtn. Draw recomputes everything from the current
 * count and the last claimed reward index. Button clicks reach the owner only through the public
 * Action fields, which OnDestroy clears.
 */
using UnityEngine;
using System;
using noblesse.Net.packet;
using com.mivanix.noblesse.service.game;


public class RewardGuageSlider : MonoBehaviour
{
    #region MemberVal
    //직접 변경 가능 값
    UISlider m_slScore = null;// 점수를 나타내는 슬라이더
    UILabel m_lbPlayCount = null;//몇 회 중 몇 회를 플레이 했는지 텍스트
    UILabel m_lbRemainCalTime = null; //랭킹 정산 까지 남은 시간 나타내는 텍스트
    UISprite m_spIcon = null;
    UILabel m_lbRewardCount = null;
    NoblessButton m_btnBeforeInfo = null;
    NoblessButton m_btnGetReward = null;
    NoblessButton m_btnGetScoreReward = null;
    string strRemainLocalKey = null;
    #endregion

    #region CalulateTime
    private DayOfWeek CalculateDay;
    private DateTime CalculateTime;
	#endregion

    int maxVal = 0;
    public Action OnClickInfo;
    public Action OnClickReward;
    public Action OnClickScoreReward;
    #region Init

    /// <summary>
    /// The localeKey is resolved once into a format string with one placeholder, which Draw fills
    /// with the remaining time.
    /// </summary>
    public void Init(DayOfWeek day, DateTime t, int split, int max, String localeKey)
	{
        //각 게임 오브젝트들 초기화
        m_lbRemainCalTime = transform.Find("LabelTime").GetComponent<UILabel>();
        m_slScore = transform.Find("Slider").GetComponent<UISlider>();
        m_lbPlayCount = transform.Find("Slider/value").GetComponent<UILabel>();
        m_btnBeforeInfo = transform.Find("btnBeforeInfo").GetComponent<NoblessButton>();
        m_btnBeforeInfo.setMethod(gameObject, "OnClickBtn");
        m_btnGetReward = transform.Find("btnGetReward").GetComponent<NoblessButton>();
        m_btnGetReward.setMethod(gameObject, "OnClickBtn");
        m_btnGetScoreReward = transform.Find("btnGetScoreReward").GetComponent<NoblessButton>();
        m_btnGetScoreReward.setMethod(gameObject, "OnClickBtn");
        m_spIcon = transform.Find("icon").GetComponent<UISprite>();
        m_lbRewardCount = transform.Find("value").GetComponent<UILabel>();
        CalculateDay = day;
        CalculateTime = t;
		strRemainLocalKey = LanguageManager.GetText (localeKey);
        maxVal = max;
	}

    /// <summary>
    /// All three buttons call this method. It compares the sender with each cached button object
    /// and invokes the matching callback only if one is assigned.
    /// </summary>
    void OnClickBtn(GameObject go)
    {
        if(go.Equals(m_btnBeforeInfo.gameObject))
        {
            if(OnClickInfo != null)
                OnClickInfo();
        }
        else if(go.Equals(m_btnGetReward.gameObject))
        {
            if (OnClickReward != null)
                OnClickReward();
        }
        else if(go.Equals(m_btnGetScoreReward.gameObject))
        {
            if (OnClickScoreReward != null)
                OnClickScoreReward();
        }
    }
    #endregion

    #region Set
    public void Draw(int curVal, int lastrewardIdx, bool isGetReward, int RS_Group)
	{
        // Only the Hour of the stored settlement time is passed, so its minutes do not affect the
        // countdown.
        TimeSpan reTime = Util.GetLeftTimeUntilTargetTime( CalculateDay, CalculateTime.Hour);
        m_lbRemainCalTime.text = string.Format(strRemainLocalKey, Util.GetTimeToString(reTime));//보상 정산까지 :
        // The ratio is capped at 1. For example, curVal 7 with maxVal 5 gives 1.4, which becomes 1
        // and shows a full slider.
        float val = Mathf.Min(1, ((float)curVal / maxVal));
        m_slScore.value = val;
        // The text is clamped the same way, so 7 of 5 reads "5/5" rather than "7/5".
        m_lbPlayCount.text = curVal > maxVal ? Util.CombineString(maxVal.ToString(), "/", maxVal.ToString()) : Util.CombineString(curVal.ToString(), "/", maxVal.ToString());

        // The score reward button looks active (gold label, effect shown) only once the slider is
        // full. Otherwise its label is grey and its effect hidden.
        m_btnGetScoreReward.transform.Find("Label").GetComponent<UILabel>().color = val < 1 ? Color.gray : new Color(0.98f, 0.768f, 0.188f);
        m_btnGetScoreReward.transform.Find("effect").gameObject.SetActive(val >= 1);
        // Reward Score 테이블의 마지막 클리어 인덱스 보다 하나 큰 그룹 아이템으로 교체해준다.
        NobTableData.RewardScoreTableData data = null;
        // The reward shown is the row 5 above the last claimed index, and 25 wraps back to 5. For
        // example, last index 10 shows row 15, and last index 25 shows row 5.
        if (lastrewardIdx == 25)
            data = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(RS_Group, 5);
        else
            data = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(RS_Group, (lastrewardIdx + 5));
        // The icon comes from the item table entry named by the reward row's RS_RewIndex, and the
        // count label shows RS_RewAmount.
        m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.RS_RewIndex).iconName;
        m_lbRewardCount.text = data.RS_RewAmount.ToString();
        SetRewardButtonAction(isGetReward);
	}

    /// <summary>
    /// The button's collider is enabled only when b is true, so it can be clicked only then. The
    /// sprite, label colour and effect switch together to match.
    /// </summary>
    public void SetRewardButtonAction(bool b)
    {
        m_btnGetReward.GetComponent<BoxCollider>().enabled = b;
        if (b)
        {
            m_btnGetReward.GetComponent<UISprite>().spriteName = "BTN_042";
            m_btnGetReward.transform.Find("Label").GetComponent<UILabel>().color = Color.yellow;
        }
        else
        {
            m_btnGetReward.GetComponent<UISprite>().spriteName = "BTN_044";
            m_btnGetReward.transform.Find("Label").GetComponent<UILabel>().color = Color.gray;
        }
        m_btnGetReward.transform.Find("effect").gameObject.SetActive(b);
    }
    #endregion
    /// <summary>
    /// Clearing the callbacks drops this object's references to whatever handlers its owner
    /// assigned.
    /// </summary>
    void OnDestroy()
    {
        OnClickInfo = null;
        OnClickReward = null;
        OnClickScoreReward = null;
    }
}
