// Stands in for the Unity engine (UnityEngine.SceneManagement): scene loading through builders that the player program registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene
	{
		internal string m_Name;
		internal int m_BuildIndex;

		public string name { get { return m_Name; } }
		public int buildIndex { get { return m_BuildIndex; } }
	}

	public static class SceneManager
	{
		public static Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		public static Func<string, Action> missingBuilder;
		public static List<string> scenesInBuild = new List<string>();

		static Scene s_ActiveScene = new Scene { m_Name = "", m_BuildIndex = -1 };
		static List<KeyValuePair<string, AsyncOperation>> s_Pending = new List<KeyValuePair<string, AsyncOperation>>();

		public static Scene GetActiveScene() { return s_ActiveScene; }

		public static void LoadScene(string sceneName) { Queue(sceneName, null); }
		/// <summary>
		/// The mode is ignored here and in LoadSceneAsync, so Additive also destroys every root not
		/// marked DontDestroyOnLoad, unlike Unity, which keeps the open scenes.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, null); }
		public static void LoadScene(int sceneBuildIndex) { Queue(NameOf(sceneBuildIndex), null); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Queue(NameOf(sceneBuildIndex), null); }

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation operation = new AsyncOperation();
			Queue(sceneName, operation);
			return operation;
		}
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex)); }

		static string NameOf(int buildIndex)
		{
			if (buildIndex < 0 || buildIndex >= scenesInBuild.Count)
			{
				Debug.LogError("Cannot load scene: Invalid scene build index " + buildIndex);
				return null;
			}
			return scenesInBuild[buildIndex];
		}

		static void Queue(string sceneName, AsyncOperation operation)
		{
			if (sceneName == null) return;
			s_Pending.Add(new KeyValuePair<string, AsyncOperation>(sceneName, operation));
		}

		internal static void ProcessPending()
		{
			foreach (KeyValuePair<string, AsyncOperation> pending in s_Pending.ToArray())
			{
				AsyncOperation operation = pending.Value;
				if (operation != null && !operation.allowSceneActivation)
				{
					operation.m_Progress = 0.9f;
					continue;
				}
				s_Pending.Remove(pending);
				Load(pending.Key);
				if (operation != null) operation.Complete();
			}
		}

		static void Load(string sceneName)
		{
			foreach (GameObject root in Engine.s_Roots.ToArray())
			{
				if (!root.m_DontDestroyOnLoad) Engine.DestroyNow(root);
			}
			int buildIndex = scenesInBuild.IndexOf(sceneName);
			s_ActiveScene = new Scene { m_Name = sceneName, m_BuildIndex = buildIndex };
			Action builder;
			if (sceneBuilders.TryGetValue(sceneName, out builder) || (missingBuilder != null && (builder = missingBuilder(sceneName)) != null))
			{
				try
				{
					builder();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			else
			{
				// A scene with no builder still replaces the current scene and loads empty, where
				// Unity logs an error and leaves the open scene in place.
				Debug.LogWarning("Scene '" + sceneName + "' has no builder: it loads empty.");
			}
			Engine.SendLevelWasLoaded(buildIndex);
		}

		internal static void ResetState()
		{
			s_Pending.Clear();
			s_ActiveScene = new Scene { m_Name = "", m_BuildIndex = -1 };
		}
	}
}
