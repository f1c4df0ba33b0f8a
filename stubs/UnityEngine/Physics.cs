// Stands in for the Unity engine (colliders, Rigidbody, Physics raycasts, LayerMask): ray tests against box and capsule colliders; no simulation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;

		public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }

		public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
		public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;
		internal Vector3 m_Point;
		internal float m_Distance;

		public Collider collider { get { return m_Collider; } }
		public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
		public Vector3 point { get { return m_Point; } set { m_Point = value; } }
		public float distance { get { return m_Distance; } set { m_Distance = value; } }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.zero; } }

		internal bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Transform t = transform;
			Vector3 origin = t.InverseTransformPoint(ray.origin) - LocalCenter;
			Vector3 end = t.InverseTransformPoint(ray.origin + ray.direction) - LocalCenter;
			Vector3 direction = end - origin;
			Vector3 half = LocalSize * 0.5f;
			// Starting tMin at 0 makes a ray whose origin is inside the box hit at distance 0;
			// Unity's raycasts do not detect a collider that the ray starts inside.
			float tMin = 0f;
			float tMax = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float o = origin[axis];
				float d = direction[axis];
				float h = Math.Abs(half[axis]);
				if (Math.Abs(d) < 1E-08f)
				{
					if (o < -h || o > h) return false;
					continue;
				}
				float t1 = (-h - o) / d;
				float t2 = (h - o) / d;
				if (t1 > t2) { float swap = t1; t1 = t2; t2 = swap; }
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax) return false;
			}
			Vector3 point = ray.GetPoint(tMin);
			float distance = Vector3.Distance(ray.origin, point);
			if (distance > maxDistance) return false;
			hit.m_Collider = this;
			hit.m_Point = point;
			hit.m_Distance = distance;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;

		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;

		internal override Vector3 LocalCenter { get { return center; } }
		/// <summary>
		/// The capsule is tested as the box enclosing it, so a ray can hit its corners where
		/// Unity's capsule test would miss.
		/// </summary>
		internal override Vector3 LocalSize
		{
			get
			{
				Vector3 size = new Vector3(radius * 2f, radius * 2f, radius * 2f);
				size[Mathf.Clamp(direction, 0, 2)] = Math.Max(height, radius * 2f);
				return size;
			}
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision
	{
		internal Collider m_Collider;

		public Collider collider { get { return m_Collider; } }
		public GameObject gameObject { get { return m_Collider == null ? null : m_Collider.gameObject; } }
		public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezePosition = 14,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	/// <summary>
	/// Mass, drag, gravity and constraints are only stored; nothing moves the body, unlike Unity.
	/// </summary>
	public class Rigidbody : Component
	{
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }
	}

	public struct LayerMask
	{
		static List<string> s_Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask mask; mask.m_Mask = intVal; return mask; }

		/// <summary>
		/// Unity returns -1 for any name not in its layer list; here an unknown name is added and
		/// its new index returned, until 32 names exist.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			int index = s_Names.IndexOf(layerName);
			if (index >= 0) return index;
			if (s_Names.Count >= 32) return -1;
			s_Names.Add(layerName);
			return s_Names.Count - 1;
		}

	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Object found in Engine.FindObjects(typeof(Collider), false))
			{
				Collider collider = (Collider)found;
				if (!collider.enabled || (layerMask & (1 << collider.gameObject.layer)) == 0) continue;
				RaycastHit hit;
				if (collider.Intersect(ray, maxDistance, out hit)) hits.Add(hit);
			}
			// Hits are sorted nearest first here; Unity does not order the results of RaycastAll.
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
			hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
			return hits.Length > 0;
		}
	}
}
