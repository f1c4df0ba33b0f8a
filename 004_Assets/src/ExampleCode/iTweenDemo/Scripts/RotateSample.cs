using UnityEngine;

public class RotateSample : MonoBehaviour
{

	/// <summary>
	/// iTween treats RotateBy amounts as full turns, so .25 is 90 degrees, ping-ponging after 0.4
	/// s.
	/// </summary>
	void Start ()
	{
		//Start a rotation looping pingPong with an overshoot easing: 
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
