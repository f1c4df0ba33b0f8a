/*
 * Lets the player compose a mark from a background sprite and a symbol sprite. Init binds five
 * background buttons and five symbol buttons to the sprites Background_0..4 and Symbol_0..4. The
 * Pre and Next buttons page through the sprite sets by renaming those same five buttons. Clicking
 * a button copies its sprite name into the large preview sprite. The chosen numbers are read back
 * by parsing the preview sprite names, so the "Name_N" naming is what ties a selection to the
 * value returned.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class SetGarmunMark : MonoBehaviour
{
	Transform m_transform;
	UISprite m_markBackground;
	UISprite m_markSymbol;
	List<NoblessButton> list_background;
	NoblessButton m_btnBackgroundPre;
	NoblessButton m_btnBackgroundNext;
	List<NoblessButton> list_symbol;
	NoblessButton m_btnSymbolPre;
	NoblessButton m_btnSymbolNext;
	NoblessButton m_btnChange;
	NoblessButton m_btnClose;

	Transform m_darkImage;

	/// <summary>
	/// One-based page counters. Page p covers sprite indices (p-1)*5 through p*5-1.
	/// </summary>
	private int m_background_page = 1;
	private int m_symbol_page = 1;

	public void Init()
	{
		m_transform = this.transform;

		m_markBackground = m_transform.Find ("MarkBackground").GetComponent<UISprite> ();
		m_markSymbol = m_transform.Find ("MarkSymbol").GetComponent<UISprite> ();

		list_background = new List<NoblessButton>();
		list_symbol = new List<NoblessButton>();

		m_btnBackgroundPre = m_transform.Find ("SelectBackground/BtnPre").GetComponent<NoblessButton> ();
		m_btnBackgroundPre.setMethod (gameObject, "PreBackgroundBtn");

		m_btnBackgroundNext = m_transform.Find ("SelectBackground/BtnNext").GetComponent<NoblessButton> ();
		m_btnBackgroundNext.setMethod (gameObject, "NextBackgroundBtn");

		for (int i = 0; i < 5; i++)
		{
			NoblessButton btnBackground = m_transform.Find (Util.CombineString ("SelectBackground/markBG_", (i + 1).ToString())).GetComponent<NoblessButton> ();
			btnBackground.setMethod (gameObject, "ChangeBackgroundBtn");

			// The initial names match page 1. MakePixelPerfect sizes the widget to its sprite, and
			// the scale then halves it, matching the sizing the paging methods repeat.
			btnBackground.GetComponent<UISprite> ().spriteName = Util.CombineString("Background_", i.ToString());
			btnBackground.GetComponent<UISprite> ().MakePixelPerfect ();
			btnBackground.transform.localScale = Vector3.one * 0.5f; 

			list_background.Add (btnBackground);
		}

		m_btnSymbolPre = m_transform.Find ("SelectSymbol/BtnPre").GetComponent<NoblessButton> ();
		m_btnSymbolPre.setMethod (gameObject, "PreSymbolBtn");

		m_btnSymbolNext = m_transform.Find ("SelectSymbol/BtnNext").GetComponent<NoblessButton> ();
		m_btnSymbolNext.setMethod (gameObject, "NextSymbolBtn");

		for (int i = 0; i < 5; i++)
		{
			NoblessButton btnSymbol = m_transform.Find (Util.CombineString ("SelectSymbol/markSymbol_", (i + 1).ToString())).GetComponent<NoblessButton> ();
			btnSymbol.setMethod (gameObject, "ChangeSymbolBtn");

			btnSymbol.GetComponent<UISprite> ().spriteName = Util.CombineString("Symbol_", i.ToString());
			btnSymbol.GetComponent<UISprite> ().MakePixelPerfect ();
			btnSymbol.transform.localScale = Vector3.one * 0.6f; 

			list_symbol.Add (btnSymbol);
		}

		// init
		m_darkImage = m_transform.Find ("DarkImage");
		// The dim layer and both action buttons start hidden, and Show decides whether they
		// appear.
		NGUITools.SetActive (m_darkImage.gameObject, false);

		m_btnChange = m_transform.Find ("Btn_Change").GetComponent<NoblessButton> ();
		m_btnChange.setMethod (gameObject, "OnChangeBox");
		NGUITools.SetActive (m_btnChange.gameObject, false);

		m_btnClose = m_transform.Find ("Btn_Close").GetComponent<NoblessButton> ();
		m_btnClose.setMethod(gameObject, "Close");
		NGUITools.SetActive (m_btnClose.gameObject, false);

		NGUITools.SetActive (m_transform.gameObject, false);
	}

	/// <summary>
	/// With the default false, only the preview and the selection buttons are visible. Passing true
	/// also shows the dim layer and the change and close buttons.
	/// </summary>
	public void Show(bool isBtnShow = false)
	{
		DefaultGarmunMark();

		NGUITools.SetActive (m_darkImage.gameObject, isBtnShow);
		NGUITools.SetActive (m_btnChange.gameObject, isBtnShow);
		NGUITools.SetActive (m_btnClose.gameObject, isBtnShow);
		NGUITools.SetActive (m_transform.gameObject, true);
	}

	public void Close()
	{
		NGUITools.SetActive (m_transform.gameObject, false);
	}

	/// <summary>
	/// Resets the page counters and the two preview sprites to index 0. The five buttons keep the
	/// sprite names they were last given.
	/// </summary>
	private void DefaultGarmunMark()
	{
		m_background_page = 1;
		m_symbol_page = 1;
		m_markBackground.spriteName = "Background_0";
		m_markSymbol.spriteName = "Symbol_0";
	}

	public int GetGarmunSymbolNumber()
	{
		// Takes the text after the first underscore of the preview sprite name, so "Symbol_7"
		// gives 7. The name must keep that form, or int.Parse throws.
		return int.Parse(m_markSymbol.spriteName.Split ('_')[1]);
	}

	public int GetGarmunBackgroundNumber()
	{
		return int.Parse(m_markBackground.spriteName.Split ('_')[1]);
	}

	#region MarkBackground
	/// <summary>
	/// Copies the sprite name of the object passed in, so the preview shows whatever sprite that
	/// button currently carries.
	/// </summary>
	private void ChangeBackgroundBtn(GameObject obj)
	{
		m_markBackground.spriteName = obj.GetComponent<UISprite> ().spriteName;
	}

	private void PreBackgroundBtn()
	{
		// Stops at page 1. Pressing on page 1 rebuilds the same five buttons again.
		m_background_page--;
		if (m_background_page < 1) 
			m_background_page = 1;

		// The button slot is i % 5, so on page 2 indices 5..9 go to buttons 0..4.
		for (int i = (m_background_page - 1) * 5; i < m_background_page * 5; i ++)
		{
			list_background [i % 5].GetComponent<UISprite> ().spriteName =  Util.CombineString("Background_", i.ToString());
			list_background [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_background[i % 5].transform.localScale = Vector3.one * 0.5f; 
		}
	}

	private void NextBackgroundBtn()
	{
		m_background_page++;
		// The last page is MAX_MARK_BACKGROUND_COUNT / 5 in integer division. For example, a
		// maximum of 20 clamps at page 4, which covers indices 15..19.
		if (m_background_page * 5 > Constant.MAX_MARK_BACKGROUND_COUNT) 
			m_background_page = Constant.MAX_MARK_BACKGROUND_COUNT / 5;

		for (int i = (m_background_page - 1) * 5; i < m_background_page * 5; i ++)
		{
			list_background [i % 5].GetComponent<UISprite> ().spriteName =  Util.CombineString("Background_", i.ToString());
			list_background [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_background[i % 5].transform.localScale = Vector3.one * 0.5f; 
		}
	}
	#endregion

	#region MarkSymbol
	private void ChangeSymbolBtn(GameObject obj)
	{
		m_markSymbol.spriteName = obj.GetComponent<UISprite> ().spriteName;
	}

	private void PreSymbolBtn()
	{
		m_symbol_page--;
		if (m_symbol_page < 1) 
			m_symbol_page = 1;

		for (int i = (m_symbol_page - 1) * 5; i < m_symbol_page * 5; i ++)
		{
			list_symbol [i % 5].GetComponent<UISprite> ().spriteName =  Util.CombineString("Symbol_", i.ToString());
			list_symbol [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_symbol[i % 5].transform.localScale = Vector3.one * 0.6f; 
		}
	}

	private void NextSymbolBtn()
	{
		m_symbol_page++;
		// Same clamp as the background paging, using Constant.MAX_MARK_SYMBOL_COUNT.
		if (m_symbol_page * 5 > Constant.MAX_MARK_SYMBOL_COUNT) 
			m_symbol_page = Constant.MAX_MARK_SYMBOL_COUNT / 5;

		for (int i = (m_symbol_page - 1) * 5; i < m_symbol_page * 5; i ++)
		{
			list_symbol [i % 5].GetComponent<UISprite> ().spriteName =  Util.CombineString("Symbol_", i.ToString());
			list_symbol [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_symbol[i % 5].transform.localScale = Vector3.one * 0.6f; 
		}
	}
	#endregion

	#region garmun
	void OnChangeBox()
	{
		// Hides this panel before handing control to OnGarmunManager with false.
		Close();
		OnGarmunManager.instance.OnChangeBox (false);
	}
	#endregion
}
