/*
 * Forwards press, horizontal drag and click input on this object to the assigned InertialMotor,
 * and does nothing while none is assigned.
 */
using UnityEngine;

namespace Carousel
{
	public class DragCarousel : MonoBehaviour
	{
		public InertialMotor Carousel;

		void OnPress(bool isPressed)
		{
			if (Carousel != null)
				Carousel.Press(isPressed);
		}

		void OnDrag(Vector2 delta)
		{
			if (Carousel != null)
				Carousel.Drag(delta.x);
		}

		void OnClick()
		{
			if (Carousel != null)
				Carousel.Click();
		}
	}
}
