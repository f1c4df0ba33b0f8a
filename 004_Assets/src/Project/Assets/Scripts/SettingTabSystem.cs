/*
 * Applies option toggles in the system settings tab. Every toggle under this transform calls
 * OnClickSettingBtn, which stores the group and value from its SettingToggleValue, saves, and then
 * applies all options.
 */
using UnityEngine;
public class SettingTabSystem : SettingTabBase
{
	public override void Init()
	{
		AddToggleEvent(transform, "OnClickSettingBtn");
		InitToggle();
	}

	public void OnClickSettingBtn(GameObject obj)
	{
		UIToggle toggle = obj.GetComponent<UIToggle>();
		// Deselect events are skipped, so only the newly checked toggle writes its value.
		if (toggle != null && !toggle.value)
			return;
		SettingToggleValue info = obj.GetComponent<SettingToggleValue>();
		if (info != null)
		{
			OptionManager optionInstance = Singleton<OptionManager>.Instance;
			optionInstance.SetValue(info.m_group, info.m_value);
			optionInstance.SaveData();
			optionInstance.ApplyAll();
		}
	}
}

public class SettingToggleValue : MonoBehaviour
{
	public OptionManager.Group m_group;
	public int m_value;
}
