/*
 * Floating text placed at a world position, unlike DamageLabel, which moves in local space.
 * StartUse sets the text, a color from the type code and the start point. Update lifts the text by
 * MOVE_HEIGHT world units while fading it over 1.5 seconds, then EndUse hides it and returns it to
 * the character's UI.
 */
using UnityEngine;

public class EffectTextLabel : MonoBehaviour
{
	private const float SHOW_TIME = 1.5f;
	private const float MOVE_HEIGHT = 0.5f;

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
	}

	public void StartUse(string text, Vector3 targetPos, int type)
	{
		m_label.text = text;
		m_label.color = GetTypeColor(type);
		m_label.alpha = 1f;

		m_startPos = targetPos;
		m_transform.position = m_startPos;
		m_elapsedTime = 0f;

		NGUITools.SetActive(gameObject, true);
	}

	private Color GetTypeColor(int type)
	{
		// Types 1, 2 and 3 give green, red and cyan; any other value gives white.
		switch (type)
		{
		case 1:
			return Color.green;
		case 2:
			return Color.red;
		case 3:
			return Color.cyan;
		default:
			return Color.white;
		}
	}

	void Update()
	{
		m_elapsedTime += Time.deltaTime;

		float rate = Mathf.Clamp01(m_elapsedTime / SHOW_TIME);
		m_transform.position = m_startPos + new Vector3(0f, MOVE_HEIGHT * rate, 0f);
		m_label.alpha = 1f - rate;

		if (m_elapsedTime >= SHOW_TIME)
			EndUse();
	}

	public void EndUse()
	{
		NGUITools.SetActive(gameObject, false);
		m_charBase.CharUI.RemoveEffectTextLabel(this);
	}
}
