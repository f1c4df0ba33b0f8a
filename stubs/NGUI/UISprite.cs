// Stands in for NGUI (UISprite): a widget that shows a named sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}
