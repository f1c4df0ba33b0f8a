/*
 * Attaches an index to a UIToggle and keeps a static registry of these add-ons, so callers can ask
 * which index is selected in a toggle group. Init caches the toggle and registers the instance.
 * Only registered instances with a cached toggle are found, and OnDestroy or Clear removes
 * entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIToggleAddOn : MonoBehaviour
{
	private static List<UIToggleAddOn> s_addOnList = new List<UIToggleAddOn>();

	public int m_Index;
	public bool isChangeAlpha = true;

	private UIToggle m_toggle;

	public void Init()
	{
		m_toggle = GetComponent<UIToggle>();

		// The Contains check stops repeated Init calls from adding duplicate entries.
		if (s_addOnList.Contains(this) == false)
			s_addOnList.Add(this);
	}

	public void SetEnabled(bool isEnabled)
	{
		if (m_toggle == null)
			m_toggle = GetComponent<UIToggle>();
		if (m_toggle != null)
			m_toggle.enabled = isEnabled;

		Collider col = GetComponent<Collider>();
		if (col != null)
			col.enabled = isEnabled;

		if (isChangeAlpha)
		{
			UIWidget widget = GetComponent<UIWidget>();
			if (widget != null)
				widget.alpha = isEnabled ? 1f : 0.5f;
		}
	}

	void OnDestroy()
	{
		s_addOnList.Remove(this);
	}

	private static UIToggleAddOn GetSelect(int group)
	{
		for (int i = 0; i < s_addOnList.Count; i++)
		{
			UIToggleAddOn addOn = s_addOnList[i];
			if (addOn == null || addOn.m_toggle == null)
				continue;
			// Returns the first match in registration order. Callers of GetSelectIdx get -1 when
			// nothing in the group is selected.
			if (addOn.m_toggle.group == group && addOn.m_toggle.value)
				return addOn;
		}
		return null;
	}

	public static int GetSelectIdx(int group)
	{
		UIToggleAddOn addOn = GetSelect(group);
		return addOn != null ? addOn.m_Index : -1;
	}

	public static int GetSelectIdx(Enum group)
	{
		return GetSelectIdx(Convert.ToInt32(group));
	}

	public static GameObject GetSelectToggle(int group)
	{
		UIToggleAddOn addOn = GetSelect(group);
		return addOn != null ? addOn.gameObject : null;
	}

	public static GameObject GetSelectToggle(Enum group)
	{
		return GetSelectToggle(Convert.ToInt32(group));
	}

	public static void Clear()
	{
		s_addOnList.Clear();
	}
}
