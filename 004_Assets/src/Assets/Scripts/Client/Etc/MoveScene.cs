/*
 * Draws four on-screen buttons that each load a named scene, and keeps a single copy of itself
 * alive across scene loads. Start keeps the first instance and destroys later ones. OnGUI lays the
 * buttons out on each GUI pass, using sizes from CalculateUIProperty.
 */
using UnityEngine;

public class MoveScene : MonoBehaviour
{
	
	private static MoveScene instance;

	void Start ()
	{
		// The first instance is marked to survive loads so the buttons persist. A later copy, such
		// as one created by reloading this scene, destroys its own object.
		if ( instance == null )
		{
			DontDestroyOnLoad ( this );
			instance = this;
		}
		else DestroyObject ( gameObject );
	}
	
	void OnDestroy() {
		instance = null;
	}
	
	void OnGUI ()
		{
		GUIStyle lableStyle = new GUIStyle ( "label" );
		GUIStyle buttonStyle = new GUIStyle ( "button" );
		GUIStyle titleStyle = new GUIStyle ( "label" );
		titleStyle.fontSize = 30;
		titleStyle.fontStyle = FontStyle.Bold;

		int buttonWidth = 0;
		int buttonHeight = 0;
		int fontSize = 0;
		
		CalculateUIProperty ( out fontSize, out buttonWidth, out buttonHeight );		//calculates the properties of button and font

		int buttonGap = 50;
		int eachButtonVerticalSpace = buttonHeight + 20;

		lableStyle.fontSize = fontSize;
		buttonStyle.fontSize = fontSize;
		
		// Buttons stack down from y 50 at x 20, each one buttonHeight + 20 below the last. On a
		// 1000-pixel-wide screen that gives 250x60 buttons at y 50, 130, 210 and 290.
		Rect buttonRect = new Rect ( 20, buttonGap, buttonWidth, buttonHeight );

		if ( GUI.Button ( buttonRect, "Scene 1", buttonStyle ) )
			Application.LoadLevel ( "PPAndroidExample" );

		buttonRect.y += eachButtonVerticalSpace;

		if ( GUI.Button ( buttonRect, "Scene 2", buttonStyle ) )
			Application.LoadLevel ( "PPExampleExtra" );

		buttonRect.y += eachButtonVerticalSpace;

		if ( GUI.Button ( buttonRect, "Scene 3", buttonStyle ) )    
			Application.LoadLevel ( "PPSampleScene" );

		buttonRect.y += eachButtonVerticalSpace;

		if ( GUI.Button ( buttonRect, "Scene 4", buttonStyle ) )     
			Application.LoadLevel ( "PPSampleAnotherScene" );

		
		

	}
	/// <summary>
	/// Button width is a quarter of the screen width. Font size and height step with width at
	/// strict thresholds, so a screen exactly 1200 pixels wide gets font 24 and height 60.
	/// </summary>
	public static void CalculateUIProperty ( out int fontSize, out int btnWidth, out int btnHeight )
	{
		btnWidth = Screen.width / 4;													//width of button //so with this params the width will remain same over all 
		if ( Screen.width > 1200 )
		{ 
			fontSize = 32;
			btnHeight = 80; 
		}
		else if ( Screen.width > 900 )
		{ 
			fontSize = 24;
			btnHeight = 60; 
		}
		else if ( Screen.width > 600 )
		{ 
			fontSize = 20;
			btnHeight = 50; 
		}
		else
		{
			fontSize = 16;
			btnHeight = 40; 
		}
	}
}
