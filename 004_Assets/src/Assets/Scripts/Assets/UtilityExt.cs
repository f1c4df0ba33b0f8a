/*
 * Re-points materials at the shader of the same name found through Shader.Find, and leaves a
 * material unchanged when no match exists.
 */
using UnityEngine;

namespace AssetBundles
{
	public static class UtilityExt
	{
		public static void ReAssignShader(this Material material)
		{
			if (material == null || material.shader == null)
				return;

			Shader shader = Shader.Find(material.shader.name);
			if (shader != null)
				material.shader = shader;
		}

		public static void ReAssignShader(this GameObject gameObject)
		{
			if (gameObject == null)
				return;

			Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
			for (int i = 0; i < renderers.Length; i++)
			{
				Material[] materials = renderers[i].sharedMaterials;
				for (int j = 0; j < materials.Length; j++)
				{
					// Null slots in the array are fine, because the Material overload returns
					// early on null.
					materials[j].ReAssignShader();
				}
			}
		}
	}
}
