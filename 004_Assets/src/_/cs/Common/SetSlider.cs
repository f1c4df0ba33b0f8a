/*
 * Animates a gauge toward a target value. The integer part counts whole units such as levels, and
 * the fractional part is the gauge fill. The first SetData overload stores type, start, target,
 * speed and callback, draws the start value, and starts charging after a delay. Update then moves
 * the value each frame, redraws it, and reports each change of its whole-number part through the
 * callback. The two-argument SetData only redraws a value without animating.
 */
using UnityEngine;
using System;

public class SetSlider : MonoBehaviour
{
	#region MemberVal
	UISprite	m_gauge = null;
	UILabel		m_label = null;
	UILabel		m_percentLabel = null;
	bool 		m_isCharging = false;
	float 		m_realValue = 0;
	float		m_finishValue = 0;
	float		m_chargeSpeed = 1.0f;
	public Action<int>  m_changeValueCallback = null;
	int			m_maxLevel = 0;
	NobDefine.Slider_Type m_sliderType = NobDefine.Slider_Type.STRENGTHEN;
	#endregion

	#region Init
	public void Init(UISprite gauge, UILabel label)
	{
		m_gauge = gauge;
		m_label = label;

		m_realValue = 0;
		m_finishValue = 0;
		m_isCharging = false;
	}
	#endregion

	#region Update
	void Update()
	{
		// UpdateSlider runs before the step, so each frame draws the previous value. The final
		// value is drawn explicitly when the target is reached.
		if (m_isCharging)
		{
			UpdateSlider ();

			var befVal = m_realValue;
			if (m_realValue <= m_finishValue) {
				// Speed is in units per second. For example, speed 2 over a 0.5 s frame moves the
				// value by 1.0.
				m_realValue += Time.deltaTime * m_chargeSpeed;

				if (m_realValue > m_finishValue) {
					m_realValue = m_finishValue;
					UpdateSlider ();
					m_isCharging = false;
				}
			} else {
				m_realValue -= Time.deltaTime * m_chargeSpeed;
			
				if (m_realValue < m_finishValue) {
					m_realValue = m_finishValue;
					UpdateSlider ();
					m_isCharging = false;
				}
			}

			if( m_changeValueCallback != null )
			{
				// The callback fires only when the whole-number part changes. For example, moving
				// from 2.9 to 3.1 reports 3.
				if( (int)befVal != (int)m_realValue )
				{
					m_changeValueCallback((int)m_realValue);
				}
			}
		}
	}

	void UpdateSlider()
	{
		// Only the fraction is drawn. For example, 3.25 fills the gauge to 0.25 and, for
		// STRENGTHEN, shows "25.00%". Whole numbers give an empty gauge.
		float	decimalPart = m_realValue % 1;

		m_gauge.fillAmount = decimalPart;
        if (null != m_label)
        {
            switch (m_sliderType)
            {
                case NobDefine.Slider_Type.STRENGTHEN:
                    m_label.text = Util.CombineString((decimalPart * 100).ToString("N2"), "%");
                    break;
                case NobDefine.Slider_Type.EXP:
                    // "Lv.MAX" appears only when a positive maxLevel exactly equals the value.
                    // Otherwise the whole-number part is shown as the level.
                    if (m_maxLevel > 0 && m_realValue.Equals(m_maxLevel))
                    {
                        m_label.text = "Lv.MAX";
                    }
                    else
                    {
                        m_label.text = Util.CombineString("Lv.", ((int)m_realValue).ToString());
                    }
                    if (null != m_percentLabel)
                    {
                        m_percentLabel.text = Util.CombineString((decimalPart * 100).ToString("N2"), "%");
                    }
                    break;
				case NobDefine.Slider_Type.Numeric:
					// Shows the whole part over the maximum, e.g. "3 / 10".
					m_label.text = (int)m_realValue + " / " + m_maxLevel;
					break;
                default:
                    break;
            }
        }
	}
	#endregion

	#region Set
	public void SetData(NobDefine.Slider_Type type, float startValue, float finishValue, float chargeSpeed = 1.0f, float delay = 0.0f, Action<int> callback = null, int maxLv = 0, UILabel percentLabel = null)
	{
		m_sliderType = type;
		m_realValue = startValue;
		m_finishValue = finishValue;
		m_chargeSpeed = chargeSpeed;
		m_changeValueCallback = callback;
		m_maxLevel = maxLv;
		m_percentLabel = percentLabel;

		UpdateSlider ();

		// StartSlider is called by name after delay seconds, so the start value stays drawn until
		// then.
		Invoke ("StartSlider", delay);
	}

	// 차지 그렇지 않고 슬라이더 값만 바꾸어줄 때 ( lv )
	public void SetData(NobDefine.Slider_Type type, float startValue)
	{
		m_sliderType = type;
		m_realValue = startValue;
		UpdateSlider ();
	}
	#endregion

	#region PrivateFunc
	void StartSlider()
	{
		m_isCharging = true;
	}
	#endregion

	#region PublicFunc
	public void SetIsCharging (bool b)
	{
		m_isCharging = b;
	}

	public bool IsCharging()
	{
		return m_isCharging;
	}

	/// <summary>
	/// Returns the fraction within the current unit, not the full value. For example, 3.25 returns
	/// 0.25.
	/// </summary>
	public float GetCurrentRate()
	{
		return m_gauge.fillAmount;
	}
	#endregion

	void OnDestroy()
	{
		m_changeValueCallback = null;
	}
}
