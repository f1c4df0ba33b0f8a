/*
 * A floating damage number over a character. Init records the start position once. StartUse sets
 * the text, color and scale and shows the label. Update raises the label 60 units and fades it out
 * over one second, then EndUse hides it and hands it back to the character's UI.
 */
using UnityEngine;

public class DamageLabel : MonoBehaviour
{
	private const float SHOW_TIME = 1f;
	private const float MOVE_HEIGHT = 60f;
	private const float CRITICAL_SCALE = 1.5f;

	private Transform m_transform;
	private CharacterBase m_charBase;
	private UILabel m_label;
	private Vector3 m_startPos;
	private float m_elapsedTime;

	public void Init(CharacterBase cb)
	{
		m_transform = transform;
		m_charBase = cb;
		m_label = GetComponent<UILabel>();
		m_startPos = m_transform.localPosition;
	}

	public void StartUse(DamageInfo damageInfo, int depth, bool isCritical, bool isShield)
	{
		if (damageInfo.isMiss)
		{
			m_label.text = "Miss";
			m_label.color = Color.gray;
		}
		else
		{
			m_label.text = Mathf.Abs(Mathf.RoundToInt(damageInfo.resultDamage)).ToString();

			// The first match wins, and the shield check beats the sign of the result. For
			// example, a positive critical result shows green, not yellow.
			if (isShield)
				m_label.color = Color.cyan;
			else if (damageInfo.resultDamage > 0f)
				m_label.color = Color.green;
			else if (isCritical)
				m_label.color = Color.yellow;
			else if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
				m_label.color = Color.red;
			else
				m_label.color = Color.white;
		}

		m_label.depth = depth;
		m_label.alpha = 1f;
		m_transform.localScale = isCritical ? Vector3.one * CRITICAL_SCALE : Vector3.one;
		m_transform.localPosition = m_startPos;
		m_elapsedTime = 0f;

		NGUITools.SetActive(gameObject, true);
	}

	void Update()
	{
		m_elapsedTime += Time.deltaTime;

		// The rate runs from 0 to 1 over SHOW_TIME. At 0.5 s the label is 30 units up with an
		// alpha of 0.5.
		float rate = Mathf.Clamp01(m_elapsedTime / SHOW_TIME);
		m_transform.localPosition = m_startPos + new Vector3(0f, MOVE_HEIGHT * rate, 0f);
		m_label.alpha = 1f - rate;

		if (m_elapsedTime >= SHOW_TIME)
			EndUse();
	}

	public void EndUse()
	{
		NGUITools.SetActive(gameObject, false);
		m_charBase.CharUI.RemoveDamageLabel(this);
	}
}
