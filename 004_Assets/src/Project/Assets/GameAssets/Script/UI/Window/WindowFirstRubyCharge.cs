/*
 * Shows a first ruby charge popup whose buttons lead to the ruby shop. Init looks up the texture
 * and buttons, wires the buttons and hides the popup. Draw then loads the banner texture and shows
 * the popup, unless the player data check returns true. Init must run before Draw, because Draw
 * uses the texture field set there.
 */
using UnityEngine;
using Functions;
using NobTools;
using NobClasses;

//-------------------------------------------------------------------------
public class WindowFirstRubyCharge : MonoBehaviour
{
	private	Transform		m_transform;

	private	UITexture		m_texture;
	private	NoblessButton	m_btnClose;
	private	NoblessButton	m_btnDark;
	private	NoblessButton	m_btnShop;

	/// <summary>
	/// The texture is cleared here and loaded only when Draw shows the popup.
	/// </summary>
	public void Init()
	{
		m_transform	= transform;

		m_texture	= m_transform.Find("m_texture").GetComponent<UITexture>();			// <UITexture>
		m_texture.mainTexture	= null;
		
		m_btnClose	= m_transform.Find("btnClose").GetComponent<NoblessButton>();		// <UIButton>
		m_btnClose.setMethod(gameObject, "OnClose");
		
		m_btnDark	= m_transform.Find("btnDark").GetComponent<NoblessButton>();		// <UIButton>
		// The background and the shop button both call OnMoveRubyShop, so a tap anywhere on the
		// dark area also goes to the shop.
		m_btnDark.IsScaleChange = false;
		m_btnDark.setMethod(gameObject, "OnMoveRubyShop");
		
		m_btnShop	= m_transform.Find("btnMoveShop").GetComponent<NoblessButton>();	// <UIButton>
		m_btnShop.IsScaleChange = false;
		m_btnShop.setMethod(gameObject, "OnMoveRubyShop");

		SetActive(false);
	}

	public void Draw()
	{
		// Returns with the popup left as it was when the player data check is true.
		if (Singleton<WorldData>.Instance.m_playerData.IsFirstChargeRubyAccount()) return;

		m_texture.mainTexture	= ResourcesLoader.Load("UITexture/SpecialPackage/FirstRubyCharge_dither") as Texture;

		SetActive(true);
	}

	//-------------------------------------------------------------------------
	private void OnDestroy()
	{
		m_texture	= null;
	}

	//-------------------------------------------------------------------------
	private void OnMoveRubyShop()
	{
		// With no shop instance, nothing happens and the popup stays open.
		if (null != EventLobbyShop.Instance)
		{
			EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.Ruby);
			OnClose();
		}
	}

	//-------------------------------------------------------------------------
	public void OnClose()
	{
		SetActive(false);
	}

	//-------------------------------------------------------------------------
	private void SetActive(bool b)
	{
		// Shows or hides the popup's own GameObject.
		m_transform.gameObject.SetActive(b);
	}
}
