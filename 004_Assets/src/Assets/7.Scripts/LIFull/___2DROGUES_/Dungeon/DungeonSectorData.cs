/*
 * Per-sector camera position, height and trap timing values that DungeonSector.Init copies into
 * its sector data.
 */
using UnityEngine;

public class DungeonSectorData : MonoBehaviour
{
	public float CamPosX = -9f;

	public float CamPosY = 8f;

	public float CamPosZ = 10f;

	public float SectorPosY;

	public int[] TrapIndexList;

	public float FrontDelay;

	public float TrapDelay;

	public int RegenAmount = 1;

	public float WarningTime = 2f;
}
