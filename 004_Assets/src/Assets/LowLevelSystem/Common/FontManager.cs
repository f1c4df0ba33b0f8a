/// <summary>
/// Holds the label font size constant, 26.
/// </summary>
public static class FontManager
{
	public const int LABEL_FONT_SIZE_26 = 26;
}
