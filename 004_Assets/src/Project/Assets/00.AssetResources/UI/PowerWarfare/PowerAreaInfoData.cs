/*
 * Controls one area tile on the power warfare map. Init records the area number, clears the tile
 * sprite and hides the occupy marker. SetPowerWarfareZoneData wraps a server zone report in
 * PowerWarfareZoneData and picks the tile sprite from the power occupying the area.
 */
using UnityEngine;
using noblesse;

public class PowerAreaInfoData : MonoBehaviour
{
	private UISprite m_spTile;
	private GameObject m_objOccupy;

	/// <summary>
	/// Public, so it can be set from outside, but Init overwrites it.
	/// </summary>
	public int m_areaNumber;
	private PowerWarfareZoneData m_powerWarfareZoneData;

	public PowerWarfareZoneData PowerWarfareZoneData
	{
		get { return m_powerWarfareZoneData; }
		set { m_powerWarfareZoneData = value; }
	}


	/// <summary>
	/// Must run before SetPowerWarfareZoneData or SetActiveOccupy, because both use the children
	/// cached here.
	/// </summary>
	public void Init(int AreaNum)
	{
		m_areaNumber = AreaNum;
		m_spTile = transform.Find("copyTile").GetComponent<UISprite>();
		m_spTile.spriteName = string.Empty;

		m_objOccupy = transform.Find("occupy").gameObject;
		m_objOccupy.SetActive(false);
	}

	public void SetPowerWarfareZoneData(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport info)
	{
		m_powerWarfareZoneData = new PowerWarfareZoneData(info);
		SetTileImage(m_powerWarfareZoneData.m_curOccupyPower);
	}

	/// <summary>
	/// Types other than these four leave the previous sprite in place; no power clears it.
	/// </summary>
	private void SetTileImage(Define.PowerWarfareType type)
	{
		if(type == Define.PowerWarfareType.NO_POWER_WARFARE)
		{
			m_spTile.spriteName = string.Empty;
		}
		else if(type == Define.PowerWarfareType.NOBLESSE_POWER_WARFARE)
		{
			m_spTile.spriteName = "Tile_Nobless";
		}
		else if(type == Define.PowerWarfareType.WEREWOLF_POWER_WARFARE)
		{
			m_spTile.spriteName = "Tile_Wolf";
		}
		else if(type == Define.PowerWarfareType.UNION_POWER_WARFARE)
		{
			m_spTile.spriteName = "Tile_Union";
		}
	}

	public void SetActiveOccupy(bool b)
	{
		m_objOccupy.SetActive(b);
	}
}
