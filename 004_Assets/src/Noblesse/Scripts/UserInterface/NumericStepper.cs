/*
 * Up/down stepper over m_min to m_max: Init must run first to bind the buttons, start at m_min and
 * register the callback. Every change then goes through Process, which disables buttons at the
 * bounds, refreshes the optional label and reports the value.
 */
using UnityEngine;
using System;

public class NumericStepper : MonoBehaviour
{
	#region members
	UILabel m_lbValue;
	NoblessButton m_btnUp;
	NoblessButton m_btnDown;

	uint m_step;
	private string m_prefix = string.Empty;
	private string m_subfix = string.Empty;

	public int m_min;
	public int m_max;

	private int m_Value;
	public int Value
	{
		get
		{
			return m_Value;
		}
		set
		{
			// Unlike the buttons, the setter does not clamp to the range.
			m_Value = value;
			Process();
		}
	}

	System.Action<int> OnChangeValue;
	#endregion
	
	#region public function
	public void Init( uint step, int min, int max, string prefix, string subfix, Action<int> OnChangeFunction )
	{
		m_step = step;
		m_min = min;
		m_max = max;
		m_prefix = prefix;
		m_subfix = subfix;

		if (transform.Find("Label"))
		{
			m_lbValue = transform.Find( "Label" ).GetComponent<UILabel>();
		}

		
		m_btnUp = transform.Find( "btnUp" ).GetComponent<NoblessButton>();
		m_btnUp.setMethod( gameObject, "OnClickUp", string.Empty, string.Empty );
		
		m_btnDown = transform.Find( "btnDown" ).GetComponent<NoblessButton>();
		m_btnDown.setMethod( gameObject, "OnClickDown", string.Empty, string.Empty );

		/*2014-09-02 추가 
		 넘버링 스텝퍼 컨트롤 제어시 지정된 값으로 세팅
		 */
		m_Value = m_min;

		OnChangeValue += OnChangeFunction;
		
		Process();
	}
	#endregion
	
	#region private function
	void OnClickUp()
	{
		// Clamped at the bound: with step 5, max 12 and value 10 the result is 12, and Process
		// then disables the up button.
		m_Value = Mathf.Min( m_max, m_Value + (int) m_step);

		Process();
	}
	
	void OnClickDown()
	{
		m_Value = Mathf.Max( m_min, m_Value - (int) m_step);
		
		Process();
	}
	
	void Process()
	{
		m_btnUp.isEnabled = m_Value < m_max;
		m_btnDown.isEnabled = m_Value > m_min;

		if (m_lbValue != null)
		{
			m_lbValue.text = m_prefix + m_Value + m_subfix;
		}


		// The callback also fires from Init, so listeners get the starting value at once.
		if( OnChangeValue != null )
		{
			OnChangeValue( m_Value );
		}
	}

	void OnDestroy()
	{
		OnChangeValue = null;
	}
	#endregion
}
