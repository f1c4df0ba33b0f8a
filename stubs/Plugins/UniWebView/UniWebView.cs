// Stand-in for UniWebView: a web view component that keeps the page it is told to load and reports it when shown; headless, it renders nothing and contacts no address.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate bool ShouldCloseDelegate(UniWebView webView);

	public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);

	public event ShouldCloseDelegate OnShouldClose;

	public event MessageReceivedDelegate OnMessageReceived;

	private string m_url;
	private bool m_showToolbar;

	public Rect Frame { get; set; }

	public void SetShowToolbar(bool show, bool animated, bool onTop, bool adjustInset)
	{
		m_showToolbar = show;
	}

	public void Load(string url, bool skipEncoding)
	{
		m_url = url;
	}

	public void Show(bool fade, UniWebViewTransitionEdge edge, float duration)
	{
		Debug.Log("UniWebView shows " + m_url + (m_showToolbar ? " with toolbar" : string.Empty));
	}
}
