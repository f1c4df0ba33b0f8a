/*
 * Draws one 200×50 "connect" button via OnGUI, 50 pixels down.
 */
using UnityEngine;


using noblesse;
using NetWork;

public class netTest : MonoBehaviour {

	void OnGUI()
	{
		int offX	= 0;
		int offY	= 0;

		if(GUI.Button(new Rect(offX, offY += 50, 200, 50), "connect"))
		{
		}
	}
}
