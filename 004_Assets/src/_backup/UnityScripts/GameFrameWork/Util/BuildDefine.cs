/// <summary>
/// Holds build-wide settings: the target server, login type, debug and CDN switches and bundle
/// version fields, as fixed values. LocalServer and LocalChatServer are read from the
/// NOBLESSE_SERVER and NOBLESSE_CHAT_SERVER environment variables and are null when those are
/// unset.
/// </summary>
public static class BuildDefine
{
	public static NobDefine.TargetServer TargetServer = NobDefine.TargetServer.REAL;

	public static NobDefine.Constant.LOGIN_TYPE LoginType = NobDefine.Constant.LOGIN_TYPE.Account;

	public static int DevServerIndex = 0;

	public static readonly bool isDebugMode = false;

	public static readonly bool isCDN = false;

	public static readonly bool isCDNTestFTP = false;

	public static readonly string BundleVersion = "1.0.0";

	public static readonly int BundleVersionNumber = 100;

	public static readonly string BuildTime = "2019-05-17 17:00";

	public static string LocalServer = System.Environment.GetEnvironmentVariable("NOBLESSE_SERVER");

	public static string LocalChatServer = System.Environment.GetEnvironmentVariable("NOBLESSE_CHAT_SERVER");
}
