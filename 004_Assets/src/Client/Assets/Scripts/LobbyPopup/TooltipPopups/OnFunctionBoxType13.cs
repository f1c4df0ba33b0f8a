/*
 * Fills a before and after comparison box, either for a character improvement table entry or for a
 * skill change. Init finds the labels and sprites and hides the box, and each Set overload fills
 * them and shows it.
 */
using UnityEngine;

public class OnFunctionBoxType13 : MonoBehaviour
{
    Transform m_transform;

    UILabel m_lbTitle;
    UILabel m_lbBeforeValue;
    UILabel m_lbAfterValue;
    UISprite m_spBeforeSkill;
    UISprite m_spAfterSkill;

    public void Init()
    {
        m_transform = transform;
        m_lbTitle = m_transform.Find("lb_title").GetComponent<UILabel>();
        m_lbBeforeValue = m_transform.Find("lb_beforeValue").GetComponent<UILabel>();
        m_lbAfterValue = m_transform.Find("lb_afterValue").GetComponent<UILabel>();
        m_spBeforeSkill = m_transform.Find("sp_beforeSkill").GetComponent<UISprite>();
        m_spAfterSkill = m_transform.Find("sp_afterSkill").GetComponent<UISprite>();

        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Value labels are written only for Stat type entries. For other types, the before and after
    /// labels keep whatever text they had before.
    /// </summary>
    public void Set(string str_title, NobTableData.CharacterImproveTableData beforeImproveTableData, NobTableData.CharacterImproveTableData afterImproveTableData)
    {
        m_lbTitle.text = str_title;
        m_spBeforeSkill.spriteName = beforeImproveTableData.iconName;

        // The before value is filled only while WindowImprove is in learning mode; otherwise it
        // gets a fixed text.
        if (WindowImprove.instance.isLearnImprove)
        {
            if (beforeImproveTableData.type == NobDefine.CHAR_IMPROVE_TYPE.Stat)
            {
				// The stat name key is "Stat." plus the stat's enum number, so stat 3 uses
				// "Stat.3".
				string statName = LanguageManager.GetText(Util.CombineString("Stat.", ((int)beforeImproveTableData.statType).ToString()));

                string tempStatValue = string.Empty;
                // Percentage stats are scaled by 100 with a "%" added, so 0.25 shows as 25%.
                // AttackSpeed is scaled by 1000, so 0.5 shows as 500. Other stats are formatted as
                // stored.
                if (Util.IsPercentageStat(beforeImproveTableData.statType))
                    tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), ((beforeImproveTableData.value * 100) + "%"));
                else if( beforeImproveTableData.statType ==  NobDefine.CHAR_STAT_TYPE.AttackSpeed)
                    tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), (beforeImproveTableData.value * 1000).ToString());
                else
                    tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), beforeImproveTableData.value);

                m_lbBeforeValue.text = Util.CombineString(statName, " ", tempStatValue);
            }
        }
        else
        {
            m_lbBeforeValue.text = LanguageManager.GetText("Lab.sys.05");
        }



        m_spAfterSkill.spriteName = afterImproveTableData.iconName;
        // Same formatting as the before value, but applied regardless of the learning mode.
        if (afterImproveTableData.type == NobDefine.CHAR_IMPROVE_TYPE.Stat)
        {
			string statName = LanguageManager.GetText(Util.CombineString("Stat.", ((int)afterImproveTableData.statType).ToString()));

            string tempStatValue = string.Empty;
            if (Util.IsPercentageStat(afterImproveTableData.statType))
                tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), ((afterImproveTableData.value * 100) + "%"));
            else if (afterImproveTableData.statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
                tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), (afterImproveTableData.value * 1000).ToString());
            else
                tempStatValue = string.Format(LanguageManager.GetText("Lab.sys.14"), afterImproveTableData.value);

            m_lbAfterValue.text = Util.CombineString(statName, " ", tempStatValue);
        }
        
        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Skill mode: shows each skill's icon and description.
    /// </summary>
    public void Set(string str_title, PlayerSkillInfo originalSkill, PlayerSkillInfo changeSkill)
    {
        // Hides the box when either skill is missing instead of showing half the comparison.
        if (originalSkill == null || changeSkill == null)
        {
            m_transform.gameObject.SetActive(false);
            return;
        }

        m_lbTitle.text = str_title;
        m_spBeforeSkill.spriteName = originalSkill.skillData.tableData.iconName;
        m_lbBeforeValue.text = originalSkill.skillData.GetSkillDesc();
        m_spAfterSkill.spriteName = changeSkill.skillData.tableData.iconName;
        m_lbAfterValue.text = changeSkill.skillData.GetSkillDesc();

        m_transform.gameObject.SetActive(true);
    }
}
