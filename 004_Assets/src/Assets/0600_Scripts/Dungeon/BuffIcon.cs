/*
 * Shows one buff as an icon and makes it blink as the buff runs out. Init must run first because
 * it caches the transform that every other method uses. StartShow binds a Buff and sets the
 * sprite, and it plays a pop-in scale tween when the buff is new. UpdateCoroutine is driven each
 * frame and darkens and lightens the icon for timed buffs in their last seconds. EndShow unbinds
 * the buff and hides the icon.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// DungeonScene.
/// </summary>
public class BuffIcon : MonoBehaviour
{
	// 남은 시간이 이 값 이하가 되면 아이콘을 깜빡임
	private const float FADE_START_TIME = 5f;
	private Transform m_transform;
	private UISprite m_icon;
	private Buff m_curBuff;
	private bool m_isFadeOut;
	private float m_startTime;

	public void Init()
	{
		m_transform = transform;
		m_icon = transform.GetComponent<UISprite>();
		EndShow();
	}

	public void StartShow(Buff buff, bool isNew)
	{
		m_curBuff = buff;
		NGUITools.SetActive(m_transform.gameObject, true);
		// The sprite name is TSkill followed by the numeric condition value.
		m_icon.spriteName = GetBuffSpriteName(m_curBuff.ConditionType);
		m_icon.color = new Color(1f, 1f, 1f, 1f);

		m_isFadeOut = true;
		m_startTime = Time.realtimeSinceStartup;

		if (isNew)
		{
			m_transform.localScale = new Vector3(4f, 4f, 4f);
			Hashtable scaleArgs = new Hashtable();
			scaleArgs.Add("scale", Vector3.one);
			scaleArgs.Add("islocal", true);
			scaleArgs.Add("time", 0.3f);
			scaleArgs.Add("delay", 0.5f);
			// The 0.5 s delay plus the 0.3 s tween end at 0.8 s, which matches the reset threshold
			// in UpdateCoroutine.
			iTween.ScaleTo(m_transform.gameObject, scaleArgs);
		}
		else
		{
			m_transform.localScale = Vector3.one;
		}
	}

	public void UpdateCoroutine(float deltaTime)
	{
		if (m_curBuff == null)
			return;

		if (!m_transform.gameObject.activeInHierarchy)
		{
			ResetScale();
			return;
		}

		if (!m_curBuff.DurationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_TIME) && !m_curBuff.DurationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_DOT))
			return;

		// 등장 연출 시간이 지나면 스케일을 강제로 재설정
		if (Time.realtimeSinceStartup - m_startTime > 0.8f)
		{
			// Snapping the scale to one after 0.8 s stops any tween that is still running once the
			// pop-in should be done.
			ResetScale();
		}

		float leftTime = m_curBuff.GetLeftTime();
		if (leftTime <= 0f || leftTime > FADE_START_TIME)
			return;

		// The blink speeds up as time runs out. With 1 s left, delta is (5 - 1) / 5 = 0.8, so at
		// 0.02 s per frame the grey level changes by 0.16 per frame.
		float delta = (FADE_START_TIME - leftTime) / FADE_START_TIME;
		float changeAlpha = delta * deltaTime * 10f;
		if (m_isFadeOut)
		{
			// The RGB channels swing together between 0.3 and 1, and the direction reverses at
			// each bound. The color stays fully opaque.
			float current = m_icon.color.r - changeAlpha;
			if (current <= 0.3f)
			{
				m_isFadeOut = false;
				current = 0.3f;
			}
			m_icon.color = new Color(current, current, current);
		}
		else
		{
			float current = m_icon.color.r + changeAlpha;
			if (current >= 1f)
			{
				m_isFadeOut = true;
				current = 1f;
			}
			m_icon.color = new Color(current, current, current);
		}
	}

	public void ResetScale()
	{
		if (null != m_transform.gameObject)
		{
			iTween.Stop(m_transform.gameObject);
			m_transform.localScale = Vector3.one;
		}
	}

	public void EndShow()
	{
		m_curBuff = null;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	private string GetBuffSpriteName(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		string iconName = System.String.Concat("TSkill", ((int)conditionType));
		return iconName;
	}
}
