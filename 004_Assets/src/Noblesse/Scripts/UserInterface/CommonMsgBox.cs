/*
 * Test behaviour whose two public methods open sample message boxes through CommonMsgBox: a
 * four-line text box, and a box showing the "IC_Heart" sprite from the "BloodStone" atlas.
 */
using UnityEngine;

public class CommonMsgBoxTestScript : MonoBehaviour 
{
	public string CharacterKey = "CharacterKey";
	public string	StoryModeKey = "Common_StoryMode";

	public void TextShow()
	{
		string hellostr = "line 1\nline2\nline3\nline4";
		CommonMsgBox.ShowMsgBox( ButtonType.ONEBUTTON
								, hellostr
								, Global.global_fontSize
								, null, "CloseWindow"
								, null, "CloseWindow"
								, UIWidget.Pivot.Center );

	}

	public void ImageShow()
	{
		string hellostr = "line1\nline2\nline3\nline4";

		// The atlas is fetched by name from the world data's atlas manager and cast to UIAtlas.
		UIAtlas atlas = (UIAtlas)Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");

		CommonMsgBox.ShowImageMsgBox( ButtonType.ONEBUTTON, hellostr, Global.global_fontSize
									  ,"IC_Heart", atlas, null, "CloseWindow" );
	}
}
