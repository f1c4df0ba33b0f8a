// Stands in for the Unity engine (Texture, Texture2D, Material, Shader): asset objects that keep their settings; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public float mipMapBias { get; set; }
	}

	public enum TextureFormat
	{
		Alpha8 = 1,
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public class Texture2D : Texture
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			m_Pixels = new Color[width * height];
		}
		/// <summary>
		/// Format and mip chain are ignored here, every pixel starts as a zeroed Color, and nothing
		/// in this stub changes the pixels.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

		public Color GetPixel(int x, int y)
		{
			if (m_Pixels.Length == 0) return Color.clear;
			x = Mathf.Clamp(x, 0, width - 1);
			y = Mathf.Clamp(y, 0, height - 1);
			return m_Pixels[y * width + x];
		}
		public void Apply() { }
	}

	public sealed class Shader : Object
	{
		Shader(string name) { this.name = name; }

		/// <summary>
		/// Any name gives a new Shader here, unlike Unity, whose Find returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader(name); }
	}

	public class Material : Object
	{
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, int> m_Ints = new Dictionary<string, int>();
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = "";
		}
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			renderQueue = source.renderQueue;
			m_Colors = new Dictionary<string, Color>(source.m_Colors);
			m_Floats = new Dictionary<string, float>(source.m_Floats);
			m_Ints = new Dictionary<string, int>(source.m_Ints);
			m_Textures = new Dictionary<string, Texture>(source.m_Textures);
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = -1;
		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}
		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetColor(string name, Color value) { m_Colors[name] = value; }
		public Color GetColor(string name) { Color value; return m_Colors.TryGetValue(name, out value) ? value : Color.white; }
		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public void SetInt(string name, int value) { m_Ints[name] = value; }
		public int GetInt(string name) { int value; return m_Ints.TryGetValue(name, out value) ? value : 0; }
		public void SetTexture(string name, Texture value) { m_Textures[name] = value; }
		public Texture GetTexture(string name) { Texture value; return m_Textures.TryGetValue(name, out value) ? value : null; }
	}
}
