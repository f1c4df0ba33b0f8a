// Stand-in for UniWebView's UniWebViewMessage: a message a page sends to the game, read by its path.
public struct UniWebViewMessage
{
	public string Path { get; private set; }
}
