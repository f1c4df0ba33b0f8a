// Stands in for the Unity engine (Renderer family, Mesh, Sprite, Skybox, RenderSettings, QualitySettings): settings kept, nothing drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material m_SharedMaterial;
		Material m_Material;

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";

		public Material sharedMaterial
		{
			get { return m_SharedMaterial; }
			set { m_SharedMaterial = value; m_Material = null; }
		}

		public Material material
		{
			get
			{
				if (m_Material == null && m_SharedMaterial != null)
				{
					m_Material = new Material(m_SharedMaterial);
					m_Material.name = m_SharedMaterial.name + " (Instance)";
					m_SharedMaterial = m_Material;
				}
				return m_Material;
			}
			set { m_SharedMaterial = value; m_Material = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public void Clear() { }
	}

	public class ParticleSystemRenderer : Renderer
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Mesh : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
		public Mesh sharedMesh { get; set; }
	}

	public class Skybox : Behaviour
	{
		public Material material { get; set; }
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}
}
