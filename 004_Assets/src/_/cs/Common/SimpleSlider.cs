/*
 * Animates a gauge toward a goal value. The total range is MaxStep steps of StepThresholds each,
 * and the gauge shows progress within the current step. Init picks the label format and finds the
 * child widgets. SetStepValue sets the step size and count, chooses how the per-frame increment is
 * derived, and resets the current value to 0. SetValue sets a new goal and starts moving, and
 * Update then steps the current value by a fixed amount per frame until it equals the goal.
 * SetValueImmediately jumps there with no animation.
 */
using UnityEngine;

public class SimpleSlider : MonoBehaviour
{
	public enum ValuePrintType
	{
		none,
		Percent,
		Numeric,
		MaxNumeric,
		MAX
	}

	public enum IncreasingType
	{
		none,
		Time,
		Value,
		MAX
	}

    #region MemberVal
    float m_GoalValue = 0.0f;
    float m_curUpdateValue = 0.0f;
	ValuePrintType 	m_printType = ValuePrintType.none;
    IncreasingType   m_IncreasingType = IncreasingType.none;

    int     m_MaxStep = 1;
    float   m_StepThresholds = 1.0f;

    UISprite m_gauge = null;
    UILabel m_label = null;
    #endregion
    bool m_isCharging = false;
	public float GoalValue { get { return m_GoalValue; } }

	float m_increasingValue = 0.1f;
    float m_CalulatedIncreasingValue = 0.1f;
	#region
	public void Init(ValuePrintType PrintType)
	{
        m_printType = PrintType;
        m_label = transform.Find("LabelCount").GetComponent<UILabel>();
        m_gauge = transform.Find("SpriteGuage").GetComponent<UISprite>();
	}

    public void SetStepValue(float StepThresholds, int MaxStep, IncreasingType type, float increasingValue )
    {
        m_StepThresholds = StepThresholds;
        m_MaxStep = MaxStep;
        
        m_curUpdateValue = 0.0f;

        m_IncreasingType = type;
        m_increasingValue = increasingValue;
        // In Value mode, increasingValue is the per-frame step. Time mode computes its step in
        // SetValue. Any other type logs an error and keeps the previous step.
        switch (m_IncreasingType)
        {
            case SimpleSlider.IncreasingType.Time:
                m_CalulatedIncreasingValue = 0;
                break;
            case SimpleSlider.IncreasingType.Value:
                m_CalulatedIncreasingValue = m_increasingValue;
                break;
            default:
                Debuger.LogError("undefined type : " + type);
                break;
        }
    }
    
    public void SetValue(float f)
    {
        if (m_IncreasingType == IncreasingType.Time)
        {
            // A negative target frame rate (Unity's -1 for the platform default) is treated as 60.
            float UpdatePerSecFrame = Application.targetFrameRate;
            if (UpdatePerSecFrame < 0)
            {
                UpdatePerSecFrame = 60;
            }
            float remainValue = 0;
            if (m_GoalValue != m_curUpdateValue)
            {
                remainValue = m_GoalValue - m_curUpdateValue;
            }
            // The step is computed before m_GoalValue is overwritten, so it uses the old goal. For
            // example, with goal 0, current 0, f 30, 60 fps and increasingValue 0.5, the step is
            // 30/30 = 1 per frame, about 0.5 s in all.
            m_CalulatedIncreasingValue = Mathf.Abs( m_GoalValue -  (f + remainValue)  ) / ( UpdatePerSecFrame * m_increasingValue);
        }
        m_GoalValue = f;
        StartSlider();
	}
    public void SetValueImmediately(float f)
    {
        m_GoalValue = f;
        m_curUpdateValue = GoalValue;
        UpdateSlider();
    }
    void StartSlider()
    {
        m_isCharging = true;
    }
    void FinishSlider()
    {
        m_isCharging = false;
    }

    void Update()
    {
        if (m_isCharging)
        {
            UpdateSlider();

            var befVal = m_curUpdateValue;
            // The step is not scaled by deltaTime, so the animation speed follows the real frame
            // rate.
            if (m_curUpdateValue <= GoalValue)
            {
                m_curUpdateValue += m_CalulatedIncreasingValue;

                if (m_curUpdateValue > GoalValue)
                {
                    m_curUpdateValue = GoalValue;
                    
                }
            }
            else
            {
                m_curUpdateValue -= m_CalulatedIncreasingValue;

                if (m_curUpdateValue < GoalValue)
                {
                    m_curUpdateValue = GoalValue;
                }
            }

            // Both branches clamp to the goal, so equality is reached and charging stops after a
            // final redraw.
            if (m_curUpdateValue == GoalValue)
            {
                UpdateSlider();
                m_isCharging = false;
            }
        }
    }

    private void UpdateSlider()
    {
        
        // Gives progress within the current step. For example, threshold 100 and value 250 give
        // 0.5.
        float decimalPart = (m_curUpdateValue/m_StepThresholds) % 1;
        
        // At exactly the full total, for example 100*3 = 300, the modulo would give 0, so the
        // gauge is set full instead.
        if (m_curUpdateValue == m_StepThresholds * m_MaxStep)
        {
            decimalPart = 1;
        }
        m_gauge.fillAmount = decimalPart;
        if (null != m_label)
        {
            string valStr = string.Empty;
            switch (m_printType)
            {
                case ValuePrintType.Percent:
                    valStr = Util.CombineString((decimalPart * 100).ToString("N2"), "%");
                    break;
                case ValuePrintType.Numeric:
                    // Numeric and MaxNumeric print the goal, not the animated value. MaxNumeric
                    // reads, for example, "250 / 300".
                    valStr = GoalValue.ToString();
                    break;
                case ValuePrintType.MaxNumeric:
                    valStr = (int)GoalValue + " / " + ( m_MaxStep * m_StepThresholds);
                    break;
                default:
                    // With none or an unknown type, an error is logged and the label is still
                    // written.
                    Debuger.LogError("undefined type " + m_printType);
                    break;
            }
            m_label.text = valStr;
        }
    }
    #endregion
}
