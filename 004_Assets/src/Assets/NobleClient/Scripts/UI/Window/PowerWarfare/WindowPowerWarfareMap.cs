/*
 * Builds the power-warfare zone map: one clickable tile per area, cloned from a template and
 * placed at coordinates from the link table. Server zone reports are stored on each tile. The map
 * decides whether the player's faction may fight in a zone, using fixed starting zones, zones it
 * already holds, and zones linked to a held zone. Clicking a tile records it as the shared
 * selected zone and requests that zone's details. The reply is forwarded to the owning info
 * window, and clicking the same tile again clears the selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static noblesse.Packet;
using NobTableData;

public class WindowPowerWarfareMap : MonoBehaviour
{
	private Transform m_transform;

	// power warfare info
	private WindowPowerWarfareInfo m_powerWarfareInfo;

	// 선택 타일
	private Transform m_SelectTile;

	// 기본 타일
	private Transform copyTile;

	// 타일들
	private List<PowerAreaInfoData> m_tiles;

	/// <summary>
	/// Must run before any other member is used, since it creates m_tiles and finds the selection
	/// marker. Tiles use 1-based table indices: loop step n reads link table entry n + 1.
	/// </summary>
	public void Init(WindowPowerWarfareInfo info)
	{
		m_transform = transform;

		m_powerWarfareInfo = info;

		// The marker is looked up only once, and stays hidden until a tile is clicked.
		if (m_SelectTile == null) {
			m_SelectTile = m_transform.Find("selectTile").transform;
			SetActiveSelectTile(false);
		}

		m_tiles = new List<PowerAreaInfoData>();

		copyTile = m_transform.Find("copyTile").transform;
		for (int n = 0; n < NobDefine.Constant.MAX_POWERWARFARE_AREA_COUNT; n++) {
			PowerWarfareLinkTableData powerWarfareLinkTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareLinkTableData(n + 1);
			
			Transform tile = Instantiate(copyTile) as Transform;
			tile.parent = m_transform;
			tile.localPosition = new Vector3(powerWarfareLinkTableData.posX, powerWarfareLinkTableData.posY, 0);
			tile.localScale = Vector3.one;

			NoblessButton tileButton = tile.GetComponent<NoblessButton>();
			tileButton.setMethod(gameObject, "OnClickTileEvent");

			PowerAreaInfoData tilePowerAreainfoData = tile.gameObject.GetComponent<PowerAreaInfoData>();
			tilePowerAreainfoData.Init(powerWarfareLinkTableData.tableIndex);

			m_tiles.Add(tilePowerAreainfoData);
		}
		// The template is hidden only after the loop, so the clones are made from it while it is
		// still active.
		copyTile.gameObject.SetActive(false);
	}

	// 출전지역인가 검사
	public bool IsBattleAble(int areaIndex)
	{
		noblesse.Define.PowerWarfareType curType = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;
		if (curType == noblesse.Define.PowerWarfareType.NO_POWER_WARFARE) {
			return false;
		}

		// 초기 진영 지역은 항상 출전 가능
		switch (curType) {
		case noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE:
			if (areaIndex.Equals(1) || areaIndex.Equals(2)) {
				return true;
			}
			break;
		case noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE:
			if (areaIndex.Equals(28) || areaIndex.Equals(36)) {
				return true;
			}
			break;
		case noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE:
			if (areaIndex.Equals(35) || areaIndex.Equals(42)) {
				return true;
			}
			break;
		}

		// 자신 진영 점령 지역
		if (GetTile(areaIndex).PowerWarfareZoneData.m_curOccupyPower == curType) {
			return true;
		}

		// 영지 지역을 가져옵니다
		PowerWarfareLinkTableData powerWarfareLinkTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareLinkTableData(areaIndex);
		for (int n = 0; n < m_tiles.Count; n++) {
			int zoneNum = m_tiles[n].PowerWarfareZoneData.m_zoneNumber;
			// 연결 된 지역 중 같은 진영인 경우
			if (powerWarfareLinkTableData.linkAreas.Contains(zoneNum) && curType == m_tiles[n].PowerWarfareZoneData.m_curOccupyPower) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// A tile's flag is true only when the tile is not held by the player's faction and
	/// IsBattleAble allows it, so held zones and unreachable zones get false.
	/// </summary>
	public void DrawPowerwarfareTile()
	{
		var powerWarfareType = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;

		for (int n = 0; n < m_tiles.Count; n++) {
			var _powerWarfareZoneData = m_tiles[n].PowerWarfareZoneData;

			m_tiles[n].SetActiveOccupy(!powerWarfareType.Equals(m_tiles[n].PowerWarfareZoneData.m_curOccupyPower) && IsBattleAble(_powerWarfareZoneData.m_zoneNumber));
		}
	}

	public void SetTileData(PowerWarfareInfo.Ack.PowerWarfareZoneReport info)
	{
		PowerAreaInfoData _tile = GetTile(info.zone_number);
		if (_tile != null) {
			_tile.SetPowerWarfareZoneData(info);
		}
	}

	private PowerAreaInfoData GetTile(int zoneNum)
	{
		// Linear search by area number; returns null when nothing matches.
		for (int n=0; n<m_tiles.Count; n++) {
			if (m_tiles[n].m_areaNumber == zoneNum) {
				return m_tiles[n];
			}
		}
		return null;
	}

	// 타일을 선택했을 때
	private void OnClickTileEvent(GameObject obj)
	{
		// Tiles with no zone data yet ignore clicks.
		PowerWarfareZoneData _powerWarfareZoneData = obj.GetComponent<PowerAreaInfoData>().PowerWarfareZoneData;
		if (_powerWarfareZoneData == null) {
			return;
		}

		// 같은 타일 선택시 초기화
		if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData != null && Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber == _powerWarfareZoneData.m_zoneNumber) {
			// Clicking the selected tile again clears the selection and hides the marker. The info
			// window then goes back to the overall occupation view.
			Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = null;
			SetActiveSelectTile(false);
			m_powerWarfareInfo.SetPowerWarfareOccupy();
			return;
		}

		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = _powerWarfareZoneData;

		// 선택 된 타일 셋팅
		m_SelectTile.parent = obj.transform;
		m_SelectTile.localPosition = Vector3.zero;
		m_SelectTile.localScale = Vector3.one;
		SetActiveSelectTile(true);

		// 영지에 관한 정보 요청
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO;
		req.power_warfare_zone_info = new PowerWarfareZoneInfo.Req();
		req.power_warfare_zone_info.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponseAreaInfo, ResponseAreaInfo);
	}

	// 영지 정보 결과값
	private void ResponseAreaInfo(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS) {
			// The zone number is read from the shared selection when the reply arrives, not when
			// the request was sent.
			m_powerWarfareInfo.SetAreaScore(res.power_warfare_zone_info, Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);
		}
		else if (res.result == noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND) {
		}
		else if (res.result == noblesse.Result.tag.LOW_LEVEL || res.result == noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME) {
			LobbyUIManager.Instance.MoveToUIMessage(res.result);
		}
		else if (res.result == noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA) {
			// 토스트 메세지 - 서버 점령으로 인해 이용할 수 없습니다.
			CommonMsgBox.ShowToastMessageByStringKey("UiText_812");
		}
		else {
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	

	/// <summary>
	/// Needs Init to have run first, because it uses the marker found there.
	/// </summary>
	public void SetActiveSelectTile(bool b)
	{
		m_SelectTile.gameObject.SetActive(b);
	}
}
