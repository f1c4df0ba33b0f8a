/*
 * Eases the carousel's Position on the same object toward a chosen child each frame and raises
 * onFinished on arrival. CenterOn records the target index and starts the motion, and Recenter
 * picks the child nearest the current position. Update moves a clamped fraction of the remaining
 * distance per frame, then snaps once it is within ARRIVE_DISTANCE.
 */
using UnityEngine;

namespace Carousel
{
	public class CarouselCenterOnChild : MonoBehaviour
	{
		private const float ARRIVE_DISTANCE = 0.001f;

		public float springStrength = 8f;

		public event System.Action onFinished;

		private AbstractCarousel m_carousel;
		private GameObject m_centeredObject;
		private int m_targetIndex;
		private bool m_isMoving;

		public GameObject CenteredObject
		{
			get { return m_centeredObject; }
		}

		private AbstractCarousel Carousel
		{
			get
			{
				if (m_carousel == null)
					m_carousel = GetComponent<AbstractCarousel>();
				return m_carousel;
			}
		}

		public void CenterOn(GameObject target)
		{
			if (Carousel == null || target == null)
				return;

			int index = Carousel.GetIndexByObject(target);
			if (index < 0)
				return;

			m_centeredObject = target;
			m_targetIndex = index;
			m_isMoving = true;
		}

		public void Recenter()
		{
			if (Carousel == null || Carousel.Count == 0)
				return;

			// Position 4.6 in a 5-item loop rounds to 5, and % 5 maps it back to index 0.
			int index = Mathf.RoundToInt(Carousel.Position) % Carousel.Count;
			CenterOn(Carousel.GetObjectByIndex(index));
		}

		void Update()
		{
			if (!m_isMoving || Carousel == null)
				return;

			float distance = m_targetIndex - Carousel.Position;
			if (Carousel.IsLoop)
			{
				int count = Carousel.Count;
				// In a loop this takes the shorter way round: target 0 from position 4 with count
				// 5 gives -4, which becomes +1.
				if (distance > count * 0.5f)
					distance -= count;
				else if (distance < -count * 0.5f)
					distance += count;
			}

			if (Mathf.Abs(distance) <= ARRIVE_DISTANCE)
			{
				Carousel.Position = m_targetIndex;
				m_isMoving = false;

				if (onFinished != null)
					onFinished();
				return;
			}

			Carousel.Position += distance * Mathf.Clamp01(springStrength * Time.deltaTime);
		}
	}
}
