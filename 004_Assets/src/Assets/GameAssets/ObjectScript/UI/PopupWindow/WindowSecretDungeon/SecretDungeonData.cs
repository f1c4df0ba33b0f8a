/*
 * Pairs a secret dungeon's server info with an integer end time.
 */
using noblesse;

public class SecretDungeonData
{
	public Common.SecretDungeonInfo info;

	public int endTime;
}
