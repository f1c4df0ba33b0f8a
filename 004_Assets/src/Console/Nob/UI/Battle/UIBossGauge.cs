/*
 * Drives the boss HUD: a four-band HP bar with a numeric label, a fill that rises as the boss's
 * next skill nears, and rows of up to five buff and five debuff icons. Init must run first; it
 * caches the child widgets and icon slots and leaves the object hidden. ShowBossGauge binds a
 * CharacterBase and redraws everything. After that, UpdateBossGauge and UpdateBuff redraw on
 * request and UpdateCoroutine ticks the skill fill and icons. HideBossGauge only hides the object
 * and keeps the bound boss, and UpdateCoroutine does nothing while the object is inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBossGauge : MonoBehaviour {

    private const int MAX_GAUGE_STEP = 4;

    private const int MAX_SHOW_BUFF_COUNT = 5;

    private Transform m_transform;

    private CharacterBase m_bossChar = null;

    /// <summary>
    /// The HP bar is two stacked sprites. m_bossHPGauge drains within the current band while this
    /// under-layer shows the next lower band's color, so the next band appears to lie beneath.
    /// </summary>
    private UISprite m_bossHPTransition;

    private UISprite m_bossHPGauge;

    private UISprite m_bossFace;

    private UILabel m_bossHPLabel;

    private UISprite m_bossSkillGauge;

    private List<BuffIcon> m_buffIconList;

    private List<BuffIcon> m_deBuffIconList;

    // Use this for initialization

    public void Init() {

        m_transform = transform;

        m_bossHPGauge = m_transform.Find("Gauge").GetComponent<UISprite>();

        m_bossFace = m_transform.Find("BossIcon").GetComponent<UISprite>();

        m_bossHPTransition = m_transform.Find("Transition").GetComponent<UISprite>();

        m_bossHPLabel = m_transform.Find("HPLabel").GetComponent<UILabel>();

        m_bossSkillGauge = m_transform.Find("SkillGauge/Gauge").GetComponent<UISprite>();

        m_buffIconList = new List<BuffIcon>();
        // Child paths are built from "BuffList/Buff" plus 0 to 4, so the prefab needs that many
        // named children, each with a BuffIcon.
        for (int i = 0; i < MAX_SHOW_BUFF_COUNT; i++) {

            BuffIcon icon = m_transform.Find(Util.CombineString("BuffList/Buff", i.ToString())).GetComponent<BuffIcon>();

            icon.Init();

            m_buffIconList.Add(icon);
        }

        m_deBuffIconList = new List<BuffIcon>();
        for (int i = 0; i < MAX_SHOW_BUFF_COUNT; i++) {

            BuffIcon icon = m_transform.Find(Util.CombineString("DebuffList/Buff", i.ToString())).GetComponent<BuffIcon>();

            icon.Init();

            m_deBuffIconList.Add(icon);
        }


        SetActive(false);
    }

    private void SetActive(bool b) {

        NGUITools.SetActive(m_transform.gameObject, b);

        // Only hiding resets every icon's scale, so icons start fresh when the gauge is shown
        // again.
        if (!b) {
            for (int i = 0; i < m_buffIconList.Count; i++) {
                m_buffIconList[i].ResetScale();
            }
            for (int i = 0; i < m_deBuffIconList.Count; i++) {
                m_deBuffIconList[i].ResetScale();
            }
        }
    }

    public void ShowBossGauge(CharacterBase boss) {
        m_bossChar = boss;
        SetActive(true);

        m_bossFace.spriteName = boss.CharData.tableData.basePath;

        UpdateBossGauge();
        UpdateBuff();
    }

    public void HideBossGauge() {
        SetActive(false);
    }

    public void UpdateBossGauge() {

        if (null != m_bossChar) {

            //공격대 축가 후 보스 체력 표시 수정
            if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.RAID_MODE) && m_bossChar.Stat.Hp <= 0.0f) {
                
                // In raid mode, a boss at zero HP or below shows the "UiText_175" text in red with
                // both bars empty, instead of numbers.
                m_bossHPLabel.text = LanguageManager.GetText ("UiText_175");
                m_bossHPLabel.color = Color.red;
                m_bossHPGauge.fillAmount = 0.0f;
                m_bossHPTransition.fillAmount = 0.0f;

            } else {
                var hpRate = (float)m_bossChar.Stat.HpRate;
                
                // "N0" formats with group separators and no decimals, e.g. "12,345 / 50,000".
                m_bossHPLabel.text = Util.CombineString(m_bossChar.Stat.Hp.ToString("N0"), " / ", m_bossChar.Stat.MaxHp.ToString("N0"));
                
                if (hpRate >= 1.0f) {
                    // 풀
                    m_bossHPGauge.color = GetGaugeColor(MAX_GAUGE_STEP - 1);
                    m_bossHPTransition.color = GetGaugeColor(MAX_GAUGE_STEP - 2);
                    
                    m_bossHPGauge.fillAmount = 1.0f;
                    m_bossHPTransition.fillAmount = 1.0f;
                } else if (hpRate <= 0) {
                    // 0
                    m_bossHPGauge.fillAmount = 0.0f;
                    m_bossHPTransition.fillAmount = 0.0f;
                }
                else {
                    // Picks the band from the rate and the fill inside it. Example: hpRate 0.6
                    // gives step 0.25, curStep (int)2.4 = 2 and amount (0.6 - 0.5) * 4 = 0.4, so a
                    // blue top at 0.4 is drawn over a full yellow under-layer.
                    float step = 1 / (float)MAX_GAUGE_STEP;
                    int curStep = (int)(hpRate / step);
                    
                    float amount = (hpRate - step * curStep) * (float)MAX_GAUGE_STEP;
                    
                    // In bands 3, 2 and 1 the top layer takes the band's color and the under-layer
                    // takes the next lower color at full fill.
                    if (curStep.Equals(MAX_GAUGE_STEP - 1)) {
                        m_bossHPGauge.color = GetGaugeColor(curStep);
                        m_bossHPTransition.color = GetGaugeColor(curStep - 1);
                        
                        m_bossHPGauge.fillAmount = amount;
                        m_bossHPTransition.fillAmount = 1.0f;
                        
                    }
                    else if (curStep.Equals(MAX_GAUGE_STEP - 2)) {
                        m_bossHPGauge.color = GetGaugeColor(curStep);
                        m_bossHPTransition.color = GetGaugeColor(curStep - 1);
                        
                        m_bossHPGauge.fillAmount = amount;
                        m_bossHPTransition.fillAmount = 1.0f;
                        
                    }
                    else if (curStep.Equals(MAX_GAUGE_STEP - 3)) {
                        m_bossHPGauge.color = GetGaugeColor(curStep);
                        m_bossHPTransition.color = GetGaugeColor(curStep - 1);
                        
                        m_bossHPGauge.fillAmount = amount;
                        m_bossHPTransition.fillAmount = 1.0f;
                        
                    }
                    else if (curStep.Equals(MAX_GAUGE_STEP - 4)) {
                        // In the lowest band the top layer is emptied and the red under-layer
                        // alone shows the remainder; hpRate 0.1 gives amount 0.4.
                        m_bossHPTransition.color = GetGaugeColor(curStep);
                        
                        m_bossHPGauge.fillAmount = 0.0f;
                        m_bossHPTransition.fillAmount = amount;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps a band to its color: 3 is green, 2 is blue, 1 is yellow, and any other value, 0 and
    /// negatives included, is red.
    /// </summary>
    private Color GetGaugeColor(int step) {
        if (step.Equals(MAX_GAUGE_STEP - 1)) {
            return new Color(70.0f / 255.0f, 208.0f / 255.0f, 70.0f / 255.0f); // 녹색
        }
        else if (step.Equals(MAX_GAUGE_STEP - 2)) {
			return new Color(27.0f/255.0f, 65.0f/255.0f, 214.0f/255.0f); //파란색
        }
        else if (step.Equals(MAX_GAUGE_STEP - 3)) {
            return new Color(1.0f, 200.0f / 255.0f, 17.0f / 255.0f); // 노란색
        }
        return new Color(230.0f / 255.0f, 37.0f / 255.0f, 37.0f / 255.0f); // 빨간색
    }

    public void UpdateCoroutine(float deltaTime) {
        if (null == m_bossChar || false == gameObject.activeSelf)
            return;

        if (null != m_bossChar) {
            // 스킬 남은 시간
            float skillTime = 100.0f;
            NobDefine.SKILL_TYPE skillType = NobDefine.SKILL_TYPE.Active1;

            m_bossChar.Skill.GetLeastLeftSkillTime(ref skillTime, ref skillType);

            float gaugeRate = 0.0f;
            // The fill rises from 0 to 1 as the remaining time falls from MAX_SKILL_SHOW_TIME to
            // 0; with half that time left it is 0.5. Times outside that range, negative ones
            // included, leave the fill empty.
            if (skillTime >= 0 && skillTime <= NobDefine.Constant.MAX_SKILL_SHOW_TIME) {
                gaugeRate = (NobDefine.Constant.MAX_SKILL_SHOW_TIME - skillTime) / NobDefine.Constant.MAX_SKILL_SHOW_TIME;
            }

            m_bossSkillGauge.fillAmount = gaugeRate;
            m_bossSkillGauge.color = skillType.Equals(NobDefine.SKILL_TYPE.Extreme) ? Color.red : Color.yellow;


            for(int i=0; i<m_buffIconList.Count; i++) {
                m_buffIconList[i].UpdateCoroutine(deltaTime);
            }
            for(int i=0; i<m_deBuffIconList.Count; i++) {
                m_deBuffIconList[i].UpdateCoroutine(deltaTime);
            }
        }
    }

    /// <summary>
    /// newBuff, when given, is the entry whose icon plays its show effect; every other entry is
    /// shown without it.
    /// </summary>
    public void UpdateBuff(Buff newBuff = null) {
        if (null == m_bossChar) return;

        List<Buff> buffList = m_bossChar.Buff.GetBuffList();
        List<Buff> realBuffList = new List<Buff>();
        List<Buff> realDebuffList = new List<Buff>();

        // Walks the boss's list from its end and skips infinite-duration entries. A condition type
        // below DECREASE_STATUS_DURATION counts as a buff and the rest as debuffs. Each list stops
        // growing at five, so the entries kept are the last five of each kind in list order.
        for(int i=buffList.Count - 1; i>=0; i--) {
            if (buffList[i].DurationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
                continue;

            if (buffList[i].ConditionType < NobDefine.SKILL_CONDITION_TYPE.DECREASE_STATUS_DURATION) {
                if (realBuffList.Count < MAX_SHOW_BUFF_COUNT) {
                    realBuffList.Add(buffList[i]);
                }
            }
            else {
                if (realDebuffList.Count < MAX_SHOW_BUFF_COUNT) {
                    realDebuffList.Add(buffList[i]);
                }
            }
        }

        // Slots past the kept count are ended, and slot i gets entry Count - i - 1, which restores
        // list order. Example: list A, B, C gives realBuffList C, B, A, so slot 0 shows A, slot 1
        // shows B, slot 2 shows C, and slots 3 and 4 end.
        for(int i=0; i<m_buffIconList.Count;i++) {
            if (i >= realBuffList.Count) {
                m_buffIconList[i].EndShow();
            }
            else {
                int index = realBuffList.Count - i - 1;
                var playEffect = null != newBuff && realBuffList[index].Equals(newBuff);

                if (index >= 0) {
                    m_buffIconList[i].StartShow(realBuffList[index], playEffect);
                }
            }
        }

        for (int i = 0; i < m_deBuffIconList.Count; i++) {
            if (i >= realDebuffList.Count) {
                m_deBuffIconList[i].EndShow();
            }
            else {
                int index = realDebuffList.Count - i - 1;
                var playEffect = null != newBuff && realDebuffList[index].Equals(newBuff);

                if (index >= 0) {
                    m_deBuffIconList[i].StartShow(realDebuffList[index], playEffect);
                }
            }
        }

    }


}
