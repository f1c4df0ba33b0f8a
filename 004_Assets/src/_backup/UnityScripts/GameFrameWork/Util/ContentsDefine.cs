/// <summary>
/// A static class holding one read-only flag, isCBT, set to false.
/// </summary>
public static class ContentsDefine
{
	public static readonly bool isCBT = false;
}
