/*
 * Shows one character's experience result after a dungeon: portrait, name, level and an animated
 * exp bar. Init caches the child widgets and, when a character is given, builds the portrait slot
 * from the passed prefab and sets the bar to the exp held on entry. UpdateSlot then fills in the
 * name and level, attaches a SetSlider that animates from the entry level and exp to the current
 * ones, and handles the max-level reward. With a null character, Init skips the slot and
 * UpdateSlot hides the row, so Init must run first.
 */
using UnityEngine;
using System;
using NobDefine;

public class DungeonResultCharSlot : MonoBehaviour {

    Transform m_transform;
    CharacterBase m_charBase;

    int m_attackDamage;
    int m_hitDamage;
    int m_sendHeal;
    int m_contribution;

    SlotData m_charSlot;
    UISprite m_expGauge;
    UILabel m_percentLabel;
    UILabel m_lbLevel;
    UILabel m_lbNameTitle;
    UILabel m_lbNameValue;
    UILabel m_lbReward;

    public void Init(CharacterBase charBase, UnityEngine.Object slotPf)
    {
        m_transform = transform;
        m_charBase = charBase;
        
        m_expGauge = m_transform.Find("Exp/Gauge").GetComponent<UISprite>();
        m_percentLabel = m_transform.Find("Exp/Percent").GetComponent<UILabel>();
        m_lbLevel = m_transform.Find("Level").GetComponent<UILabel>();
        m_lbNameTitle = m_transform.Find("lbNameTitle").GetComponent<UILabel>();
        m_lbNameValue = m_transform.Find("lbNameValue").GetComponent<UILabel>();
        m_lbReward = m_transform.Find("Reward").GetComponent<UILabel>();

        // Without a character no portrait slot exists; UpdateSlot makes the same null check before
        // it touches m_charSlot.
        if (null != charBase)
        {
            GameObject go = UnityEngine.Object.Instantiate(slotPf) as GameObject;
            m_charSlot = go.GetComponent<SlotData>();
            m_charSlot.transform.parent = m_transform;
            m_charSlot.transform.localScale = Vector3.one;
            m_charSlot.transform.localPosition = Vector3.zero;
            m_charSlot.Init(false, null, string.Empty, false);
            m_charSlot.GetCharLevelLabel().gameObject.SetActive(false);

            // The bar starts at the exp held on entry relative to the entry level's maximum; if
            // that level has no table row, the fill is left as it is.
            NobTableData.CharExpData charExpData = Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(m_charBase.EnetryLevel);
            if (charExpData != null)
            {
                m_expGauge.fillAmount = m_charBase.EnetryExp / charExpData.charMaxExp;
            }
        }
    }

    public void UpdateSlot(int totalExp)
    {
        if (null != m_charBase)
        {
            m_charSlot.SetCharData(m_charBase.CharData, true);
            SetCharacterInfoName(m_charBase.CharData.tableData.name, 0);

            m_lbLevel.text = Util.CombineString(new string[] { "Lv.", m_charBase.EnetryLevel.ToString() });
            // A new SetSlider is added to the gauge on each call and drives the gauge and level
            // label from here on.
            SetSlider sliderSc = m_expGauge.gameObject.AddComponent<SetSlider>();
            sliderSc.Init(m_expGauge, m_lbLevel);

            float baseExpFill = m_charBase.EnetryExp / Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(m_charBase.EnetryLevel).charMaxExp;
            float addExpFill = m_charBase.CharData.exp / Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(m_charBase.CharData.level).charMaxExp;

            // Level plus fraction puts both ends on one scale, so the slider can run across
            // level-ups: an entry fill of 0.3 at level 5 starts at 5.3, and a fill of 0.5 at level
            // 6 ends at 6.5.
            float baseSliderFill = m_charBase.EnetryLevel + baseExpFill;
            float addSliderFill = m_charBase.CharData.level + addExpFill;

            // SetSlider receives OnLevelupCallback, the max level and the percent label; the label
            // is then set here to the final fraction with two decimals, e.g. 0.5 as 50.00%.
            sliderSc.SetData(Slider_Type.EXP, baseSliderFill, addSliderFill, 0.5f, 2f, OnLevelupCallback, m_charBase.CharData.GetMaxLevel(), m_percentLabel);
            m_percentLabel.text = Util.CombineString(new string[] { (addExpFill * 100).ToString("N2"), "%" });
            UpdateRewardText();
        }
        else
        {
            NGUITools.SetActive(m_transform.gameObject, false);
        }
    }

    void UpdateRewardText()
    {
        // On reaching max level in this run, the reward label is shown and a collection update is
        // sent for the character's table index.
        if (IsMaxLevel())
        {
            NGUITools.SetActive(m_lbReward.gameObject, true);
            Singleton<CollectionManager>.Instance.SendSetCollection(m_charBase.CharData.tableIndex, 2);
        }
        else
        {
            NGUITools.SetActive(m_lbReward.gameObject, false);
        }
    }

    /// <summary>
    /// True only when the level rose during this dungeon and now equals the max level. Any positive
    /// transLv returns false and, as a side effect, also hides the reward label.
    /// </summary>
    public bool IsMaxLevel()
    {
        if(null == m_charBase)
        {
            return false;
        }

        if(0 < m_charBase.CharData.transLv)
        {
            NGUITools.SetActive(m_lbReward.gameObject, false);
            return false;
        }

        int oldLevel = m_charBase.EnetryLevel;
        int newLevel = m_charBase.CharData.level;
        int maxLevel = m_charBase.CharData.GetMaxLevel();

        return oldLevel < newLevel && newLevel.Equals(maxLevel);
    }

    /// <summary>
    /// The new level is ignored; every level-up only plays the effect.
    /// </summary>
    void OnLevelupCallback(int newLevel)
    {
        ShowLevelupEffect();
    }

    void ShowLevelupEffect()
    {
        // The effect destroys itself through EffectAutoDestroy, has its UIParticle BackWidget set
        // to the portrait icon, and sits at the center of the Exp node.
        GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/LevelUp");
        effect.AddComponent<EffectAutoDestroy>();
        UIParticle p = effect.AddComponent<UIParticle>();
        p.BackWidget = m_charSlot.GetIconSprite();

        effect.transform.parent = m_transform.Find("Exp");
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Splits the name at its last space: the part before it goes to the title label, and the last
    /// word, plus " +n" when str is above 0, goes to the value label. With no space the title is
    /// cleared. UpdateSlot passes 0, so no suffix is added there.
    /// </summary>
    void SetCharacterInfoName(string fullName, int str)
    {
        int tempNum = fullName.LastIndexOf(" ");
        string strNum = str > 0 ? Util.CombineString(new string[] { " +", str.ToString() }) : string.Empty;

        if (tempNum < 0)
        {
            m_lbNameTitle.text = string.Empty;
            m_lbNameValue.text = Util.CombineString(new string[] { fullName, strNum });
        }
        else
        {
            m_lbNameTitle.text = fullName.Substring(0, tempNum);
            string name = fullName.Substring(tempNum + 1, fullName.Length - (tempNum + 1));
            m_lbNameValue.text = Util.CombineString(new string[] { name, strNum });
        }
    }
}
