/*
 * The base for settings tabs. AddToggleEvent binds every toggle under tr, inactive ones included,
 * to the named method with the toggle's GameObject as its argument. InitToggle turns a toggle on
 * when its value equals its group's stored int.
 */
using UnityEngine;


public class SettingTabBase : MonoBehaviour 
{
	public virtual void Init()
	{

	}

	protected void AddToggleEvent(Transform tr, string functionName)
	{
		foreach (var v in tr.GetComponentsInChildren<UIToggle>(true))
		{
			// The named method must take one parameter, because parameters[0] is filled with the
			// toggle's GameObject.
			EventDelegate tEvent = new EventDelegate(this, functionName);
			tEvent.parameters[0].value = v.gameObject;
			EventDelegate.Add(v.onChange, tEvent);
		}
	}

	protected void InitToggle()
	{
		var mgr = Singleton<OptionManager>.Instance;
		foreach (var v in GetComponentsInChildren<SettingToggleValue>(true))
		{
			var val = mgr.GetValue<int>(v.m_group);
			v.GetComponent<UIToggle>().Set(v.m_value.Equals(val));
		}
	}
}
