/*
 * Fills one row of the dungeon statistics list for a character and animates its share bar. Init
 * caches the child widgets, clears the bar and hides the row. SetCharData then writes the rank,
 * value, level, name and colors, and stores the share and a delay. When the row is activated,
 * OnEnable restarts GameOverSliderView, which waits for that delay and then fills the bar.
 * SetCharData therefore has to run before the row is shown, or the animation reads the previous or
 * default share and delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StatisticsCharSlot : MonoBehaviour {

    Transform m_transform;

    UIStatisticsWindow m_statisticsWindow;
    SlotData m_slotData;

    UISlider m_slider;
    UISprite m_spRank;
    UISprite m_spDunForeground;
    UILabel m_labelRank;
    UILabel m_labelValue;
    UILabel m_labelPecentage;
    UILabel m_labelLevel;
    UILabel m_labelName;
    UILabel m_labelDps;

    /// <summary>
    /// Share of the window total for the sort type, computed in SetCharData; GameOverSliderView
    /// animates the bar up to this value.
    /// </summary>
    float m_pecentage;
    /// <summary>
    /// Seconds GameOverSliderView waits before the bar starts filling; set by SetCharData.
    /// </summary>
    float m_delayTime;

    public void Init(UIStatisticsWindow statisticsWindow)
    {
        m_transform = transform;
        m_statisticsWindow = statisticsWindow;

        m_transform.localScale = Vector3.one;
        m_transform.localPosition = Vector3.zero;

        m_spRank = m_transform.Find("SpriteRank").GetComponent<UISprite>();
        m_slider = m_transform.Find("Dun_Background").GetComponent<UISlider>();
        m_spDunForeground = m_transform.Find("Dun_Background/Dun_Foreground").GetComponent<UISprite>();
        m_labelRank = m_transform.Find("SpriteRank/LabelRank").GetComponent<UILabel>();
        m_labelValue = m_transform.Find("LabelValue").GetComponent<UILabel>();
        m_labelPecentage = m_transform.Find("LabelPecentage").GetComponent<UILabel>();
        m_labelLevel = m_transform.Find("LabelLevel").GetComponent<UILabel>();
        m_labelName = m_transform.Find("LabelName").GetComponent<UILabel>();
        m_labelDps = m_transform.Find("LabelDps").GetComponent<UILabel>();

        // Clears the bar and percent text, then hides the row; showing it later fires OnEnable and
        // starts the fill animation.
        reset();

        SetActive(false);
    }

    public void reset()
    {
        m_slider.value = 0;
        m_labelPecentage.text = string.Empty;
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    void OnEnable()
    {
        // Stopping by name first means re-enabling the row restarts the fill from zero instead of
        // running two fills on the same slider.
        StopCoroutine("GameOverSliderView");
        StartCoroutine("GameOverSliderView");
    }

    public void SetCharData(int rank, CharStatisticsInfo info, UIStatisticsWindow.SORT_TYPE type, float delayTime)
    {
        m_labelRank.text = rank.ToString();
        SetLabelColor(rank);

        int sumValue = m_statisticsWindow.GetSumValue(type);

        int showValue = 0;
        m_labelDps.gameObject.SetActive(false);
        // The sort type doubles as the index into info.value, so the number shown matches the
        // column the list is sorted by.
        showValue = (int)info.value[(int)type];

        if (type.Equals(UIStatisticsWindow.SORT_TYPE.ATK))
        {
            float playTime = DungeonManager.Instance.GetPlayTime();
            // DPS is the attack total divided by the dungeon play time; 0/0 gives NaN, which is
            // shown as 0.
            float dps = (float)showValue / playTime;

            if (float.IsNaN(dps))
                dps = 0;

            string dpsStr = dps.ToString("N0");

            m_labelDps.gameObject.SetActive(true);
            m_labelDps.text = Util.CombineString(new string[] { "(DPS:",
                                                                                        dpsStr,
                                                                                        ")" });
        }

        m_labelValue.text = Util.IntToStrBySpecificCulture(showValue);
        m_labelLevel.text = Util.CombineString( new string[] {"Lv.", info.charData.GetCharLevelString() });
        m_labelName.text = SetCharacterInfoName(info.charData.tableData.name);
        m_labelName.color = info.teamType.Equals(TEAM_TYPE.ENEMY) ? Color.red : Color.white;

        // A zero value short-circuits to 0 without dividing; otherwise 250 out of a 1000 total
        // gives 0.25.
        float pecentage = showValue == 0 ? 0f : (float)showValue / (float)sumValue;
        m_pecentage = pecentage;

        m_delayTime = delayTime;

        // The portrait slot is built once per row from the common slot prefab, scaled to 0.6 and
        // placed left of the labels, then reused on later calls.
        if (null == m_slotData)
        {
            Object obj = ResourcesLoader.Load("UI/Common/Slot");
            m_slotData = (Instantiate(obj) as GameObject).GetComponent<SlotData>();

            m_slotData.Init(true, null, "empty");
            m_slotData.transform.parent = m_transform;
            m_slotData.transform.localScale = Vector3.one * 0.6f;
            m_slotData.transform.localPosition = new Vector3(-270, 0, 0);
        }

        m_slotData.SetCharData(info.charData);
        // The slot's own level label is hidden because the row already shows the level in
        // m_labelLevel.
        m_slotData.GetCharLevelLabel().gameObject.SetActive(false);
    }

    /// <summary>
    /// Ranks 1 to 4 each get their own color and every other rank gets the default; the same color
    /// tints both the rank sprite and the bar foreground.
    /// </summary>
    void SetLabelColor(int rank)
    {
        Color color = new Color(0.031f, 1f, 0.717f);

        if (rank.Equals(1))
            color = new Color(1f, 0.262f, 0.027f);
        else if (rank.Equals(2))
            color = new Color(1f, 0.4f, 0.023f);
        else if (rank.Equals(3))
            color = new Color(1f, 0.647f, 0.019f);
        else if (rank.Equals(4))
            color = new Color(0.776f, 1f, 0.027f);

        m_spRank.color = color;
        m_spDunForeground.color = color;
    }

    /// <summary>
    /// Splits the name at its last space into two lines, so "A B C" becomes "A B" and "C"; a name
    /// with no space is returned unchanged.
    /// </summary>
    string SetCharacterInfoName(string fullName)
    {
        string result = string.Empty;
        int tempNum = fullName.LastIndexOf(" ");

        if (tempNum < 0)
        {
            result = fullName;
        }
        else
        {
            result = Util.CombineString(new string[] { fullName.Substring(0, tempNum), "\n",
                                                                                    fullName.Substring(tempNum + 1, fullName.Length - (tempNum + 1)) });
        }

        return result;
    }

    /// <summary>
    /// Steps the bar by 0.02 per wait and clamps the last step. A 0.35 share takes 18 steps (0.34,
    /// then 0.36 clamped to 0.35) and ends at "35%", while a 0 share leaves the bar untouched. The
    /// very short wait makes each step roughly one frame.
    /// </summary>
    public IEnumerator GameOverSliderView()
    {
        float temp = 0;

        yield return new WaitForSeconds(m_delayTime);

        while (temp < m_pecentage)
        {
            temp += 0.02f;
            temp = temp >= m_pecentage ? m_pecentage : temp;

            m_slider.value = temp;
            m_labelPecentage.text = Util.CombineString(new string[] { Mathf.Round(temp * 100).ToString(), "%" });

            yield return new WaitForSeconds(0.001f);
        }
    }
}
