/// <summary>
/// Holds a character's data, team type and an array of float values.
/// </summary>
public class CharStatisticsInfo
{
	public CharData charData;

	public TEAM_TYPE teamType;

	public float[] value;
}
