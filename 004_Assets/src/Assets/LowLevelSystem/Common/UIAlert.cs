/// <summary>
/// Nested constant holder in which Button.OkCancel equals 2.
/// </summary>
public static class UIAlert
{
	public static class Button
	{
		public const int OkCancel = 2;
	}
}
