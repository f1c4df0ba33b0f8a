/*
 * Plain data for a dungeon passive: type, affected stat, reference value, decrease flag and icon
 * name.
 */
using NobDefine;

public class DungeonPassiveData
{
	public DUNGEON_PASSIVE_TYPE passiveType;

	public CHAR_STAT_TYPE statType;

	public float referenceValue;

	public bool isDecrease;

	public string iconName;
}
