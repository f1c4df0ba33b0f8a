/*
 * Each frame, sets every child renderer's sorting order one above BackWidget's depth, or one below
 * FrontWidget's depth if there is no BackWidget. For example, a back depth of 10 gives 11.
 */
using UnityEngine;

public class UIParticle : MonoBehaviour
{
	public UIWidget BackWidget;
	public UIWidget FrontWidget;

	private Renderer[] m_renderers;

	void LateUpdate()
	{
		if (BackWidget == null && FrontWidget == null)
			return;

		if (m_renderers == null)
			m_renderers = GetComponentsInChildren<Renderer>(true);

		int order = (BackWidget != null) ? BackWidget.depth + 1 : FrontWidget.depth - 1;
		for (int i = 0; i < m_renderers.Length; i++)
		{
			if (m_renderers[i] != null)
				m_renderers[i].sortingOrder = order;
		}
	}
}
