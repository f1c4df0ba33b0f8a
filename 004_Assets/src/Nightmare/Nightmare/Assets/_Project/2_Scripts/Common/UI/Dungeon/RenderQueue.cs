/*
 * On every enable, sets renderQueue on the material of every child renderer, including renderers
 * on inactive objects.
 */
using UnityEngine;

public class RenderQueue : MonoBehaviour
{
	public int renderQueue = 3000;

	void OnEnable()
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < renderers.Length; i++)
		{
			if (renderers[i].material != null)
				renderers[i].material.renderQueue = renderQueue;
		}
	}
}
