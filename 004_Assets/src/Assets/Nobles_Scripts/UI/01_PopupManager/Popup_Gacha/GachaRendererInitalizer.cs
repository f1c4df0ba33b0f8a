/*
 * Links this object's UIParticle to a sprite found by name in PopupGacha.instance's BG sprite map.
 * backName is tried first, and frontName is used only when backName is empty or missing from the
 * map, so PopupGacha.UiInit must have run first.
 */
using UnityEngine;

public class GachaRendererInitalizer : MonoBehaviour
{
	public string backName;
	public string frontName;

	public void Init()
	{
		if( (false == string.IsNullOrEmpty(backName)) && PopupGacha.instance.m_UIparticleRefSprite.ContainsKey(backName))
		{
			GetComponent<UIParticle>().BackWidget = PopupGacha.instance.m_UIparticleRefSprite[backName];
		}
		else if ( (false == string.IsNullOrEmpty(frontName)) && PopupGacha.instance.m_UIparticleRefSprite.ContainsKey(frontName))
		{
			GetComponent<UIParticle>().FrontWidget = PopupGacha.instance.m_UIparticleRefSprite[frontName];
		}
	}
}
