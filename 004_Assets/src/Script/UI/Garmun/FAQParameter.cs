/// <summary>
/// Holds the Mode enumeration, whose only value, Normal, is 1.
/// </summary>
public class FAQParameter
{
	public enum Mode
	{
		Normal = 1,
	}
}
