/*
 * Holds a skill as used in a dungeon battle, pairing its SkillData with the owning character,
 * cooldown state and a base position. The Index and Type properties read through to the skill
 * table row, so skillData must be set before they are used. GetTargetTeamType decides which side
 * the skill's main option aims at.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonSkillData
{
	public SkillData skillData;
	public CharacterBase owner;
	public bool successUseBubble = false;
	
	/// <summary>
	/// Stored as ObscuredFloat from the CodeStage anti-cheat library, and assigned from plain
	/// floats.
	/// </summary>
	public ObscuredFloat maxCoolTime;
	public ObscuredFloat leftUseTime; 
	
	public Vector3 skillBasePos = NobDefine.Constant.NO_POS;

	public DungeonSkillData()
	{
	}

	public int Index
	{
		get { return skillData.tableData.tableIndex; }
	}
	
	public NobDefine.SKILL_TYPE Type
	{
		get { return skillData.tableData.type; }
	}

	/// <summary>
	/// Sets both the full cooldown and the remaining time to the same value, restarting the timer.
	/// </summary>
	public void SetCoolTime(float time)
	{
		maxCoolTime = time;
		leftUseTime = time;
	}
	
	public int GetLastDamageTiming()
	{
		// Index of the last damage timing entry, or -1 when the array is empty.
		return skillData.tableData.damageTiming.Length -1;
	}

	public TEAM_TYPE GetTargetTeamType()
	{
		if(skillData.tableData.mainOption != null)
		{
			// Scope options return a fixed side: decreasing ones hit ENEMY and others MYTEAM,
			// whatever the owner's team.
			if(skillData.tableData.mainOption.isScope == true) //강화 주권 회복같은
				return skillData.tableData.mainOption.isDecrease ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
			
			if(skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.PLAYER_SINGLE))
				return owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.MYTEAM : TEAM_TYPE.ENEMY;
			else if(skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_LOWESTHP) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_PVP) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_RANDOM) ||
			        skillData.tableData.mainOption.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT))
				return owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.MYTEAM : TEAM_TYPE.ENEMY;
		}
		
		// Default is the side opposite the owner, used when there is no main option or its target
		// type is not one of the owner-side types above.
		return owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
	}
}
