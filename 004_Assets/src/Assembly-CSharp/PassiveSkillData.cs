/*
 * Holds a passive skill's enchant value, option row, owner and type.
 */
using NobDefine;
using NobTableData;

public class PassiveSkillData
{
	public int enchant;

	public SkillOptionTableData option;

	public CharacterBase owner;

	public SKILL_TYPE type;
}
