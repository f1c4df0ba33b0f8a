/// <summary>
/// Holds two nested enums, each declaring one member with an explicit number.
/// </summary>
public class JsonConvert
{
	public enum CafeArticleKind
	{
		KIND_CHARACTER = 3,
	}

	public enum CafeArticleID
	{
		TRANSCENDENCE_GUIDE = 11,
	}
}
