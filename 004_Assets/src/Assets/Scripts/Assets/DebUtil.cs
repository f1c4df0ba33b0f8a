/*
 * Static file-system helpers. One joins path segments into a Uri; the others create directories or
 * delete directories and files, each only when needed.
 */
using System;
using System.IO;
using System.Text;

namespace DebLib
{
	public static class DebUtil
	{
		public static Uri MakeUri(string[] paths)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < paths.Length; i++)
			{
				string path = paths[i].Replace('\\', '/');
				if (i > 0)
				{
					path = path.TrimStart('/');
					if (sb.Length > 0 && sb[sb.Length - 1] != '/')
						sb.Append('/');
				}
				sb.Append(path);
			}
			return new Uri(sb.ToString());
		}

		public static void DeleteDirectory(string path)
		{
			if (Directory.Exists(path))
				Directory.Delete(path, true);
		}

		public static void CreateDirectoryFromFileName(string fileName)
		{
			string directory = Path.GetDirectoryName(fileName);
			if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
				Directory.CreateDirectory(directory);
		}

		public static void RemoveFile(string path)
		{
			if (File.Exists(path))
				File.Delete(path);
		}
	}
}
