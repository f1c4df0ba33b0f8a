/*
 * Loads Resources assets through a static path cache and optionally re-resolves shaders on
 * instances. It can also clear the cache and unload unused assets before a scene switch.
 */
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class ResourcesLoader
{
	private static Dictionary<string, Object> ms_loadedDic = new Dictionary<string, Object>();

	public static Object Load(string path)
	{
		Object obj = null;
		// Unity's null check also catches cached objects that were destroyed, so those are loaded
		// again. Failed loads are logged and not cached.
		if (ms_loadedDic.TryGetValue(path, out obj) && obj != null)
			return obj;

		obj = Resources.Load(path);
		if (obj == null)
		{
			Debuger.LogError("not found resource : " + path);
			return null;
		}

		ms_loadedDic[path] = obj;
		return obj;
	}

	public static GameObject InstantiateAndReAssignShader(string path)
	{
		Object obj = Load(path);
		if (obj == null)
			return null;

		GameObject go = Object.Instantiate(obj) as GameObject;
		if (go != null && BuildDefine.isCDN)
			go.ReAssignShader();

		return go;
	}

	public static void ReleaseBundleMemory(bool isUnloadAll = true)
	{
		ms_loadedDic.Clear();
		if (isUnloadAll)
			Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Works only when run as a coroutine, and it yields one frame between the release and the
	/// scene load.
	/// </summary>
	public static IEnumerator LoadScene(string sceneName, bool isReleaseMemory)
	{
		if (isReleaseMemory)
		{
			ReleaseBundleMemory(true);
			yield return null;
		}

		SceneManager.LoadScene(sceneName);
	}
}
