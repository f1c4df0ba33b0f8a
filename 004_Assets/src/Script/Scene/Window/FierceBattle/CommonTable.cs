/// <summary>
/// Maps a FONT_SIZE entry to its integer size, so T_26 gives 26.
/// </summary>
public class CommonTable
{
	public enum FONT_SIZE
	{
		T_26 = 26,
	}

	public static int GetFontSize(FONT_SIZE size)
	{
		return (int)size;
	}
}
