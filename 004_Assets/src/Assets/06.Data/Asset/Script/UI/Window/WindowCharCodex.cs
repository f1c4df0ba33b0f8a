/*
 * Character codex browsed by season. Picking a season toggle rebuilds charTree from the character
 * table, grouped by groupIndex. Draw then fills the pooled list and auto-selects the first entry.
 * Selecting an entry fills the skin drop-down, and DrawInfo builds a new CharData at its maximum
 * level. A coroutine then shows stars, skill slots and stats, and loads the 3D model after a
 * frame. The level and enchant steppers write into that same CharData and recompute only the
 * stats. Close unloads the model.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindowCharCodex : WindowBase
{

	/// <summary>
	/// Level reapplied by OnChangeEnchant. It holds 30 until the level stepper reports a change.
	/// </summary>
	private int curLevel = 30;
	/// <summary>
	/// The first OnClickBtnSeason call runs without the tap sound and sets this, so later season
	/// changes play it.
	/// </summary>
	private bool isToggleSound;
	private GameObject highui;
	private List<UIToggleAddOn> m_seasons;

	// 스탯 표시
	private UISlider m_slider_atk;
	private UISlider m_slider_def;
	private UISlider m_slider_vit;
	private UILabel m_lbAtk;
	private UILabel m_lbDef;
	private UILabel m_lbVit;
	private UISprite[] m_spRank;
	private Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic;

	private CharInfoPopup info;
	private NumericStepper nsLevel;
	private NumericStepper nsEnchant;
	private BetterDropDownMenu dropDown;
	private UILabel lbCharDesc;
	private UISprite spType;
	private NoblessButton m_btnEstimate;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;

	private List<CodexItemRenderer> m_items;
	private Dictionary<int, CharTreeData> charTree;
	/// <summary>
	/// Enchant value reapplied by OnChangeLevel. It holds 0 until the enchant stepper reports a
	/// change.
	/// </summary>
	private int curEnchant; // 현재 강화 수치
	/// <summary>
	/// Set by FindList to the groupIndex of the first group it meets, or 0 when the season has
	/// none.
	/// </summary>
	private int firstIdx;
	/// <summary>
	/// Set by OnClickListItem and searched by OnChangeDropDown, which relies on a list item having
	/// been selected first.
	/// </summary>
	private CharTreeData m_curCharTreeData; // 현재 시즌에 해당하는 리스트
	/// <summary>
	/// A new CharData is made on every DrawInfo, so stepper changes apply only to the character
	/// currently shown.
	/// </summary>
	private CharData m_curCharData; // 현재 강화 스탯이 적용된 캐릭터 데이터

	public override void UiInit()
	{
		base.UiInit();

		charTree = new Dictionary<int, CharTreeData>();
		highui = gameObject.transform.Find("highui").gameObject;

		// 스탯 표시 창
		m_slider_atk = highui.transform.Find("CharInfoPopup/Base/Slider_ATK").GetComponent<UISlider>();
		m_slider_def = highui.transform.Find("CharInfoPopup/Base/Slider_DEF").GetComponent<UISlider>();
		m_slider_vit = highui.transform.Find("CharInfoPopup/Base/Slider_VIT").GetComponent<UISlider>();
		m_lbAtk = highui.transform.Find("CharInfoPopup/Base/Slider_ATK/value").GetComponent<UILabel>();
		m_lbDef = highui.transform.Find("CharInfoPopup/Base/Slider_DEF/value").GetComponent<UILabel>();
		m_lbVit = highui.transform.Find("CharInfoPopup/Base/Slider_VIT/value").GetComponent<UILabel>();
		slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
		slotDic.Add(NobDefine.SKILL_TYPE.Leader, createSlot(highui.transform.Find("CharInfoPopup/lb_leader").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(highui.transform.Find("CharInfoPopup/lb_passive1").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(highui.transform.Find("CharInfoPopup/lb_passive2").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(highui.transform.Find("CharInfoPopup/lb_active").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(highui.transform.Find("CharInfoPopup/lb_exterm").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(highui.transform.Find("CharInfoPopup/lb_awaken").transform));
		// One star sprite per possible grade, named Star0 upward; SetRankImage shows or hides each
		// one.
		m_spRank = new UISprite[NobDefine.Constant.MAX_CHARACTER_GRADE];
		for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; ++i)
		{
			m_spRank[i] = highui.transform.Find("CharInfoPopup/Rank/Star" + i).GetComponent<UISprite>();
		}
			
		dropDown = highui.transform.Find("BetterDropDownMenu").GetComponent<BetterDropDownMenu>();
		dropDown.Init(OnChangeDropDown);

		// 캐릭터 명칭/ 캐릭터 타입
		lbCharDesc = highui.transform.Find("CharDesc/LabelDesc").GetComponent<UILabel>();
		spType = highui.transform.Find("BetterDropDownMenu/SpriteType").GetComponent<UISprite>();

		// 강화수치 평가
		m_btnEstimate = highui.transform.Find("CharDesc/btnEstimate").GetComponent<NoblessButton>();
		m_btnEstimate.setMethod(this.gameObject, "OnClickEstimate");

		// 캐릭터 리스트
		m_scrollView = highui.transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
		m_items = new List<CodexItemRenderer>(m_grid.GetComponentsInChildren<CodexItemRenderer>(true));
		m_items.ForEach(item => item.Init(OnClickListItem));

		// 시즌 버튼
		m_seasons = new List<UIToggleAddOn>(highui.transform.Find("Grid").GetComponentsInChildren<UIToggleAddOn>(true));
		for (int i = 0; i < m_seasons.Count; ++i)
		{
			UIToggleAddOn toggle = m_seasons[i];
			// All season toggles share group 20, the group OnClickBtnSeason reads the selection
			// from.
			toggle.GetComponent<UIToggle>().group = 20;
			toggle.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnSeason"));
			// Season numbers follow child order starting at 1, so the first child toggle stands
			// for season 1.
			toggle.m_Index = toggle.transform.GetSiblingIndex() + 1;
			// Depths fall with position, so with three toggles the depths are 3, 2 and 1 and
			// earlier tabs draw on top. Each label sits one depth above its own sprite.
			toggle.GetComponent<UISprite>().depth = m_seasons.Count - i;
			toggle.transform.Find("Sprite").GetComponent<UISprite>().depth = toggle.GetComponent<UISprite>().depth;
			toggle.GetComponentInChildren<UILabel>().depth = toggle.GetComponent<UISprite>().depth + 1;
			toggle.Init();
			toggle.transform.Find("Label").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_897"), toggle.m_Index);
		}

		// 레벨/강화 수치
		nsLevel = highui.transform.Find("AddInfo/NumericStepper (1)").GetComponent<NumericStepper>();
		// The level limit set here is replaced for each character by DrawInfo.
		nsLevel.Init(2, 30, 40, "[i]", string.Empty, OnChangeLevel);
		nsLevel.Value = 60;
		nsEnchant = highui.transform.Find("AddInfo/NumericStepper (2)").GetComponent<NumericStepper>();
		nsEnchant.Init(1, 0, 5, "[i]+", string.Empty, OnChangeEnchant);

		LayerManager.ChangeLayers(highui, "HighUI");
	}

	/// <summary>
	/// 캐릭터 스킬 칸도 그림이 달라 따로 만듦
	/// </summary>
	private SlotData createSlot(Transform tr)
	{
		GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		obj.transform.parent = tr;
		Transform pos = tr.Find("pos");
		if (null == pos)
		{
			obj.transform.localPosition = new Vector3(0, -44, 0);
			obj.transform.localScale = Vector3.one * 0.5f;
		}
		else
		{
			obj.transform.localPosition = pos.localPosition;
			obj.transform.localScale = pos.localScale;
		}
		SlotData slot = obj.GetComponent<SlotData>();
		slot.Init(true, null, "OnClickSlot", false);
		return slot;
	}

	/// <summary>
	/// 드롭다운에서 스킨 선택
	/// </summary>
	private void OnChangeDropDown(BetterDropDownItemRenderer renderer)
	{
		// Every row of the current tree whose tableIndex equals the picked item's Index is drawn.
		foreach (NobTableData.CharTableData iter in m_curCharTreeData.treeData)
		{
			if (iter.tableIndex.Equals(renderer.Index))
			{
				DrawInfo(iter);
			}
		}
	}

	private void OnClickBtnSeason()
	{
		if (isToggleSound)
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		else
			isToggleSound = true;

		// The season is read from toggle group 20, and any selected toggle in group 21 is switched
		// off before the list is rebuilt and redrawn.
		int seaonIndex = UIToggleAddOn.GetSelectIdx(20);
		FindList(seaonIndex);

		GameObject tog = UIToggleAddOn.GetSelectToggle(21);
		if (tog != null)
			tog.GetComponent<UIToggle>().Set(false);
		for (int i = 0; i < m_seasons.Count; ++i)
		{
			m_seasons[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		Draw();
	}
		
	private void OnClickListItem(CharTreeData treeData)
	{
		// A null tree is ignored, and the current selection and drop-down stay as they were.
		if (treeData == null)
			return;

		m_curCharTreeData = treeData;

		dropDown.Clear();
		// Null rows are skipped, so the drop-down holds only the group's real table rows. DrawInfo
		// then shows the group's representative row.
		for (int i = 0; i < treeData.treeData.Count; ++i)
		{
			NobTableData.CharTableData data = treeData.treeData[i];
			if (data == null)
				continue;
			dropDown.Add(data.tableIndex, data.name);
		}

		dropDown.Reset();
		DrawInfo(treeData.data);
	}

	private void DrawInfo(NobTableData.CharTableData data)
	{
		m_curCharData = new CharData(data.tableIndex);
		// The stepper limit becomes this character's maxLv, and the shown level always ends at
		// that maximum.
		nsLevel.m_max = data.maxLv;
		if (nsLevel.Value > nsLevel.m_max)
			nsLevel.Value = nsLevel.m_max;

		nsLevel.Value = nsLevel.m_max;
		m_curCharData.level = nsLevel.Value;
		m_curCharData.str = nsEnchant.Value;
		lbCharDesc.text = data.desc;
		spType.spriteName = Util.GetCharacterCapaIconName(data);
		spType.color = Util.GetCharacterCapaBackgroundColor(data);

		foreach (CodexItemRenderer iter in m_items)
		{
			// Each row's selected marker follows its own toggle's value.
			iter.spSelected.SetActive(iter.toggle.value);
		}

		SetCharData(m_curCharData, new Vector3(0, -525, 0));
	}

	public void SetCharData(CharData data, Vector3 pos, NobTableData.MonsterData monData = null)
	{
		gameObject.SetActive(true);
		StartCoroutine(SetCharDataAsync(data, pos, monData));
	}

	IEnumerator SetCharDataAsync(CharData data, Vector3 pos, NobTableData.MonsterData monData = null)
	{
		// The coroutine reads m_curCharData rather than its data parameter, so it draws whichever
		// character is current when it runs.
		SetRankImage(m_curCharData.tableData.value, m_curCharData.tableData.maxValue, m_curCharData.tableData.wakenType);

		if (monData == null)
		{
			// Skills come from the group's max-grade row. Slots for skills the current grade lacks
			// are shown at enchant 0 with isHalf true, and slots the max row lacks get null.
			NobTableData.CharTableData maxData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(
				                                     m_curCharData.tableData.groupIndex, m_curCharData.tableData.maxValue, m_curCharData.tableData.wakenType);

			foreach (KeyValuePair<NobDefine.SKILL_TYPE, SlotData> iter in slotDic)
			{
				SkillData skill = null;
				bool isHalf = false;

				if (maxData.skillDic.ContainsKey(iter.Key))
				{
					if (m_curCharData.skillDic.ContainsKey(iter.Key))
					{
						skill = new SkillData(maxData.skillDic[iter.Key], m_curCharData.skillDic[iter.Key].enchant);
						isHalf = false;
					}
					else
					{
						skill = new SkillData(maxData.skillDic[iter.Key], 0);
						isHalf = true;
					}
				}
				NGUITools.SetActive(iter.Value.gameObject, true);
				iter.Value.SetSkillData(skill, isHalf, true);
			}

			DrawStat();
		}

		// Waits until the end of the frame, so the model loads after the stars, slots and stats
		// have been set.
		yield return new WaitForEndOfFrame();

		if (LobbyUIManager.Instance != null)
		{
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_curCharData.tableData, pos, new Vector3(2, 2, 2), m_curCharData.costumeIndex);
			LayerManager.ChangeLayers(highui.transform.Find("CharInfoPopup/Base").gameObject, "HighUI");
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}
	}

	/// <summary>
	/// 별 이미지
	/// </summary>
	private void SetRankImage(int rank, int maxRank, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.None)
	{
		for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; ++i)
		{
			if (i < rank)
			{
				NGUITools.SetActive(m_spRank[i].gameObject, true);
				if (type == NobDefine.AWAKE_TYPE.None)
				{
					m_spRank[i].spriteName = "Star_Full";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
				{
					m_spRank[i].spriteName = "PVE_Star_Full";
				}
				else
				{
					m_spRank[i].spriteName = "PVP_Star_Full";
				}
			}
			else if (i < maxRank)
			{
				NGUITools.SetActive(m_spRank[i].gameObject, true);
				m_spRank[i].spriteName = "Star_Empty";
			}
			else
			{
				NGUITools.SetActive(m_spRank[i].gameObject, false);
			}
		}
	}

	/// <summary>
	/// Grows the pool by cloning m_items[0], so at least one list item must exist in the prefab.
	/// Clones get the same click handler as the original items.
	/// </summary>
	void AddSlot(int count)
	{
		CodexItemRenderer inst = m_items[0];
		Transform source = inst.transform;

		for (int i = m_items.Count; i < count; ++i)
		{
			Transform trans = (Transform)MonoBehaviour.Instantiate(source);
			CodexItemRenderer item = trans.GetComponent<CodexItemRenderer>();
			m_items.Add(item);
			trans.parent = m_grid.transform;
			trans.localScale = Vector3.one;
			item.Init(OnClickListItem);
		}
		m_grid.Reposition();
	}

	/// <summary>
	/// Ignored until a character has been drawn. Besides the new level, it also writes curEnchant
	/// into the character before recomputing stats.
	/// </summary>
	void OnChangeLevel(int val)
	{
		if (m_curCharData == null)
			return;

		curLevel = val;
		m_curCharData.level = curLevel;
        m_curCharData.str = curEnchant;
		DrawStat();
	}

	/// <summary>
	/// 인게임 강화 수치 버튼 → 강화 수치에 따른 캐릭터 스탯 반영
	/// </summary>
	void OnChangeEnchant(int val)
	{
		if (m_curCharData == null)
			return;

        curEnchant = val;
		m_curCharData.level = curLevel;

		m_curCharData.str = curEnchant; // 강화 수치
		DrawStat();
	}

	// 스탯 표시
	private void DrawStat()
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStat = m_curCharData.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> add = m_curCharData.GetAddStat(baseStat);

		// 공,방,체 스탯 = Base스탯 + 추가 스탯
		float atk = Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Attack]);
		float def = Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Defence]);
		float hp = Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

		float atk_per = atk / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Attack, m_curCharData.tableData.value);
		float def_per = def / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Defence, m_curCharData.tableData.value);
		float hp_per = hp / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_curCharData.tableData.value);

		m_slider_atk.value = atk_per;
		m_lbAtk.text = Util.NumToCommaStr(atk);
		m_slider_def.value = def_per;
		m_lbDef.text = Util.NumToCommaStr(def);
		m_slider_vit.value = hp_per;
		m_lbVit.text = Util.NumToCommaStr(hp);
	}

	/// <summary>
	/// Rebuilds charTree for one season and skips rows whose groupIndex is 99999 or more. Season-2
	/// rows A and B in group 5 and C in group 7 give group 5 with representative A and tree [A, B],
	/// and group 7 with representative C and tree [C].
	/// </summary>
	private void FindList(int seasonIndex)
	{
		charTree.Clear();
		bool isFirst = true;
		firstIdx = 0;
		foreach (KeyValuePair<int, NobTableData.CharTableData> iter in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic)
		{
			NobTableData.CharTableData data = iter.Value;

			if (data.groupIndex >= 99999)
				continue;

			// 해당 시즌의 캐릭터 테이블 수집
			if (data.season.Equals(seasonIndex))
			{
				// 전직 캐릭터는 시즌별로 등록할 수 없으므로, 대표 캐릭터의 시즌을 인식
				if (!charTree.ContainsKey(data.groupIndex))
				{
					CharTreeData charData = new CharTreeData();
					charData.data = data;
					charTree.Add(data.groupIndex, charData);

					if (isFirst)
					{
						firstIdx = data.groupIndex;
						isFirst = false;
					}
				}
				// 캐릭터별(대표별) 필요 데이터 테이블 수집
				charTree[data.groupIndex].treeData.Add(data);
			}
		}
	}

	/// <summary>
	/// treeData is created with each instance, so FindList can append to a group right after adding
	/// it.
	/// </summary>
	public class CharTreeData
	{
		public NobTableData.CharTableData data; // 기초가 되는 데이터
		public List<NobTableData.CharTableData> treeData = new List<NobTableData.CharTableData>(); // 전직에 필요한 모든 데이터
	}

	/// <summary>
	/// Entries are filled in charTree's enumeration order and all deselected. Then the first
	/// entry's toggle is clicked and its tree is drawn.
	/// </summary>
	protected override void Draw()
	{
		AddSlot(charTree.Count);

		int idx = 0;
		foreach (KeyValuePair<int, CharTreeData> iter in charTree)
		{
			m_items[idx].SetData(iter.Value);
			m_items[idx].gameObject.SetActive(true);
			m_items[idx].toggle.Set(false);
			idx++;
		}
		for (int i = charTree.Count; i < m_items.Count; ++i)
		{
			m_items[i].toggle.Set(false);
			m_items[i].gameObject.SetActive(false);
		}


		m_items[0].toggle.OnClick(); // 시즌별 캐릭터 맨 첫번째 캐릭터 = 시즌 첫번째 캐릭터 클릭
		OnClickListItem(m_items[0].m_TreeData);
	}

	/// <summary>
	/// The estimate button only shows a toast.
	/// </summary>
	private void OnClickEstimate()
	{
		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_898"));
	}

	/// <summary>
	/// The loaded character model is cleared before the window is deactivated.
	/// </summary>
	public override void Close()
	{
		LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		base.Close();
	}
}
