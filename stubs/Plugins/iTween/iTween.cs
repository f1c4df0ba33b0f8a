// Stand-in for iTween: moves, scales, rotates, punches or interpolates a value on a GameObject over frames from Hashtable arguments, then calls oncomplete by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		spring,
		easeInQuad,
		easeOutQuad,
		easeInOutQuad,
		easeInCubic,
		easeOutCubic,
		easeInQuart,
		easeOutQuart,
		easeInQuint,
		easeInExpo,
		easeOutExpo,
		easeInOutExpo,
		easeOutBack,
		easeInOutBack
	}

	private enum Kind
	{
		Move,
		Scale,
		Rotate,
		PunchScale,
		Value
	}

	private Kind m_kind;
	private Hashtable m_args;
	private bool m_started;
	private float m_delay;
	private float m_time;
	private float m_speed;
	private float m_elapsed;
	private EaseType m_easeType = EaseType.easeOutExpo;
	private bool m_isLocal;
	private bool m_isRelative;
	private bool m_pingPong;
	private bool m_ignoreTimeScale;
	private Vector3 m_from;
	private Vector3 m_to;
	private Vector3[] m_path;
	private Rect m_fromRect;
	private Rect m_toRect;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		// An odd count silently drops the last value. iTween's Hash logs an error for an odd count
		// instead.
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move, false);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move, true);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Scale, false);
	}

	public static void RotateAdd(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Rotate, true);
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
		Hashtable turns = new Hashtable(args);
		foreach (string axis in new string[] { "x", "y", "z" })
		{
			object value = Find(args, axis);
			if (value != null)
			{
				RemoveKey(turns, axis);
				turns[axis] = ToFloat(value) * 360f;
			}
		}
		Launch(target, turns, Kind.Rotate, true);
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		PunchScale(target, Hash("amount", amount, "time", time));
	}

	public static void PunchScale(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.PunchScale, true);
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Value, false);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	private static void Launch(GameObject target, Hashtable args, Kind kind, bool isRelative)
	{
		foreach (iTween older in target.GetComponents<iTween>())
		{
			if (kind != Kind.Value && older.m_kind == kind && older.m_isRelative == isRelative)
			{
				older.enabled = false;
				Destroy(older);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.m_kind = kind;
		tween.m_args = args;
		tween.m_isRelative = isRelative;
		tween.m_time = Find(args, "time") != null ? ToFloat(Find(args, "time")) : 1f;
		tween.m_speed = Find(args, "speed") != null ? ToFloat(Find(args, "speed")) : 0f;
		tween.m_delay = Find(args, "delay") != null ? ToFloat(Find(args, "delay")) : 0f;
		tween.m_isLocal = Find(args, "islocal") != null && (bool)Find(args, "islocal");
		tween.m_ignoreTimeScale = Find(args, "ignoretimescale") != null && (bool)Find(args, "ignoretimescale");
		object loopType = Find(args, "looptype");
		// Only pingPong repeats. A "loop" looptype, which iTween restarts from the beginning, ends
		// after one pass here.
		tween.m_pingPong = loopType != null && string.Equals(loopType.ToString(), "pingPong", StringComparison.OrdinalIgnoreCase);
		// Ease names that iTween accepts but this enum lacks, such as easeInSine, make Enum.Parse
		// throw.
		object easeType = Find(args, "easetype");
		if (easeType is EaseType)
			tween.m_easeType = (EaseType)easeType;
		else if (easeType != null)
			tween.m_easeType = (EaseType)Enum.Parse(typeof(EaseType), easeType.ToString(), true);
		if (kind == Kind.PunchScale)
			tween.m_easeType = EaseType.linear;
	}

	private static object Find(Hashtable args, string key)
	{
		foreach (DictionaryEntry entry in args)
		{
			if (string.Equals(entry.Key as string, key, StringComparison.OrdinalIgnoreCase))
				return entry.Value;
		}
		return null;
	}

	private static void RemoveKey(Hashtable args, string key)
	{
		foreach (object k in new ArrayList(args.Keys))
		{
			if (string.Equals(k as string, key, StringComparison.OrdinalIgnoreCase))
				args.Remove(k);
		}
	}

	private static float ToFloat(object value)
	{
		return Convert.ToSingle(value);
	}

	private Vector3 Axes(Vector3 baseValue)
	{
		object x = Find(m_args, "x");
		object y = Find(m_args, "y");
		object z = Find(m_args, "z");
		return new Vector3(x != null ? ToFloat(x) : baseValue.x, y != null ? ToFloat(y) : baseValue.y, z != null ? ToFloat(z) : baseValue.z);
	}

	private Vector3 Current()
	{
		switch (m_kind)
		{
			case Kind.Move:
				return m_isLocal ? transform.localPosition : transform.position;
			case Kind.Rotate:
				return m_isLocal ? transform.localEulerAngles : transform.eulerAngles;
			default:
				return transform.localScale;
		}
	}

	private void Begin()
	{
		m_started = true;
		if (m_kind == Kind.Value)
		{
			// Only a Rect works as from and to. iTween's ValueTo also takes floats, vectors and
			// colors, which make these casts throw here.
			m_fromRect = (Rect)Find(m_args, "from");
			m_toRect = (Rect)Find(m_args, "to");
			return;
		}

		m_from = Current();
		if (m_kind == Kind.PunchScale)
		{
			m_to = (Vector3)Find(m_args, "amount");
		}
		else if (m_kind == Kind.Move && Find(m_args, "path") != null)
		{
			Vector3[] points = (Vector3[])Find(m_args, "path");
			m_path = new Vector3[points.Length + 1];
			m_path[0] = m_from;
			Array.Copy(points, 0, m_path, 1, points.Length);
			m_to = points[points.Length - 1];
		}
		else
		{
			object key = Find(m_args, m_kind == Kind.Move ? "position" : "scale");
			if (key is Transform)
				m_to = m_kind == Kind.Move ? (m_isLocal ? ((Transform)key).localPosition : ((Transform)key).position) : ((Transform)key).localScale;
			else if (key != null)
				m_to = (Vector3)key;
			else if (m_isRelative)
				m_to = m_from + Axes(Vector3.zero);
			else
				m_to = Axes(m_from);
		}

		if (m_speed > 0f)
			m_time = PathLength() / m_speed;
	}

	private float PathLength()
	{
		if (m_path == null)
			return Vector3.Distance(m_from, m_to);
		float length = 0f;
		for (int i = 1; i < m_path.Length; ++i)
			length += Vector3.Distance(m_path[i - 1], m_path[i]);
		return length;
	}

	private Vector3 PointOnPath(float t)
	{
		float remaining = PathLength() * t;
		for (int i = 1; i < m_path.Length; ++i)
		{
			float segment = Vector3.Distance(m_path[i - 1], m_path[i]);
			if (remaining <= segment || i == m_path.Length - 1)
				return segment > 0f ? Vector3.LerpUnclamped(m_path[i - 1], m_path[i], remaining / segment) : m_path[i];
			remaining -= segment;
		}
		return m_to;
	}

	private void Apply(float percentage)
	{
		float t = Ease(m_easeType, percentage);
		switch (m_kind)
		{
			case Kind.Move:
				// A path is followed along straight segments between its points. iTween follows a
				// curved spline through them.
				Vector3 position = m_path != null ? PointOnPath(t) : Vector3.LerpUnclamped(m_from, m_to, t);
				if (m_isLocal)
					transform.localPosition = position;
				else
					transform.position = position;
				break;
			case Kind.Scale:
				transform.localScale = Vector3.LerpUnclamped(m_from, m_to, t);
				break;
			case Kind.Rotate:
				Vector3 angles = Vector3.LerpUnclamped(m_from, m_to, t);
				if (m_isLocal)
					transform.localEulerAngles = angles;
				else
					transform.eulerAngles = angles;
				break;
			case Kind.PunchScale:
				transform.localScale = m_from + m_to * (Mathf.Sin(t * Mathf.PI * 4f) * (1f - t));
				break;
			case Kind.Value:
				Rect value = new Rect(Mathf.LerpUnclamped(m_fromRect.x, m_toRect.x, t), Mathf.LerpUnclamped(m_fromRect.y, m_toRect.y, t),
					Mathf.LerpUnclamped(m_fromRect.width, m_toRect.width, t), Mathf.LerpUnclamped(m_fromRect.height, m_toRect.height, t));
				// onupdate is sent only for ValueTo here. iTween sends it every frame for every
				// kind of tween.
				Callback("onupdate", "onupdatetarget", value);
				break;
		}
	}

	private void Callback(string methodKey, string targetKey, object value)
	{
		string method = Find(m_args, methodKey) as string;
		if (string.IsNullOrEmpty(method))
			return;
		object targetArg = Find(m_args, targetKey);
		GameObject target = targetArg != null ? targetArg as GameObject : gameObject;
		if (target == null)
			return;
		if (value == null)
			target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		else
			target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}

	private void Update()
	{
		float deltaTime = m_ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (m_delay > 0f)
		{
			m_delay -= deltaTime;
			return;
		}
		if (!m_started)
		{
			Begin();
			deltaTime = 0f;
		}

		m_elapsed += deltaTime;
		float percentage = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		Apply(percentage);
		if (percentage < 1f)
			return;

		if (m_pingPong)
		{
			Vector3 from = m_from;
			m_from = m_to;
			m_to = from;
			m_elapsed = 0f;
			return;
		}

		enabled = false;
		Destroy(this);
		// The oncompleteparams value is not passed, and onstart is never sent. iTween sends both.
		Callback("oncomplete", "oncompletetarget", null);
	}

	private static float Ease(EaseType easeType, float t)
	{
		const float back = 1.70158f;
		switch (easeType)
		{
			case EaseType.spring:
				return 1f - (1f - t) * (1f - t) * Mathf.Cos(t * Mathf.PI * 4.5f);
			case EaseType.easeInQuad:
				return t * t;
			case EaseType.easeOutQuad:
				return t * (2f - t);
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
			case EaseType.easeInCubic:
				return t * t * t;
			case EaseType.easeOutCubic:
				return 1f - Mathf.Pow(1f - t, 3f);
			case EaseType.easeInQuart:
				return Mathf.Pow(t, 4f);
			case EaseType.easeOutQuart:
				return 1f - Mathf.Pow(1f - t, 4f);
			case EaseType.easeInQuint:
				return Mathf.Pow(t, 5f);
			case EaseType.easeInExpo:
				return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
			case EaseType.easeOutExpo:
				return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f)
					return t;
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
			case EaseType.easeOutBack:
				return 1f + (t - 1f) * (t - 1f) * ((back + 1f) * (t - 1f) + back);
			case EaseType.easeInOutBack:
				const float inOut = back * 1.525f;
				return t < 0.5f
					? 2f * t * t * ((inOut + 1f) * 2f * t - inOut)
					: 1f + 2f * (t - 1f) * (t - 1f) * ((inOut + 1f) * 2f * (t - 1f) + inOut);
			default:
				return t;
		}
	}
}
