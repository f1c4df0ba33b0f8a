/*
 * Turns drag input into carousel motion with inertia. Drag moves Position directly and records a
 * velocity from that frame's move. After release, Update keeps moving by that velocity while
 * damping it toward zero. Once it falls below STOP_VELOCITY, Stop zeroes it and asks a
 * CarouselCenterOnChild on the same object to recenter. Click raises OnClickItem only if no drag
 * happened since the last press.
 */
using UnityEngine;

namespace Carousel
{
	public class InertialMotor : MonoBehaviour
	{
		private const float STOP_VELOCITY = 0.05f;

		public float dragScale = 0.005f;
		public float damping = 5f;

		public event System.Action OnClickItem;

		private AbstractCarousel m_carousel;
		private CarouselCenterOnChild m_centerOnChild;
		private float m_velocity;
		private bool m_isPressed;
		private bool m_isDragged;

		private AbstractCarousel Carousel
		{
			get
			{
				if (m_carousel == null)
					m_carousel = GetComponent<AbstractCarousel>();
				return m_carousel;
			}
		}

		public void Press(bool isPressed)
		{
			m_isPressed = isPressed;
			if (isPressed)
			{
				m_velocity = 0f;
				m_isDragged = false;
			}
			else if (Mathf.Abs(m_velocity) < STOP_VELOCITY)
			{
				Stop();
			}
		}

		public void Drag(float delta)
		{
			if (Carousel == null)
				return;

			m_isDragged = true;

			// A positive (rightward) delta lowers Position.
			float move = -delta * dragScale;
			Carousel.Position += move;
			m_velocity = (Time.deltaTime > 0f) ? move / Time.deltaTime : 0f;
		}

		public void Click()
		{
			if (m_isDragged)
				return;

			if (OnClickItem != null)
				OnClickItem();
		}

		void Update()
		{
			if (m_isPressed || m_velocity == 0f || Carousel == null)
				return;

			float deltaTime = Time.deltaTime;
			Carousel.Position += m_velocity * deltaTime;
			m_velocity = Mathf.Lerp(m_velocity, 0f, Mathf.Clamp01(damping * deltaTime));

			if (Mathf.Abs(m_velocity) < STOP_VELOCITY)
				Stop();
		}

		private void Stop()
		{
			m_velocity = 0f;

			if (m_centerOnChild == null)
				m_centerOnChild = GetComponent<CarouselCenterOnChild>();
			if (m_centerOnChild != null)
				m_centerOnChild.Recenter();
		}
	}
}
