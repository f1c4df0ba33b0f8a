/*
 * Keeps one instance of each MonoBehaviour type T. It is made on first access as a component on a
 * new GameObject that survives scene loads, or registered from Awake when the component already
 * sits in a scene. Register runs Init before publishing the instance. While Init runs, GetInstance
 * hands back the half-set-up instance, so Init may read Instance without making a second one.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	private static T ms_Instance = null;
	private static T ms_InitInstance = null;
	private static bool ms_bCreating = false;

	public static bool ms_bInit = false;

	public static bool isInit
	{
		get { return ms_Instance != null; }
	}

	public static T Instance
	{
		get { return GetInstance(); }
	}

	public static T GetInstance()
	{
		if (ms_Instance == null)
		{
			if (ms_InitInstance != null)
				return ms_InitInstance;

			GameObject obj = new GameObject(typeof(T).Name);
			DontDestroyOnLoad(obj);

			// This flag stops the Awake that AddComponent fires from registering the same instance
			// twice. Register is called right after, outside Awake.
			ms_bCreating = true;
			T instance = obj.AddComponent<T>();
			ms_bCreating = false;

			Register(instance);
		}
		return ms_Instance;
	}

	private static void Register(T instance)
	{
		ms_InitInstance = instance;
		instance.Init();
		ms_InitInstance = null;
		ms_Instance = instance;
	}

	protected virtual void Awake()
	{
		if (ms_bCreating == false && ms_Instance == null && ms_InitInstance == null)
		{
			DontDestroyOnLoad(gameObject);
			Register((T)this);
		}
	}

	public void ReleaseInstance()
	{
		if (ms_Instance == this)
		{
			ms_Instance = null;
			ms_bInit = false;
		}
		Destroy(gameObject);
	}

	public virtual void Init()
	{
	}
}
