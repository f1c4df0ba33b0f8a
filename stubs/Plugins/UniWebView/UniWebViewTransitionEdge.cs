// Stand-in for UniWebView's UniWebViewTransitionEdge: the edge a web view slides in from when shown.
public enum UniWebViewTransitionEdge
{
	None
}
