// Stands in for NGUI (UIAtlas): the sprite sheet a UISprite draws from.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
