/*
 * Lays out the GameObject's direct children evenly on a horizontal circle and turns them by a
 * fractional position. Init collects the children and resets Position to 0. Every write to
 * Position wraps the value (loop) or clamps it (no loop), then Arrange places each item at angle
 * (index minus position) times 360/count.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Carousel
{
	public class AbstractCarousel : MonoBehaviour
	{
		public float radius = 1f;

		protected List<GameObject> m_items = new List<GameObject>();
		protected float m_position;
		protected bool m_isLoop;

		public int Count
		{
			get { return m_items.Count; }
		}

		public bool IsLoop
		{
			get { return m_isLoop; }
		}

		public float Position
		{
			get { return m_position; }
			set
			{
				int count = m_items.Count;
				if (count == 0)
				{
					m_position = 0f;
					return;
				}

				if (m_isLoop)
				{
					// Wraps negatives into range: with count 5, a value of -1.5 gives -1.5 % 5 =
					// -1.5, then adding 5 gives 3.5.
					m_position = value % count;
					if (m_position < 0f)
						m_position += count;
				}
				else
				{
					m_position = Mathf.Clamp(value, 0f, count - 1);
				}

				Arrange();
			}
		}

		public virtual void Init(bool isLoop)
		{
			m_isLoop = isLoop;

			m_items.Clear();
			foreach (Transform child in transform)
			{
				m_items.Add(child.gameObject);
			}

			Position = 0f;
		}

		public int GetIndexByObject(GameObject obj)
		{
			return m_items.IndexOf(obj);
		}

		public GameObject GetObjectByIndex(int index)
		{
			if (index < 0 || index >= m_items.Count)
				return null;

			return m_items[index];
		}

		protected virtual void Arrange()
		{
			int count = m_items.Count;
			float stepAngle = 360f / count;
			for (int i = 0; i < count; i++)
			{
				float rad = (i - m_position) * stepAngle * Mathf.Deg2Rad;
				// The item whose index equals the position lands at (0, 0, -radius).
				m_items[i].transform.localPosition = new Vector3(Mathf.Sin(rad) * radius, 0f, -Mathf.Cos(rad) * radius);
			}
		}
	}
}
