/*
 * Carries one hit's outcome: the critical and miss flags, the final damage and a stat type.
 */
using NobDefine;

public class DamageInfo
{
	public bool isCritical;

	public bool isMiss;

	public float resultDamage;

	public CHAR_STAT_TYPE statType;
}
