/*
 * Drives one phase entry of the Garmun raid UI plus the shared practice-raid popup. Init caches
 * its widgets and wires the test-play button to ShowPopup, and the popup's cancel and play buttons
 * to this object, so Init must run before Set or UpdateTimer. Set refreshes the countdown and a
 * boss-HP bar; ShowPopup fills the popup for the current phase and records that phase as the
 * practice target; PracticedRaidPlay then marks the stage as practice and starts the raid-ready
 * flow. m_curPhase, set by UpdateTimer, links these steps.
 */
using UnityEngine;

public class RaidBossRender : MonoBehaviour {
    private Transform m_transform;
    private UISprite m_spSelectImage;
    private UILabel m_lbRemainTime;
    private NoblessButton m_btnRaidPlay;
    private UISlider m_sliderRate;

    private GameObject m_raidTestPlayPopup;
    private UISprite m_spRaidBossImage;
    private UILabel m_lbRaidBossName;
    private UILabel m_lbRaidBossTip;
    private NoblessButton m_btnCancel;
    private NoblessButton m_btnPlay;

    /// <summary>
    /// Phase last passed to UpdateTimer; ShowPopup uses it to choose the boss.
    /// </summary>
    public int m_curPhase = 0;

    public void Init() {
        m_transform = transform;
        m_spSelectImage = m_transform.Find("Select").GetComponent<UISprite>();
        m_lbRemainTime = m_transform.Find("RemainTime").GetComponent<UILabel>();
        m_btnRaidPlay = m_transform.Find("btn_testPlay").GetComponent<NoblessButton>();
        m_btnRaidPlay.setMethod(gameObject, "ShowPopup", string.Empty, string.Empty);

        m_sliderRate = m_transform.Find("Slider").GetComponent<UISlider>();

        // The popup belongs to the raid UI, not to this object; whichever entry wires it last
        // receives its button callbacks.
        m_raidTestPlayPopup = EventLobbyGarmun.instance.m_raidUI.RaidTestPlay;
        m_spRaidBossImage = m_raidTestPlayPopup.transform.Find("spRaidBoss").GetComponent<UISprite>();
        m_lbRaidBossName = m_raidTestPlayPopup.transform.Find("lbRaidBossName").GetComponent<UILabel>();
        m_lbRaidBossTip = m_raidTestPlayPopup.transform.Find("Background_Under/Label").GetComponent<UILabel>();
        m_btnCancel = m_raidTestPlayPopup.transform.Find("Btn_Cancel").GetComponent<NoblessButton>();
        m_btnCancel.setMethod(gameObject, "ClosePopup", string.Empty, string.Empty);
        m_btnPlay = m_raidTestPlayPopup.transform.Find("Btn_Play").GetComponent<NoblessButton>(); ;
        m_btnPlay.setMethod(gameObject, "PracticedRaidPlay", string.Empty, string.Empty);

        m_raidTestPlayPopup.SetActive(false);
    }

    /// <summary>
    /// Always reads the boss at index 76000100, which is the index ShowPopup builds for phase 1.
    /// </summary>
    public void Set(int curPhase, int todayPhase) {
        UpdateTimer(curPhase, todayPhase);

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;

        int monsterIndex = 76000100;
        NobTableData.GuildMonsterTableData monsterTableData = tableLoader.GetGuildRaidMonsterTableData(monsterIndex);
        NobTableData.CharTableData charData = tableLoader.GetCharData(tableLoader.GetMonsterData(monsterIndex).charIndex);

        // Fraction of the boss's table HP that remains: 45000 of 100000 gives 0.45, shown as "45%"
        // after rounding to two decimals.
        float curRateHP = ((float)playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP / (float)monsterTableData.hp);

        m_sliderRate.value = curRateHP;
        m_sliderRate.transform.Find("Label").GetComponent<UILabel>().text = Util.CombineString(new string[]{Util.Round(curRateHP * 100f, 2).ToString(), "%" });
    }

    public void UpdateTimer(int curPhase, int todayPhase) {
        m_curPhase = curPhase;
        // Only the entry for today's phase shows its selection mark, HP bar and a live countdown.
        bool isToday = m_curPhase.Equals(todayPhase);

        m_spSelectImage.gameObject.SetActive(isToday);
        m_sliderRate.gameObject.SetActive(isToday);
        if (isToday) {
            // Counts down to 00:00:00 on the finish weekday of this phase.
            System.TimeSpan leftTime = Util.GetLeftTimeUntilTargetTime(GetFinishTimeAtPhase(m_curPhase), 0, 0, 0);
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_22"), leftTime.Days.ToString(), leftTime.Hours.ToString(), leftTime.Minutes.ToString());
        } else {
            // Other phases show 0 days, 0 hours, 0 minutes.
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_22"), "0", "0", "0");
        }
    }

    private void ShowPopup() {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;
        // Boss index is 76000000 plus 100 per phase, so phase 2 reads 76000200.
        NobTableData.CharTableData charData = tableLoader.GetCharData(tableLoader.GetMonsterData(76000000 + (100 * m_curPhase)).charIndex);

        m_spRaidBossImage.spriteName = Util.CombineString(new string[]{ charData.modelPath, "_S" });
        m_lbRaidBossName.text = charData.name;
        m_lbRaidBossTip.text = tableLoader.GetGuildRaidMonsterTableData(76000000 + (100 * m_curPhase)).bossPracString;
        // The chosen phase is stored as the practice target before the popup opens.
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidPractice = m_curPhase;

        m_raidTestPlayPopup.SetActive(true);
    }

    public void ClosePopup() {
        m_raidTestPlayPopup.SetActive(false);
    }

    private void PracticedRaidPlay() {
        ClosePopup();
        // 연습레이드 진입
        Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice = true;
        EventLobbyGarmun.instance.m_raidUI.OnClickRaidReady();
    }

    /// <summary>
    /// Phase 1 ends on Wednesday, phase 2 on Friday, and any other phase on Monday.
    /// </summary>
    private System.DayOfWeek GetFinishTimeAtPhase(int phase) {
        if (phase.Equals(1)) {
            return System.DayOfWeek.Wednesday;
        } else if (phase.Equals(2)) {
            return System.DayOfWeek.Friday;
        } else {   // 나머지 (3) 는 월요일 고정
            return System.DayOfWeek.Monday;
        }
    }
}
