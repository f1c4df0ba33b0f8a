// Stands in for NGUI (NGUITools): helpers to show or hide an object and to set the layer of a hierarchy.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	public static void SetActive(Component comp, bool state)
	{
		if (comp != null)
			SetActive(comp.gameObject, state);
	}

	public static void SetChildLayer(Transform t, int layer)
	{
		if (t == null)
			return;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}
}
