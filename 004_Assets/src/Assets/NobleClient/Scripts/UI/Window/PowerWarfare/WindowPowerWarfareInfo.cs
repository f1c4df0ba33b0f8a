/*
 * Shows the power-warfare lobby window: the season, the remaining time, each faction's occupation,
 * the player's score and faction, and a zone map created as a child window. Each Draw sends a
 * POWER_WARFARE_INFO request and clears any selected zone. The response fills the player's shared
 * PowerWarfareData and the map tiles, then redraws the labels and tiles. The map calls back into
 * SetAreaScore and SetPowerWarfareOccupy when a tile is selected or deselected. The player's
 * selected zone lives in WorldData, and the enter button reads it from there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static noblesse.Packet;
using NobTableData;

public class WindowPowerWarfareInfo : WindowBase 
{
	private Transform m_transform;

	// free season
	private GameObject m_objFreeSeason;

	// power warfare info
	private UILabel m_lbPowerWarfareType;
	private UILabel m_lbPowerWarfarePoint;
	private UILabel m_lbUnionOccupy;
	private UILabel m_lbWerewolfOccupy;
	private UILabel m_lbNoblessOccupy;
	private UILabel m_lbPowerWarfareReaminTime;
	private UILabel m_lbSelectBattleArea;
	private UILabel m_lbSeason;

	// power warfare icon
	private UISprite m_spPowerWarfareTypeIcon;

	// button
	private NoblessButton m_btnDetailInfo;
	private NoblessButton m_btnPowerWarfareReward;
	private NoblessButton m_btnPowerWarfareEnter;

	// power warmap
	private WindowPowerWarfareMap m_powerWarfareMap;

	/// <summary>
	/// Season number from the last successful info response; 0 switches the remaining-time display
	/// to the free-season text.
	/// </summary>
	private int curSeason = 1;
	/// <summary>
	/// Player faction cached on each Draw; the enter button and the season-change message read this
	/// cached value rather than WorldData directly.
	/// </summary>
	private noblesse.Define.PowerWarfareType curPowerWarfareType;

	/// <summary>
	/// Looks up every child widget by a fixed hierarchy path, so renaming a child in the prefab
	/// breaks this lookup. Occupation and type labels start as "-" until the server reply arrives.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();

		m_transform = transform;

		m_objFreeSeason = m_transform.Find("RemainTime/Free").gameObject;

		m_lbPowerWarfareType = m_transform.Find("PowerWarfareInfo/lb_PowerWarfareName").GetComponent<UILabel>();
		m_lbPowerWarfareType.text = "-";
		m_lbPowerWarfarePoint = m_transform.Find("PowerWarfareInfo/lb_PowerWarfarePoint").GetComponent<UILabel>();
		m_lbPowerWarfarePoint.text = "-";
		m_lbUnionOccupy = m_transform.Find("PowerWarfareInfo/lb_Occupy_1").GetComponent<UILabel>();
		m_lbUnionOccupy.text = "-";
		m_lbNoblessOccupy = m_transform.Find("PowerWarfareInfo/lb_Occupy_2").GetComponent<UILabel>();
		m_lbNoblessOccupy.text = "-";
		m_lbWerewolfOccupy = m_transform.Find("PowerWarfareInfo/lb_Occupy_3").GetComponent<UILabel>();
		m_lbWerewolfOccupy.text = "-";
		m_lbPowerWarfareReaminTime = m_transform.Find("RemainTime/lb_remainValue").GetComponent<UILabel>();
		m_lbSelectBattleArea = m_transform.Find("btnPowerWarfareEnter/Label").GetComponent<UILabel>();
		m_lbSeason = m_transform.Find("RemainTime/lb_season").GetComponent<UILabel>();
		m_lbSeason.text = string.Empty;

		m_spPowerWarfareTypeIcon = m_transform.Find("PowerWarfareInfo/Icon_CurPowerWarfare").GetComponent<UISprite>();

		m_btnDetailInfo = m_transform.Find("btnDetailInfo").GetComponent<NoblessButton>();
		m_btnDetailInfo.setMethod(gameObject, "OnClickDetailInfo");
		m_btnPowerWarfareReward = m_transform.Find("btnPowerWarfareReward").GetComponent<NoblessButton>();
		m_btnPowerWarfareReward.setMethod(gameObject, "OnClickPowerWarfareReward");
		m_btnPowerWarfareEnter = m_transform.Find("btnPowerWarfareEnter").GetComponent<NoblessButton>();
		m_btnPowerWarfareEnter.setMethod(gameObject, "OnClickPowerWarfareEnter");

		// The map prefab is instantiated under this window at zero offset and unit scale, and is
		// given a back-reference so its tile clicks can update this window's labels.
		UnityEngine.Object obj = ResourcesLoader.Load("UI/PowerWarfare/Window(PowerWarfareMap)");
		GameObject objT = Instantiate(obj) as GameObject;
		objT.transform.parent = m_transform;
		objT.transform.localPosition = Vector3.zero;
		objT.transform.localScale = Vector3.one;
		m_powerWarfareMap = objT.GetComponent<WindowPowerWarfareMap>();
		m_powerWarfareMap.Init(this);
	}

	protected override void Draw()
	{
		base.Draw();

		// The request goes out first, and the labels and tiles are filled only when the response
		// handler runs.
		OnPowerWarfareInfo();

		// 하단 메뉴바 캐쉬, 스태미너, 전쟁포인트
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_PowerWarfare);

		// 초기화
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = null;
		// Each time the window is drawn, the previous selection is cleared in both the data and
		// the visible marker, and the enter button goes back to its BTN_004 sprite and default
		// text.
		m_powerWarfareMap.SetActiveSelectTile(false);
		m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		m_lbSelectBattleArea.text = LanguageManager.GetText("AreaWarTxt_16");

		curPowerWarfareType = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;
	}

	/// <summary>
	/// The season end time comes from an indexed table lookup keyed by month % 12, so December
	/// reads index 0 and January reads index 1. The current time is subtracted from that entry to
	/// give the remaining span.
	/// </summary>
	private void SetSeasonInfo()
	{
		TimeSpan diffDateTime = Util.SeasonFinishData()[DateTime.Now.Month % 12] - DateTime.Now;
		string remainTxt = string.Empty;
		// Season 0 shows a fixed localized text in a smaller font instead of a countdown.
		if (curSeason.Equals(0)) {
			m_lbPowerWarfareReaminTime.fontSize = 21;
			remainTxt = LanguageManager.GetText("WorldBoss_40");
		}
		else {
			m_lbPowerWarfareReaminTime.fontSize = 28;
			remainTxt = string.Format(LanguageManager.GetText("UiText_326"), Util.GetTimeToString(diffDateTime));
		}
		m_lbPowerWarfareReaminTime.text = remainTxt;
	}

	private void OnPowerWarfareInfo()
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.POWER_WARFARE_INFO;
		// The same method is passed for both callbacks, so success and failure replies both go
		// through the result switch below.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponsePowerWarfareInfo, ResponsePowerWarfareInfo);
	}

	private void ResponsePowerWarfareInfo(noblesse.Ack res)
	{
		// On success the order matters: the zone reports are pushed into the tiles before
		// DrawPowerwarfareTile, because IsBattleAble reads each tile's zone data, and
		// PowerWarfareInfoList is stored before SetPowerWarfareOccupy reads it.
		if (res.result == noblesse.Result.tag.SUCCESS) {
			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

			// 현재 시즌
			curSeason = res.power_warfare_info.power_warfare_season;
			m_lbSeason.text = string.Format(LanguageManager.GetText("UiText_897"), curSeason);
			m_objFreeSeason.SetActive(curSeason.Equals(0));
			SetSeasonInfo();

			// 영지별 점령 정보
			playerData.m_powerWarfareData.PowerWarfareInfoList = res.power_warfare_info.power_warfare_data;

			// 영지별 정보
			for (int n = 0; n < res.power_warfare_info.power_warfare_zone_data.Count; n++) {
				// Reports whose zone number matches no tile are skipped by SetTileData.
				m_powerWarfareMap.SetTileData(res.power_warfare_info.power_warfare_zone_data[n]);
			}

			// 권력전쟁 점수
			playerData.m_powerWarfareData.MyPowerWarfareSeasonScore = res.power_warfare_info.user_season_score;
			m_lbPowerWarfarePoint.text = string.Format(LanguageManager.GetText("UiText_357"), playerData.m_powerWarfareData.MyPowerWarfareSeasonScore);

			// 권력전쟁 점령 상황
			SetPowerWarfareOccupy();
			m_powerWarfareMap.DrawPowerwarfareTile();

			/////////////////////////////////////////////
			// 시즌 변경 체크

			int beforeSeason = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixPowerWarfareSeason, 0);
			if (curSeason != beforeSeason && curPowerWarfareType != noblesse.Define.PowerWarfareType.NO_POWER_WARFARE) {
				BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixPowerWarfareSeason, res.power_warfare_info.power_warfare_season);
				// The box gets a null target with the method name "CloseWindow".
				CommonMsgBox.ShowMsgBox(string.Format(LanguageManager.GetText("UiText_5719"), FindPowerWarfareName(curPowerWarfareType)), null, "CloseWindow", UIWidget.Pivot.Center);
			}
		}
		else if (res.result == noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND) {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
		else if (res.result == noblesse.Result.tag.LOW_LEVEL || res.result == noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME) {
			LobbyUIManager.Instance.MoveToUIMessage(res.result);
		}
		else if (res.result == noblesse.Result.tag.INVALID_POWER_WARFARE_TIME) {
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("AreaWarTxt_29"), gameObject, "MsgBoxClose");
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
	/// Public because the message box calls it by name on this gameObject. It closes the box and
	/// the window, then queues the SelectExtraMode UI.
	/// </summary>
	public void MsgBoxClose()
	{
		CommonMsgBox.close();
		LobbyUIManager.Instance.CloseWindow();
		LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.SelectExtraMode);
	}

	// 버튼 이벤트들
	// 상세정보
	private void OnClickDetailInfo()
	{
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareRank);
	}

	// 보상목록
	private void OnClickPowerWarfareReward()
	{
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareReward);
	}

	// 출전하기
	private void OnClickPowerWarfareEnter()
	{
		// Entry is checked in this order: the player has a faction, a zone is selected, and that
		// zone passes the map's adjacency test. Only then is the play window opened.
		if (curPowerWarfareType == noblesse.Define.PowerWarfareType.NO_POWER_WARFARE) {
			return;
		}

		PowerWarfareZoneData powerWarfarezoneData = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData;
		if (powerWarfarezoneData == null) {
			// 전투 지역을 선택해 주세요.
			CommonMsgBox.ShowToastMessageByStringKey("AreaWarToast_04");
			return;
		}

		if (!m_powerWarfareMap.IsBattleAble(powerWarfarezoneData.m_zoneNumber)) {
			// 전투 지역과 인접하지 않습니다.
			CommonMsgBox.ShowToastMessageByStringKey("AreaWarToast_05");
			return;
		}

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfarePlay);
	}

	// 타일 선택에 따른 지역 점령 상황을 갱신함.
	public void SetAreaScore(PowerWarfareZoneInfo.Ack info, int selectNum)
	{
		// The selection that OnClickTileEvent stored (the tile's own zone data) is replaced by a
		// new object built from the server reply. Its zone number is set explicitly from
		// selectNum.
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = new PowerWarfareZoneData(info);
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber = selectNum;

		// The sprite set here is overridden a few lines below by the battle-able check.
		m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_002";
		m_lbSelectBattleArea.text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);
		// While a zone is selected, the three occupation labels show that zone's per-faction
		// scores instead of the overall occupation.
		m_lbUnionOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE]);
		m_lbNoblessOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE]);
		m_lbWerewolfOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE]);
		if (!m_powerWarfareMap.IsBattleAble(Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber) || curPowerWarfareType.Equals(noblesse.Define.PowerWarfareType.NO_POWER_WARFARE)) {
			m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		}
		else {
			m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_002";
		}
	}

	// 전체 영지 점령 상황
	public void SetPowerWarfareOccupy()
	{
		// Every field is reset to its placeholder first, so a faction missing from the report
		// keeps "-". The icon and type name are filled only for the player's own faction.
		m_spPowerWarfareTypeIcon.spriteName = string.Empty;
		m_lbPowerWarfareType.text = "-";
		m_lbNoblessOccupy.text = "-";
		m_lbWerewolfOccupy.text = "-";
		m_lbUnionOccupy.text = "-";
		m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		m_lbSelectBattleArea.text = LanguageManager.GetText("AreaWarTxt_16");

		List<PowerWarfareInfo.Ack.PowerWarfareReport> infoList = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.PowerWarfareInfoList;

		for (int i=0; i<infoList.Count; i++) {
			// The report uid is cast directly to the faction enum. Any value outside the three
			// handled cases falls through the switch and changes nothing.
			noblesse.Define.PowerWarfareType type = (noblesse.Define.PowerWarfareType)infoList[i].power_warfare_uid;
			switch (type) {
			case noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE:
				{
					if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == type) {
						m_spPowerWarfareTypeIcon.spriteName = "IC_Nobless";
						m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_06");
					}
					m_lbNoblessOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), infoList[i].power_warfare_occupy);
				}
				break;
			case noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE:
				{
					if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == type) {
						m_spPowerWarfareTypeIcon.spriteName = "IC_Werewolf";
						m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_07");
					}
					m_lbWerewolfOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), infoList[i].power_warfare_occupy);
				}
				break;
			case noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE:
				{
					if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == type) {
						m_spPowerWarfareTypeIcon.spriteName = "IC_Union";
						m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_05");
					}
					m_lbUnionOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), infoList[i].power_warfare_occupy);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Returns the same localized faction names used in SetPowerWarfareOccupy, or an empty string
	/// for NO_POWER_WARFARE or any other value.
	/// </summary>
	private string FindPowerWarfareName(noblesse.Define.PowerWarfareType type)
	{
		string name = string.Empty;
		switch (type) {
		case noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE:
			name = LanguageManager.GetText("AreaWarTxt_05");
			break;
		case noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE:
			name = LanguageManager.GetText("AreaWarTxt_06");
			break;
		case noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE:
			name = LanguageManager.GetText("AreaWarTxt_07");
			break;
		}

		return name;
	}
}
