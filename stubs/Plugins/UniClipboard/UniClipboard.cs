// Stand-in for UniClipboard: the device clipboard, kept in memory on this machine.
public class UniClipboard
{
	private static string s_text = string.Empty;

	public static void SetText(string str)
	{
		s_text = str ?? string.Empty;
	}
}
