/// <summary>
/// INFO takes its value, 26, from FontManager's label size constant.
/// </summary>
public static class TextDefine
{
	public enum CommonText
	{
		INFO = FontManager.LABEL_FONT_SIZE_26,
	}
}
