/*
 * Logs boss damage and DPS after each run, keeping static state that persists between runs.
 */
using UnityEngine;

public class WorldBossTest
{
	public static bool damageTest = false;
	public static bool damageTest_BossHP_RemainMode = false;

	public static int m_playCount = 0;
	public static double preBossHP = 0;

	public static double m_lastDamage = 0;
	public static float m_lastPlayTime = 0f;

	public static void CalculateResult(float playTime)
	{
		CharacterBase boss = DungeonManager.Instance.Boss;
		if (boss == null)
			return;

		double bossHP = (double)boss.Stat.Hp;
		// In remain mode, runs after the first measure damage from the previous run's ending HP:
		// with 1000 before and 700 now, the damage is 300.
		double startHP = (damageTest_BossHP_RemainMode && m_playCount > 0) ? preBossHP : (double)boss.Stat.MaxHp;

		m_lastDamage = startHP - bossHP;
		m_lastPlayTime = playTime;
		preBossHP = bossHP;
		m_playCount++;

		double dps = playTime > 0f ? m_lastDamage / playTime : 0;
		Debug.Log("WorldBossTest : play " + m_playCount + " damage " + m_lastDamage + " time " + playTime + " dps " + dps);
	}
}
