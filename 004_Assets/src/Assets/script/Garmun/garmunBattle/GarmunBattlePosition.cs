/*
 * Shows one battle position panel: either an empty position or a placed member with leader icon,
 * name, level, the enemy buff for the area and two defense decks, plus a scrollable list of
 * members not yet placed. Init must run once first; it finds the child widgets, builds the defense
 * deck slots and hides the panel. SetData fills the panel for a position number and opens it, and
 * rebuilds the list from the guild's position dictionary each time. The clean button unplaces the
 * current member in the shared guild data and redraws the panel as empty, and closing redraws the
 * battle map before hiding.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using NobTableData;
using NobDataType;
using NobDefine;

using noblesse;
using static noblesse.Common;
using NetWork;
using static noblesse.Packet;

public class GarmunBattlePosition :MonoBehaviour
{
	private Transform m_transform;
	/// <summary>
	/// Guards Init so the widgets and deck slots are built only once.
	/// </summary>
	private bool is_Init = false;

	// Info
	private UISprite m_spMarkBackground;
	private UISprite m_spMarkSymbol;							// garmun banner
	private UISprite m_spLeaderIcon;							// garmun leader icon
	private UILabel m_lbName;									// garmun name
	private UILabel m_lbLevel;									// garmun level
	private UILabel m_lbAreaPos;								// position number
	private UILabel m_lbAddState;								// state
	private NoblessButton m_btnClean;                           // clean btn
	private NoblessButton m_btnClose;                           // close btn

	// Slot
	private SlotData m_slotDataPrefab; 				// slot prefab
	/// <summary>
	/// Holds the first deck's slots followed by the second deck's, in the order CreateSlot is
	/// called, so a hero's flat index is deck number times MY_DECK_COUNT plus hero number.
	/// </summary>
	private List<SlotData> m_slotDatas;

	// ScrollView
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private InBattleMemberPositionRender m_renderPrefab;
	/// <summary>
	/// Pool of list rows; the scene's template row is entry 0 and AddSlot appends clones, so the
	/// pool only grows.
	/// </summary>
	private List<InBattleMemberPositionRender> BattleMemberPositionRenders = new List<InBattleMemberPositionRender>();

	/// <summary>
	/// 1-based position number last passed to SetData; the clean handler uses it to index the guild
	/// data.
	/// </summary>
	private int m_areaPositionNumber;
	public int AreaPositionNumber
	{
		get { return m_areaPositionNumber; }
	}

	public void Init()
	{
		if (is_Init) return;

		m_transform = this.transform;

		m_spMarkBackground = m_transform.Find("sp_info/sp_markBack").GetComponent<UISprite>();
		m_spMarkSymbol = m_transform.Find("sp_info/sp_markSymbol").GetComponent<UISprite>();
		m_spLeaderIcon = m_transform.Find("sp_info/sp_leaderIcon").GetComponent<UISprite>();
		m_lbName = m_transform.Find("sp_info/lb_name").GetComponent<UILabel>();
		m_lbLevel = m_transform.Find("sp_info/lb_level").GetComponent<UILabel>();
		m_lbAreaPos = m_transform.Find("sp_info/lb_position").GetComponent<UILabel>();
		m_lbAddState = m_transform.Find("sp_info/lb_addState").GetComponent<UILabel>();
		m_btnClean = m_transform.Find("sp_info/btn_positionClean").GetComponent<NoblessButton>();
		m_btnClean.setMethod(gameObject, "OnBattlePositionClean", "", "");
		m_btnClose = m_transform.Find("btn_close").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "OnClose", "", "");

		m_slotDatas = new List<SlotData>();

		// Slot
		GameObject go = ResourcesLoader.Load("UI/Common/Slot") as GameObject;

		if (go != null)
		{
			m_slotDataPrefab = go.GetComponent<SlotData>();
		}

		// 수비덱 슬롯 생성하기
		for (int count = 0; count < Constant.MY_DECK_COUNT; count++)
		{
			// Each deck anchor has children slot0 up to slot MY_DECK_COUNT-1, and one slot is
			// cloned under each.
			Transform tr = m_transform.Find("sp_info/DefenseDeck_1/slot" + count).transform;

			CreateSlot(tr);
		}

		// 수비덱 슬롯 생성하기
		for (int count = 0; count < Constant.MY_DECK_COUNT; count++)
		{
			Transform tr = m_transform.Find("sp_info/DefenseDeck_2/slot" + count).transform;

			CreateSlot(tr);
		}

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
		m_renderPrefab = m_transform.Find("ScrollView/Grid/child").GetComponent<InBattleMemberPositionRender>();
		// The template row is initialized and kept as a real row, not only as the source for
		// clones.
		m_renderPrefab.Init();

		BattleMemberPositionRenders.Add(m_renderPrefab);

		// The panel starts hidden and SetData shows it.
		SetActive(false);

		is_Init = true;
	}

	public void SetData(GarmunBattlePositionData data, int areaPos)
	{
		// Cleared first so that, when no enemy buff matches the area, no bonus text from an
		// earlier call remains.
		m_lbAddState.text = string.Empty;

		// 건물이 비어있을때
		if (data == null)
		{
			m_spLeaderIcon.spriteName = "Default_Image";
			m_lbName.text = LanguageManager.GetText("UiText_507");
			m_lbLevel.text = "Lv.1";

			// 가문 버프 리스트
			List<GuildWarBuffData> emptyBuffList = WorldData.Instance.m_tableLoader.GuildWarBuffList;
			// Looks for enemy-team buffs on this area. For each match, the first stat entry whose
			// type is not None gives the value, and a later match overwrites the label. A value of
			// 0.15 goes into the format text as 15.
			for (int i = 0; i < emptyBuffList.Count; i++)
			{
				// 적 팀 버프이고 영역이 같을때
				if (emptyBuffList[i].team == TEAM_TYPE.ENEMY && emptyBuffList[i].area == areaPos)
				{
					float attackStateAdd = 0f;
					// values
					for (int j = 0; j < emptyBuffList[i].dataGroup.Count; j++)
					{
						if (emptyBuffList[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
						{
							attackStateAdd = emptyBuffList[i].dataGroup[j].value;
							break;
						}
					}

					m_lbAddState.text = string.Format(LanguageManager.GetText("UiText_570"), attackStateAdd * 100f);
				}
			}

			// 수비 덱 정보 초기화
			for (int i = 0; i < m_slotDatas.Count; i++)
			{
				// Every slot is reset because an empty position shows no heroes.
				m_slotDatas[i].Reset();
			}

			// 초기화 버튼 비활성화
			m_btnClean.gameObject.SetActive(false);
		}
		// 건물 있을때
		else
		{
			m_spLeaderIcon.spriteName = WorldData.Instance.m_tableLoader.GetCharData(data.member_leaderInfo.item_id).basePath;
			m_lbName.text = data.member_name;
			m_lbLevel.text = Util.CombineString("Lv.", data.account_level.ToString());

			// 가문 버프 리스트
			List<GuildWarBuffData> garmunBuffList = WorldData.Instance.m_tableLoader.GuildWarBuffList;
			for (int i = 0; i < garmunBuffList.Count; i++)
			{
				// 적 팀 버프이고 멤버의 위치와 영역이 같을때
				if (garmunBuffList[i].team == TEAM_TYPE.ENEMY && garmunBuffList[i].area == data.member_position)
				{
					float attackStateAdd = 0f;
					// values
					for (int j = 0; j < garmunBuffList[i].dataGroup.Count; j++)
					{
						if (garmunBuffList[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
						{
							attackStateAdd = garmunBuffList[i].dataGroup[j].value;
							break;
						}
					}

					m_lbAddState.text = string.Format(LanguageManager.GetText("UiText_570"), attackStateAdd * 100f);
				}
			}

			// 수비 덱 정보
			for (int i = 0; i < m_slotDatas.Count; i++)
			{
				// Every slot is reset first, so slots not filled below stay empty instead of
				// showing a previous member's heroes.
				m_slotDatas[i].Reset();
			}

			for (int i = 0; i < data.battle_hero_list.Count; i++)
			{
				for (int j = 0; j < data.battle_hero_list[i].hero_info.Count; j++)
				{
					CharData charData = new CharData(data.battle_hero_list[i].hero_info[j]);
					// Deck i, hero j maps into the flat slot list; with a deck count of 3, deck 1
					// hero 2 lands at index 5.
					SlotData slotData = m_slotDatas[Constant.MY_DECK_COUNT * i + j];
					slotData.SetCharData(charData, false, false, false, false);
				}
			}

			// 초기화 버튼 
			m_btnClean.gameObject.SetActive(true);
		}

		// The banner shows the player's own guild marks in both branches.
		m_spMarkBackground.spriteName = Util.CombineString("Background_", WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markBackground.ToString()); ;
		m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol.ToString());
		
		// 현재 자리
		m_lbAreaPos.text = string.Format(LanguageManager.GetText("00134"), areaPos);
		// The member list is rebuilt on every SetData, so it reflects placements made since the
		// last call.
		m_areaPositionNumber = areaPos;

		// 배치 할 수 있는 멤버 리스트
		AbleRegisterBattleMember();

		SetActive(true);
	}
	
	void OnDestroy()
	{
		BattleMemberPositionRenders = null;
		m_slotDatas = null;
	}
	
	void SetActive(bool b)
	{
		this.transform.gameObject.SetActive(b);
	}

	public void OnClose()
	{
		// Has the battle map redraw its positions before the panel hides, so changes made here
		// show on the map.
		windowGarmunBattleMap.instance.DrawBattlePosition();
		SetActive(false);
	}

	
	// 배치 할 수 있는 멤버 리스트
	private void AbleRegisterBattleMember()
	{
		// Collects members whose member_position is 0, meaning not placed at any area, then sorts
		// them by account level from highest to lowest.
		List<GarmunBattlePositionData> ableDataList = new List<GarmunBattlePositionData>();
		ableDataList.Clear();

		// 배치 할 수 있는 멤저 갸져오기
		Dictionary<int, GarmunBattlePositionData>.Enumerator it = (WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic).GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.member_position == 0)
			{
				ableDataList.Add(it.Current.Value);
			}
		}

		// 레벨로 정렬
		ableDataList.Sort((g1, g2) => g2.account_level.CompareTo(g1.account_level));

		// Grows the row pool to at least the member count; extra rows from an earlier, longer list
		// stay in the pool.
		AddSlot(ableDataList.Count);

		// 전부 비활성화 
		for (int i = 0; i < BattleMemberPositionRenders.Count; i++)
		{
			// Every row is hidden and made non-draggable first, so leftover rows from a longer
			// previous list do not show.
			BattleMemberPositionRenders[i].GetComponent<BoxCollider>().enabled = false;
			BattleMemberPositionRenders[i].gameObject.SetActive(false);
		}

		// 멤버 정보 세팅
		for (int i = 0; i < ableDataList.Count; i++)
		{
			// 드레그 되게 하기
			BattleMemberPositionRenders[i].GetComponent<BoxCollider>().enabled = ableDataList.Count > 3 ? true : false;
			// Row colliders are turned on only when there are more than 3 members, so a list of 3
			// or fewer cannot be dragged; SetData then fills the row.
			BattleMemberPositionRenders[i].SetData(ableDataList[i]);
		}

		// Scrolls back to the start of the list.
		m_scrollView.SetDragAmount(0f, 0f, false);
	}

	// 부족한 수만큼 슬롯 생성
	private void AddSlot(int count)
	{
		Transform tr = m_renderPrefab.transform;

		// Starts at the current pool size, so nothing is created when the pool already has count
		// rows. Each clone is initialized, placed under the grid and starts hidden.
		for (int i = BattleMemberPositionRenders.Count; i < count; i++)
		{
			Transform trSlot = (Transform)Transform.Instantiate(tr);
			InBattleMemberPositionRender render = trSlot.GetComponent<InBattleMemberPositionRender>();
			render.Init();
			BattleMemberPositionRenders.Add(render);
			trSlot.parent = m_grid.transform;
			trSlot.localScale = Vector3.one;
			trSlot.localPosition = Vector3.zero;
			trSlot.gameObject.SetActive(false);
		}

		// Lays out the grid children again after any new rows are added.
		m_grid.Reposition();
	}

	private void CreateSlot(Transform tr)
	{
		Transform trSlot = (Transform)Transform.Instantiate(m_slotDataPrefab.transform);
		SlotData slot = trSlot.GetComponent<SlotData>();
		m_slotDatas.Add(slot);
		trSlot.parent = tr;
		trSlot.localPosition = Vector3.zero;
		trSlot.localScale = Vector3.one;
		trSlot.gameObject.SetActive(false);

		// Each deck slot starts hidden and initialized as empty; SetCharData or Reset later change
		// what it shows.
		slot.Init(true, null, "empty", false);
	}


	// 선택한 인원 초기화 하기
	private void OnBattlePositionClean()
	{
		// 저장 할 수 있는 상태
		windowGarmunBattleMap.instance.isGarmunBattlePositionSave = false;

		// Clears the map's isGarmunBattlePositionSave flag and hides the clean button, since the
		// position is about to become empty.
		m_btnClean.gameObject.SetActive(false);

		// 선택한 멤버 초기화
		WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList[m_areaPositionNumber - 1] = 0;
		// Position numbers are 1-based, so area 1 clears list entry 0. The member's own
		// member_position is also reset to 0, so the rebuilt list includes that member again as
		// unplaced.
		WorldData.Instance.m_playerData.m_guildData.GetGarmunBattlePosition(m_areaPositionNumber).member_position = 0;
		// Redraws the panel as an empty position.
		SetData(null, m_areaPositionNumber);
	}


}
