/*
 * Shows a character's attack, defence and health as sliders and coloured number labels. Init
 * caches the six widgets and must run before Set or Reset. Set fills them from base plus added
 * stats, and a null character clears and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;

using NobDefine;

public class OnDefaultStat : MonoBehaviour
{
	Transform						m_transform;

	UISlider						m_slider_Atk;
	UISlider						m_slider_Def;
	UISlider						m_slider_Health;

	UILabel							m_lbAtk;
	UILabel							m_lbDef;
	UILabel							m_lbHealth;


	public void Init()
	{
		m_transform = transform;

		m_slider_Atk = m_transform.Find("Slider_Atk").GetComponent<UISlider>();
		m_slider_Def = m_transform.Find("Slider_Def").GetComponent<UISlider>();
		m_slider_Health = m_transform.Find("Slider_Health").GetComponent<UISlider>();

		m_lbAtk = m_transform.Find("Value_Atk").GetComponent<UILabel>();
		m_lbDef = m_transform.Find("Value_Def").GetComponent<UILabel>();
		m_lbHealth = m_transform.Find("Value_Health").GetComponent<UILabel>();
	}

	/// <summary>
	/// Each slider is the stat total divided by Util.GetCharacterMaxStat for tableData.value. Each
	/// label wraps the rounded total in an NGUI colour tag; for example, hexColor EFB720FF with
	/// attack 1234.6 gives [EFB720FF], then 1235 formatted by IntToStrBySpecificCulture, then [-].
	/// </summary>
	public void Set (CharData charData, string hexColor = "FFFFFF")
	{
		if (charData == null)
		{
			Reset();
			m_transform.gameObject.SetActive(false);
			return;
		}

		Dictionary<CHAR_STAT_TYPE, float>			dicBaseStat = charData.GetBaseStat (false);
		// Added stats are computed from the base dictionary, so the base must be fetched first.
		Dictionary<CHAR_STAT_TYPE, float>			dicAddStat = charData.GetAddStat (dicBaseStat);

		float										attack = dicBaseStat[CHAR_STAT_TYPE.Attack] + dicAddStat[CHAR_STAT_TYPE.Attack];
		float										defence = dicBaseStat[CHAR_STAT_TYPE.Defence] + dicAddStat[CHAR_STAT_TYPE.Defence];
		float										health = dicBaseStat[CHAR_STAT_TYPE.HealthPoint] + dicAddStat[CHAR_STAT_TYPE.HealthPoint];

		float										attackRatio = attack / Util.GetCharacterMaxStat (CHAR_STAT_TYPE.Attack, charData.tableData.value);
		float										defenceRatio = defence / Util.GetCharacterMaxStat (CHAR_STAT_TYPE.Defence, charData.tableData.value);
		float										healthRatio = health / Util.GetCharacterMaxStat (CHAR_STAT_TYPE.HealthPoint, charData.tableData.value);

		m_slider_Atk.value = attackRatio;
		m_slider_Def.value = defenceRatio;
		m_slider_Health.value = healthRatio;

		m_lbAtk.text = Util.CombineString (new string[] { "[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(attack)), "[-]" });
		m_lbDef.text = Util.CombineString (new string[] { "[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(defence)), "[-]" });
		m_lbHealth.text = Util.CombineString (new string[] { "[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(health)), "[-]" });

		NGUITools.SetActive (m_transform.gameObject, true);
	}

	/// <summary>
	/// Clears values but does not change visibility; Set hides the panel itself after calling this.
	/// </summary>
	public void Reset()
	{
		m_slider_Atk.value = 0f;
		m_slider_Def.value = 0f;
		m_slider_Health.value = 0f;

		m_lbAtk.text = string.Empty;
		m_lbDef.text = string.Empty;
		m_lbHealth.text = string.Empty;
	}
}
