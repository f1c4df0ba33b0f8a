// Stands in for the Unity engine (the player loop): object registry, lifecycle messages, coroutines, Invoke, Instantiate/Destroy and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Runs a headless frame loop in the role of Unity's player loop, sharing static lists of scene
	/// roots, behaviours, coroutines, Invoke entries and timed destroys. Each Step advances Time,
	/// then runs Start, fixed steps, Update, invokes, coroutines, LateUpdate, end-of-frame
	/// coroutines, due destroys and a requested quit, and prunes finished entries; it throws if
	/// called from inside a frame. Messages are found by name through cached reflection, and one
	/// that returns an IEnumerator starts a coroutine. Instantiate clones a GameObject tree and
	/// remaps references among the clones; Reset clears the shared state and Time between runs.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> s_Roots = new List<GameObject>();
		static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static List<KeyValuePair<Object, float>> s_PendingDestroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
		static Dictionary<Assembly, bool> s_StandInAssemblies = new Dictionary<Assembly, bool>();
		static bool s_InFrame;
		static bool s_InEndOfFrame;
		static bool s_QuitRequested;
		static float s_FixedAccumulator;

		public static float frameTime = 1f / 30f;
		public static Action<Component> componentCreated;
		public static Func<GameObject, Type, Component> missingComponent;
		public static Func<Transform, string, Transform> missingChild;
		public static bool hasQuit { get; private set; }

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string methodName;
			public float due;
			public float repeatRate;
			public bool cancelled;
		}

		public static IList<GameObject> rootObjects { get { return s_Roots.AsReadOnly(); } }

		public static GameObject NewPrefab(string name) { return NewPrefab(name, null); }
		public static GameObject NewPrefab(string name, Transform parent)
		{
			GameObject go = new GameObject(name, true);
			if (parent != null)
			{
				go.m_IsAsset = false;
				go.m_Transform.m_Parent = parent;
				parent.m_Children.Add(go.m_Transform);
				RefreshTree(go);
			}
			return go;
		}

		public static void Step() { Step(frameTime); }

		public static void Step(float deltaTime)
		{
			if (s_InFrame) throw new InvalidOperationException("Engine.Step called from inside a frame");
			s_InFrame = true;
			try
			{
				Input.BeginFrame();
				SceneManager.ProcessPending();
				Time.frameCount++;
				Time.unscaledDeltaTime = deltaTime;
				Time.realtimeSinceStartup += deltaTime;
				Time.deltaTime = deltaTime * Time.timeScale;
				Time.time += Time.deltaTime;

				RunStarts();
				s_FixedAccumulator += Time.deltaTime;
				int fixedSteps = 0;
				while (s_FixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && fixedSteps < 10)
				{
					s_FixedAccumulator -= Time.fixedDeltaTime;
					Time.fixedTime += Time.fixedDeltaTime;
					fixedSteps++;
					SendToLive("FixedUpdate", true);
				}
				if (fixedSteps == 10) s_FixedAccumulator = 0f;
				SendToLive("Update", true);
				Animator.UpdateStates();
				RunInvokes();
				RunCoroutines(false);
				SendToLive("LateUpdate", true);
				s_InEndOfFrame = true;
				RunCoroutines(true);
				s_InEndOfFrame = false;
				RunPendingDestroys();
				if (s_QuitRequested) ProcessQuit();
				s_Behaviours.RemoveAll(b => b.m_Destroyed);
				s_Coroutines.RemoveAll(c => c.m_Done);
				s_Invokes.RemoveAll(i => i.cancelled);
			}
			finally
			{
				s_InFrame = false;
				s_InEndOfFrame = false;
			}
		}

		public static void RunFrames(int frames) { RunFrames(frames, frameTime); }
		public static void RunFrames(int frames, float deltaTime)
		{
			for (int i = 0; i < frames && !hasQuit; i++) Step(deltaTime);
		}

		public static void RunFor(float seconds) { RunFor(seconds, frameTime, false); }
		public static void RunFor(float seconds, float deltaTime, bool realTime)
		{
			RunUntil(null, seconds, deltaTime, realTime);
		}

		public static bool RunUntil(Func<bool> condition, float timeoutSeconds) { return RunUntil(condition, timeoutSeconds, frameTime, false); }
		public static bool RunUntil(Func<bool> condition, float timeoutSeconds, float deltaTime, bool realTime)
		{
			Stopwatch clock = Stopwatch.StartNew();
			float elapsed = 0f;
			while (!hasQuit)
			{
				if (condition != null && condition()) return true;
				if (elapsed >= timeoutSeconds - 1E-05f) return false;
				Step(deltaTime);
				elapsed += deltaTime;
				if (realTime)
				{
					int wait = (int)(elapsed * 1000f - clock.ElapsedMilliseconds);
					if (wait > 0) System.Threading.Thread.Sleep(wait);
				}
			}
			return condition != null && condition();
		}

		public static void Pause(bool paused) { SendToLive("OnApplicationPause", false, paused, true); }

		internal static void RequestQuit()
		{
			if (s_InFrame) s_QuitRequested = true;
			else ProcessQuit();
		}

		static void ProcessQuit()
		{
			s_QuitRequested = false;
			Application.m_QuitCancelled = false;
			SendToLive("OnApplicationQuit", false);
			if (Application.m_QuitCancelled) return;
			hasQuit = true;
			PlayerPrefs.SaveIfLoaded();
		}

		public static void Reset()
		{
			for (int round = 0; round < 4 && s_Roots.Count > 0; round++)
			{
				foreach (GameObject go in s_Roots.ToArray()) DestroyNow(go);
			}
			s_Roots.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			Animator.ResetStates();
			s_PendingDestroys.Clear();
			s_QuitRequested = false;
			s_FixedAccumulator = 0f;
			hasQuit = false;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.unscaledDeltaTime = 0f;
			Time.realtimeSinceStartup = 0f;
			Time.fixedTime = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			SceneManager.ResetState();
			Resources.s_Loaded.Clear();
			PlayerPrefs.Unload();
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					Call(mb, "Start", null, false);
				}
			}
		}

		static void SendToLive(string message, bool startedOnly) { SendToLive(message, startedOnly, null, false); }
		static void SendToLive(string message, bool startedOnly, object value, bool hasValue)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (!mb.m_Live || mb.m_Destroyed || (startedOnly && !mb.m_Started)) continue;
				if (!mb.m_GameObject.inScene) continue;
				Call(mb, message, value, hasValue);
			}
		}

		internal static void SendLevelWasLoaded(int level) { SendToLive("OnLevelWasLoaded", false, level, true); }

		internal static Component AddComponent(GameObject go, Type componentType)
		{
			if (ReferenceEquals(go, null) || go.m_Destroyed) throw new NullReferenceException("AddComponent on a destroyed GameObject");
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType == typeof(Transform))
			{
				Debug.LogError("AddComponent asking for invalid type " + componentType);
				return null;
			}
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type type in new Type[] { required.m_Type0, required.m_Type1, required.m_Type2 })
				{
					if (type != null && ReferenceEquals(go.FindComponent(type), null)) AddComponent(go, type);
				}
			}
			Component component = CreateComponent(componentType);
			if (ReferenceEquals(component, null)) return null;
			Attach(go, component);
			if (componentCreated != null) componentCreated(component);
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null) Refresh(behaviour);
			return component;
		}

		static Component CreateComponent(Type type)
		{
			try
			{
				return (Component)Activator.CreateInstance(type, true);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		static void Attach(GameObject go, Component component)
		{
			component.m_GameObject = go;
			go.m_Components.Add(component);
			MonoBehaviour mb = component as MonoBehaviour;
			if (mb != null) s_Behaviours.Add(mb);
		}

		internal static void Refresh(Behaviour behaviour)
		{
			if (behaviour.m_Destroyed || ReferenceEquals(behaviour.m_GameObject, null)) return;
			GameObject go = behaviour.m_GameObject;
			bool active = go.inScene && go.activeInHierarchy;
			MonoBehaviour mb = behaviour as MonoBehaviour;
			if (active && !behaviour.m_Awoken)
			{
				behaviour.m_Awoken = true;
				if (mb != null) Call(mb, "Awake", null, false);
				if (behaviour.m_Destroyed) return;
				active = go.inScene && go.activeInHierarchy;
			}
			bool live = active && behaviour.m_Enabled;
			if (live != behaviour.m_Live)
			{
				behaviour.m_Live = live;
				if (mb != null) Call(mb, live ? "OnEnable" : "OnDisable", null, false);
			}
			if (!active && mb != null) StopCoroutines(mb, c => true);
		}

		internal static void RefreshTree(GameObject go)
		{
			foreach (Component component in go.m_Components.ToArray())
			{
				Behaviour behaviour = component as Behaviour;
				if (behaviour != null) Refresh(behaviour);
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				if (!child.m_GameObject.m_Destroyed) RefreshTree(child.m_GameObject);
			}
		}

		internal static void Reparent(Transform transform, Transform parent)
		{
			GameObject go = transform.m_GameObject;
			if (transform.m_Parent != null) transform.m_Parent.m_Children.Remove(transform);
			else s_Roots.Remove(go);
			transform.m_Parent = parent;
			if (parent != null) parent.m_Children.Add(transform);
			else if (!go.m_IsAsset) s_Roots.Add(go);
		}

		static MethodInfo[] FindMethods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!s_Methods.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo[]>();
				s_Methods[type] = byName;
			}
			MethodInfo[] methods;
			if (!byName.TryGetValue(name, out methods))
			{
				List<MethodInfo> found = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
						if (found.Exists(f => f.GetBaseDefinition() == m.GetBaseDefinition())) continue;
						found.Add(m);
					}
				}
				methods = found.ToArray();
				byName[name] = methods;
			}
			return methods;
		}

		internal static bool HasMethod(MonoBehaviour target, string name) { return FindMethods(target.GetType(), name).Length > 0; }

		internal static bool Call(MonoBehaviour target, string name, object value, bool hasValue)
		{
			return TryCall(target, name, value, hasValue, out _, true);
		}

		internal static bool TryCall(MonoBehaviour target, string name, object value, bool hasValue, out object result, bool startCoroutine)
		{
			result = null;
			MethodInfo[] methods = FindMethods(target.GetType(), name);
			if (methods.Length == 0) return false;
			MethodInfo method = methods[0];
			foreach (MethodInfo m in methods)
			{
				if (m.GetParameters().Length == (hasValue ? 1 : 0))
				{
					method = m;
					break;
				}
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				Type parameterType = parameters[0].ParameterType;
				object arg = value;
				if (!hasValue || arg == null)
				{
					arg = parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null;
				}
				else if (!parameterType.IsInstanceOfType(arg))
				{
					try
					{
						arg = Convert.ChangeType(arg, parameterType);
					}
					catch (Exception)
					{
						Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": argument of type " + value.GetType().Name + " does not fit " + parameterType.Name);
						return true;
					}
				}
				args = new object[] { arg };
			}
			try
			{
				result = method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return true;
			}
			IEnumerator routine = result as IEnumerator;
			if (startCoroutine && routine != null && target.IsAlive()) StartCoroutine(target, routine, null);
			return true;
		}

		internal static bool SendMessage(GameObject go, string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy)
			{
				foreach (Component component in go.m_Components.ToArray())
				{
					MonoBehaviour mb = component as MonoBehaviour;
					if (mb != null && !mb.m_Destroyed && Call(mb, methodName, value, hasValue)) received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
			return received;
		}

		internal static void BroadcastMessage(GameObject go, string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = Broadcast(go, methodName, value, hasValue);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		static bool Broadcast(GameObject go, string methodName, object value, bool hasValue)
		{
			if (!go.activeInHierarchy) return false;
			bool received = SendMessage(go, methodName, value, hasValue, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				if (Broadcast(child.m_GameObject, methodName, value, hasValue)) received = true;
			}
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (ReferenceEquals(owner.m_GameObject, null) || owner.m_Destroyed || !owner.m_GameObject.inScene || !owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine();
			coroutine.m_Owner = owner;
			coroutine.m_Routine = routine;
			coroutine.m_MethodName = methodName;
			coroutine.m_Stack.Add(routine);
			s_Coroutines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine coroutine in s_Coroutines)
			{
				if (ReferenceEquals(coroutine.m_Owner, owner) && !coroutine.m_Done && match(coroutine)) coroutine.m_Done = true;
			}
		}

		static void Advance(Coroutine coroutine)
		{
			while (!coroutine.m_Done)
			{
				IEnumerator top = coroutine.m_Stack[coroutine.m_Stack.Count - 1];
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					coroutine.m_Done = true;
					return;
				}
				if (coroutine.m_Done) return;
				if (!moved)
				{
					coroutine.m_Stack.RemoveAt(coroutine.m_Stack.Count - 1);
					if (coroutine.m_Stack.Count == 0) coroutine.m_Done = true;
					continue;
				}
				object current = top.Current;
				IEnumerator nested = current as IEnumerator;
				if (nested != null)
				{
					coroutine.m_Stack.Add(nested);
					continue;
				}
				coroutine.m_Wait = current;
				coroutine.m_WaitFrame = Time.frameCount;
				if (current is WaitForSeconds) coroutine.m_WaitTime = Time.time + ((WaitForSeconds)current).m_Seconds;
				else if (current is WaitForEndOfFrame && (!s_InFrame || s_InEndOfFrame)) coroutine.m_WaitFrame = Time.frameCount + 1;
				return;
			}
		}

		static bool CanResume(Coroutine coroutine, bool endOfFrame)
		{
			object wait = coroutine.m_Wait;
			if (wait is WaitForEndOfFrame) return endOfFrame && Time.frameCount >= coroutine.m_WaitFrame;
			if (endOfFrame || Time.frameCount <= coroutine.m_WaitFrame) return false;
			if (wait == null) return true;
			if (wait is WaitForSeconds) return Time.time >= coroutine.m_WaitTime;
			if (wait is CustomYieldInstruction) return !((CustomYieldInstruction)wait).keepWaiting;
			if (wait is Coroutine) return ((Coroutine)wait).m_Done;
			if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine coroutine in s_Coroutines.ToArray())
			{
				if (coroutine.m_Done) continue;
				if (!coroutine.m_Owner.IsAlive())
				{
					coroutine.m_Done = true;
					continue;
				}
				bool resume;
				try
				{
					resume = CanResume(coroutine, endOfFrame);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					coroutine.m_Done = true;
					continue;
				}
				if (resume) Advance(coroutine);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
		{
			if (!HasMethod(owner, methodName))
			{
				Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			InvokeEntry entry = new InvokeEntry();
			entry.owner = owner;
			entry.methodName = methodName;
			entry.due = Time.time + time;
			entry.repeatRate = repeatRate;
			s_Invokes.Add(entry);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string methodName)
		{
			foreach (InvokeEntry entry in s_Invokes)
			{
				if (ReferenceEquals(entry.owner, owner) && (methodName == null || entry.methodName == methodName)) entry.cancelled = true;
			}
		}

		internal static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			foreach (InvokeEntry entry in s_Invokes)
			{
				if (!entry.cancelled && ReferenceEquals(entry.owner, owner) && (methodName == null || entry.methodName == methodName)) return true;
			}
			return false;
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry entry in s_Invokes.ToArray())
			{
				if (entry.cancelled) continue;
				if (!entry.owner.IsAlive())
				{
					entry.cancelled = true;
					continue;
				}
				if (Time.time < entry.due) continue;
				if (entry.repeatRate > 0f) entry.due = Math.Max(entry.due + entry.repeatRate, Time.time);
				else entry.cancelled = true;
				Call(entry.owner, entry.methodName, null, false);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_PendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunPendingDestroys()
		{
			List<KeyValuePair<Object, float>> due = s_PendingDestroys.FindAll(p => Time.time >= p.Value);
			s_PendingDestroys.RemoveAll(p => Time.time >= p.Value);
			foreach (KeyValuePair<Object, float> pending in due) DestroyNow(pending.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.m_BeingDestroyed) return;
				DestroyGameObject(go);
				return;
			}
			if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			Component component = obj as Component;
			if (component != null)
			{
				DestroyComponent(component);
				return;
			}
			obj.m_Destroyed = true;
		}

		static void CollectTree(GameObject go, List<GameObject> result)
		{
			result.Add(go);
			foreach (Transform child in go.m_Transform.m_Children) CollectTree(child.m_GameObject, result);
		}

		static void DestroyGameObject(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			CollectTree(go, tree);
			foreach (GameObject g in tree) g.m_BeingDestroyed = true;
			foreach (GameObject g in tree)
			{
				foreach (Component component in g.m_Components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && behaviour.m_Live)
					{
						behaviour.m_Live = false;
						if (behaviour is MonoBehaviour) Call((MonoBehaviour)behaviour, "OnDisable", null, false);
					}
				}
			}
			foreach (GameObject g in tree)
			{
				foreach (Component component in g.m_Components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && behaviour.m_Awoken && behaviour is MonoBehaviour) Call((MonoBehaviour)behaviour, "OnDestroy", null, false);
				}
			}
			Transform parent = go.m_Transform.m_Parent;
			if (parent != null) parent.m_Children.Remove(go.m_Transform);
			else s_Roots.Remove(go);
			foreach (GameObject g in tree)
			{
				g.m_Destroyed = true;
				foreach (Component component in g.m_Components) MarkDestroyed(component);
			}
		}

		static void DestroyComponent(Component component)
		{
			Behaviour behaviour = component as Behaviour;
			MonoBehaviour mb = component as MonoBehaviour;
			if (behaviour != null && behaviour.m_Live)
			{
				behaviour.m_Live = false;
				if (mb != null) Call(mb, "OnDisable", null, false);
			}
			if (behaviour != null && behaviour.m_Awoken && mb != null)
			{
				behaviour.m_Awoken = false;
				Call(mb, "OnDestroy", null, false);
			}
			if (!ReferenceEquals(component.m_GameObject, null)) component.m_GameObject.m_Components.Remove(component);
			MarkDestroyed(component);
		}

		static void MarkDestroyed(Component component)
		{
			component.m_Destroyed = true;
			MonoBehaviour mb = component as MonoBehaviour;
			if (mb != null)
			{
				StopCoroutines(mb, c => true);
				CancelInvoke(mb, null);
			}
		}

		internal static List<GameObject> AllSceneObjects()
		{
			List<GameObject> result = new List<GameObject>();
			foreach (GameObject root in s_Roots.ToArray()) CollectTree(root, result);
			return result;
		}

		internal static List<Object> FindObjects(Type type, bool includeInactive)
		{
			List<Object> result = new List<Object>();
			foreach (GameObject go in AllSceneObjects())
			{
				if (!includeInactive && !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) result.Add(go);
				foreach (Component component in go.m_Components)
				{
					if (type.IsInstanceOfType(component)) result.Add(component);
				}
			}
			return result;
		}

		internal static GameObject FindGameObject(string name)
		{
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject go in AllSceneObjects())
				{
					if (go.name == name && go.activeInHierarchy) return go;
				}
				return null;
			}
			bool rooted = name.StartsWith("/");
			string[] parts = name.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			string rest = string.Join("/", parts, 1, parts.Length - 1);
			foreach (GameObject go in AllSceneObjects())
			{
				if (go.name != parts[0] || !go.activeInHierarchy) continue;
				if (rooted && go.m_Transform.m_Parent != null) continue;
				Transform found = rest.Length == 0 ? go.m_Transform : go.m_Transform.Find(rest);
				if (found != null && found.m_GameObject.activeInHierarchy) return found.m_GameObject;
			}
			return null;
		}

		internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, bool setPose, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			if (source == null && original is Component) source = ((Component)original).m_GameObject;
			if (source == null)
			{
				Object copy = original.MemberwiseCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
			{
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
			}
			clone.name = source.name + "(Clone)";
			Transform cloneTransform = clone.m_Transform;
			Transform sourceTransform = source.m_Transform;
			clone.m_IsAsset = false;
			if (parent != null) Reparent(cloneTransform, parent);
			else s_Roots.Add(clone);
			if (setPose)
			{
				cloneTransform.position = position;
				cloneTransform.rotation = rotation;
			}
			else if (parent == null || worldPositionStays)
			{
				cloneTransform.position = sourceTransform.position;
				cloneTransform.rotation = sourceTransform.rotation;
			}
			RefreshTree(clone);
			return original is GameObject ? clone : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(source.name, true);
			if (parent != null)
			{
				clone.m_IsAsset = false;
				clone.m_Transform.m_Parent = parent;
				parent.m_Children.Add(clone.m_Transform);
			}
			clone.m_ActiveSelf = source.m_ActiveSelf;
			clone.layer = source.layer;
			clone.tag = source.tag;
			map[source] = clone;
			map[source.m_Transform] = clone.m_Transform;
			clone.m_Transform.localPosition = source.m_Transform.localPosition;
			clone.m_Transform.localRotation = source.m_Transform.localRotation;
			clone.m_Transform.localScale = source.m_Transform.localScale;
			foreach (Component component in source.m_Components)
			{
				if (component is Transform) continue;
				Component copy = CreateComponent(component.GetType());
				if (ReferenceEquals(copy, null)) continue;
				if (component is Behaviour) ((Behaviour)copy).m_Enabled = ((Behaviour)component).m_Enabled;
				Attach(clone, copy);
				map[component] = copy;
			}
			foreach (Transform child in source.m_Transform.m_Children) CloneTree(child.m_GameObject, clone.m_Transform, map);
			return clone;
		}

		static readonly object Skip = new object();

		static bool IsStandIn(Type type)
		{
			Assembly assembly = type.Assembly;
			bool standIn;
			if (!s_StandInAssemblies.TryGetValue(assembly, out standIn))
			{
				standIn = assembly == typeof(Object).Assembly || (assembly.GetName().Name != "Assembly-CSharp" && assembly.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine"));
				s_StandInAssemblies[assembly] = standIn;
			}
			return standIn;
		}

		static bool IsSerializableType(Type type)
		{
			if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(type)) return true;
			if (type.IsArray) return type.GetArrayRank() == 1 && !type.GetElementType().IsArray && IsSerializableType(type.GetElementType());
			if (type.IsGenericType)
			{
				if (type.GetGenericTypeDefinition() != typeof(List<>)) return false;
				Type element = type.GetGenericArguments()[0];
				return !element.IsArray && !(element.IsGenericType && element.GetGenericTypeDefinition() == typeof(List<>)) && IsSerializableType(element);
			}
			if (type.Assembly == typeof(Object).Assembly && type.IsValueType) return true;
			if (type.Namespace != null && type.Namespace.StartsWith("System")) return false;
			return type.IsDefined(typeof(SerializableAttribute), false) && !type.IsAbstract && !type.IsInterface && !typeof(Delegate).IsAssignableFrom(type);
		}

		static void CopyFields(object source, object target, Type type, Dictionary<Object, Object> map, int depth)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool standIn = IsStandIn(t);
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsLiteral || typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;
					// This filter is skipped for types in this assembly and in any assembly other
					// than Assembly-CSharp that references UnityEngine. For those types every
					// writable non-delegate field is copied, private and non-serializable ones
					// included. Unity applies its serialization rules to script classes in every
					// assembly.
					if (!standIn && (field.IsDefined(typeof(NonSerializedAttribute), false) || !(field.IsPublic || field.IsDefined(typeof(SerializeField), false)) || !IsSerializableType(field.FieldType))) continue;
					object value = CloneValue(field.GetValue(source), map, depth);
					if (!ReferenceEquals(value, Skip)) field.SetValue(target, value);
				}
			}
		}

		static object CloneValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null) return null;
			Object unityObject = value as Object;
			if (!ReferenceEquals(unityObject, null))
			{
				Object mapped;
				return map.TryGetValue(unityObject, out mapped) ? mapped : unityObject;
			}
			Type type = value.GetType();
			if (type.IsValueType || value is string) return value;
			// Values nested more than 7 levels deep are skipped. A skipped field keeps whatever
			// the clone's constructor gave it, and a skipped array or list element shares the
			// original element. Unity's serializer allows nesting up to 10 levels.
			if (value is Delegate || depth > 7) return Skip;
			Array array = value as Array;
			if (array != null)
			{
				if (array.Rank != 1) return Skip;
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object element = CloneValue(array.GetValue(i), map, depth + 1);
					copy.SetValue(ReferenceEquals(element, Skip) ? array.GetValue(i) : element, i);
				}
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)value;
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in list)
				{
					object element = CloneValue(item, map, depth + 1);
					copy.Add(ReferenceEquals(element, Skip) ? item : element);
				}
				return copy;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !type.IsGenericType && (type.Namespace == null || !type.Namespace.StartsWith("System")))
			{
				object copy;
				try
				{
					copy = Activator.CreateInstance(type, true);
				}
				catch (Exception)
				{
					copy = RuntimeHelpers.GetUninitializedObject(type);
				}
				CopyFields(value, copy, type, map, depth + 1);
				return copy;
			}
			return Skip;
		}
	}
}
