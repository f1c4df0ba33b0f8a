/*
 * Pairs a team-setting type with a position number, both zero by default.
 */
using noblesse;

public class settingInfo
{
	public noblesse.Define.TeamSettingType type = 0;
	public int posNum = 0;
}
