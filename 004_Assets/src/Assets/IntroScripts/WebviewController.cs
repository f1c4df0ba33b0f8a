/*
 * Wraps a single UniWebView component that is created lazily, sized to the screen and shown for a
 * given URL. A "close" message from the page destroys the component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WebviewController : Singleton<WebviewController>
{
	UniWebView webView;

	void Start() 
	{
		var obj = new GameObject("UniWebView");
		webView = obj.AddComponent<UniWebView>();
		webView.OnShouldClose += (view) => {
			Debug.Log("miao");
			webView = null;
			return true;
		};
		webView.OnMessageReceived += (view, message) => {
			Debug.Log("MessagePath = " + message.Path);
			
			if (message.Path.Equals ("close")) {
				GameObject.Destroy (webView);
				webView = null;
			}
		};
	}

	public void Show(string url)
	{
		// The close and message handlers set webView to null, so Show rebuilds it by calling Start
		// again before using it.
		if( null == webView )
		{
			Start();
		}
		Debug.Log ("Sc_width = " + Screen.width + " Sc_Height = " + Screen.height);

		if (SDKManager.isAndroid)
		{
			webView.Frame = new Rect(0, 0, Screen.width * 1.5f, Screen.height * 1.5f);
		}
		else
		{
			webView.Frame = new Rect(0, 0, Screen.width, Screen.height);
			webView.SetShowToolbar(true, false, true, false);
		}



		webView.Load(url, false);
		webView.Show(false, UniWebViewTransitionEdge.None, 0.4f);
	}	
}
