using UnityEngine;

public class MoveSample : MonoBehaviour
{
	/// <summary>
	/// Moves 2 units along x relative to the start, ping-ponging forever after a 0.1 s delay.
	/// </summary>
	void Start ()
	{
		//Start a looping pingPong move: 
		iTween.MoveBy(gameObject, iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", .1));
	}
}
