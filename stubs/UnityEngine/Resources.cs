// Stands in for the Unity engine (Resources, TextAsset): assets read from the files under the "Resources" folders; a hook answers for missing ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_Bytes;

		public TextAsset(string text)
		{
			m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
		}

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_Bytes = bytes;
		}

		public byte[] bytes { get { return m_Bytes; } }

		public string text
		{
			get
			{
				int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
			}
		}

		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly string[] TextExtensions = { ".txt", ".bytes", ".json", ".csv", ".xml", ".html", ".htm", ".yaml", ".fnt" };
		static readonly string[] TextureExtensions = { ".png", ".jpg", ".jpeg", ".tga" };
		static readonly string[] AudioExtensions = { ".wav", ".mp3", ".ogg" };

		internal static Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static List<string> roots = new List<string>();

		/// <summary>
		/// A missing GameObject or Object asset gives a placeholder prefab named after the last
		/// path part, where Unity's Load returns null; setting this hook to null makes a missing
		/// asset give null here too.
		/// </summary>
		public static Func<string, Type, Object> missingAsset = Placeholder;

		public static Object Placeholder(string path, Type type)
		{
			if (type != typeof(GameObject) && type != typeof(Object)) return null;
			int slash = path.LastIndexOf('/');
			return Engine.NewPrefab(slash >= 0 ? path.Substring(slash + 1) : path);
		}

		public static void AddRootsUnder(string folder)
		{
			if (!Directory.Exists(folder)) return;
			foreach (string directory in Directory.GetDirectories(folder, "Resources", SearchOption.AllDirectories))
			{
				if (!roots.Contains(directory)) roots.Add(directory);
			}
		}

		static void FindDefaultRoots()
		{
			foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			{
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					string assets = Path.Combine(dir.FullName, "004_Assets");
					if (Directory.Exists(assets))
					{
						AddRootsUnder(assets);
						return;
					}
				}
			}
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			path = path.Replace('\\', '/').Trim('/');
			string key = systemTypeInstance.FullName + ":" + path;
			Object asset;
			if (s_Loaded.TryGetValue(key, out asset) && asset != null) return asset;
			asset = LoadFile(path, systemTypeInstance);
			if (asset == null && missingAsset != null) asset = missingAsset(path, systemTypeInstance);
			if (asset != null) s_Loaded[key] = asset;
			return asset;
		}

		static Object LoadFile(string path, Type type)
		{
			if (roots.Count == 0) FindDefaultRoots();
			string name = Path.GetFileName(path);
			foreach (string root in roots)
			{
				string directory = Path.GetDirectoryName(Path.Combine(root, path));
				if (!Directory.Exists(directory)) continue;
				foreach (string file in Directory.GetFiles(directory, name + ".*"))
				{
					if (Path.GetFileNameWithoutExtension(file) != name) continue;
					Object asset = ReadAsset(file, name, Path.GetExtension(file).ToLowerInvariant());
					if (asset != null && type.IsInstanceOfType(asset)) return asset;
				}
			}
			return null;
		}

		static Object ReadAsset(string file, string name, string extension)
		{
			if (Array.IndexOf(TextExtensions, extension) >= 0) return new TextAsset(name, File.ReadAllBytes(file));
			if (Array.IndexOf(TextureExtensions, extension) >= 0)
			{
				byte[] data = File.ReadAllBytes(file);
				int width = 0;
				int height = 0;
				// Only the width and height in the PNG header are read, and pixels are never
				// decoded; JPG and TGA files give a texture of 0 by 0.
				if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
				{
					width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
					height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
				}
				Texture2D texture = new Texture2D(width, height);
				texture.name = name;
				return texture;
			}
			if (Array.IndexOf(AudioExtensions, extension) >= 0)
			{
				AudioClip clip = new AudioClip();
				clip.name = name;
				return clip;
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation operation = new AsyncOperation();
			// Completes at once and frees nothing: loaded assets stay cached in s_Loaded, unlike
			// Unity, which unloads assets that nothing references.
			operation.Complete();
			return operation;
		}
	}
}
