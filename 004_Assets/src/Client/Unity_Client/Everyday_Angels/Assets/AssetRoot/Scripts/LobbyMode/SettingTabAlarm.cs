/*
 * The alarm tab: every UIToggle below it calls OnClickSettingBtn, which writes that toggle's
 * SettingToggleValue group and value to OptionManager, saves, and applies. The All On and All Off
 * buttons switch on every toggle whose value is 1 or 0.
 */
using UnityEngine;

public class SettingTabAlarm : SettingTabBase 
{
	NoblessButton m_tAllOn;
	NoblessButton m_tAllOff;

	public override void Init()
	{

		AddToggleEvent(transform, "OnClickSettingBtn");

		m_tAllOn = transform.Find("AllToggle/Btn_ON").GetComponent<NoblessButton>();
		m_tAllOff = transform.Find("AllToggle/Btn_OFF").GetComponent<NoblessButton>();

		m_tAllOn.target = gameObject;
		m_tAllOn.functionName = "OnClickAllOn";

		m_tAllOff.target = gameObject;
		m_tAllOff.functionName = "OnClickAllOff";

		InitToggle();
	}

	void OnClickSettingBtn(GameObject obj)
	{
		UIToggle tToggle = obj.GetComponent<UIToggle>();
		// onChange fires on both check and uncheck, so only the toggle being turned on writes its
		// group's value.
		if (tToggle != null && !tToggle.value)
			return;
		SettingToggleValue tVal = obj.GetComponent<SettingToggleValue>();
		if (tVal != null)
		{
			var mgr = Singleton<OptionManager>.Instance;
			mgr.SetValue(tVal.m_group, tVal.m_value);
			mgr.SaveData();
			mgr.ApplyAll();
		}
	}

	void OnClickAllOn()
	{
		AllToggle(true);
	}

	void OnClickAllOff()
	{
		AllToggle(false);
	}
	void AllToggle(bool isOn)
	{
		int val = (isOn) ? 1 : 0;
		// Inactive children are included, so hidden toggles are set too.
		foreach (var v in GetComponentsInChildren<SettingToggleValue>(true))
		{
			if (v.m_value.Equals(val))
			{
				v.GetComponent<UIToggle>().Set(true);
			}
		}
	}
}
