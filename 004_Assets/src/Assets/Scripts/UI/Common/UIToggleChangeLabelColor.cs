/*
 * Colors all child labels with activeColor or inactiveColor according to the toggle's value,
 * refreshing on click or when invalidate is called.
 */
using UnityEngine;

public class UIToggleChangeLabelColor : MonoBehaviour
{
	public Color activeColor = Color.white;
	public Color inactiveColor = Color.gray;

	private UIToggle m_toggle;
	private UILabel[] m_labels;

	void OnClick()
	{
		invalidate();
	}

	public void invalidate()
	{
		if (m_toggle == null)
			m_toggle = GetComponent<UIToggle>();
		if (m_toggle == null)
			return;

		if (m_labels == null)
			m_labels = GetComponentsInChildren<UILabel>(true);

		Color color = m_toggle.value ? activeColor : inactiveColor;
		for (int i = 0; i < m_labels.Length; i++)
		{
			m_labels[i].color = color;
		}
	}
}
