/*
 * Shows a character's or a monster's detail popup: name, level, rank stars, skills, equipped items
 * and stats, plus a 3D model loaded once the frame ends. Init must run first, because it builds
 * all the label and slot lookups that every later method reads. After that, SetCharData or
 * SetAwakeCharData activates the popup and starts a coroutine. The coroutine fills the UI through
 * SetRankImage, DrawStat or DrawMonStat and the skill slots, then loads the model. OnClose undoes
 * the lobby side effects and hides the popup. The shared m_data holds whichever CharData was shown
 * last, and SetValue and DrawStat redraw from it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;

/// <summary>
/// MonoBehaviour on the popup root. All child lookups are relative paths under this transform, so
/// renaming a child in the prefab breaks Init.
/// </summary>
public class CharInfoPopup : MonoBehaviour 
{
    UILabel m_lbCharName = null;
    /// <summary>
    /// One sprite per possible star, indexed 0 to MAX_CHARACTER_GRADE - 1, filled by Init from
    /// children named Star0, Star1 and so on.
    /// </summary>
    UISprite[] m_spRank = null;
    UILabel m_lbCharImprove = null;
    UILabel m_lbCharTranscend = null;

    /// <summary>
    /// Skill slots keyed by skill type. Only six types get a slot, so Active2 is never drawn even
    /// when stored in the character's skill dictionary.
    /// </summary>
    Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic = null;
    /// <summary>
    /// Equipment slots keyed by item type. DrawStat looks items up here directly by their table
    /// type.
    /// </summary>
    Dictionary<NobDefine.ITEM_TYPE, SlotData> stoneDic = null;
    /// <summary>
    /// Sub-item slots addressed by index. DrawStat writes item i of the character's sub-item list
    /// into slot i.
    /// </summary>
    List<SlotData> subitemList = null;
    /// <summary>
    /// Effect transforms index-aligned with subitemList. An entry can be null when the slot's
    /// parent has no effect child, and it is still added so the indexes stay aligned.
    /// </summary>
    List<Transform> SubItemEffctList = null;
    GameObject m_base = null;
    /// <summary>
    /// Value labels per stat. Both DrawStat and DrawMonStat write into these.
    /// </summary>
    Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel> statLabelDic = null;
	// AWAKEN SYSTEM
	Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel> awakeLabelDic = null;
	
    UILabel m_level = null;
	NoblessButton btnClose = null;

	/// <summary>
	/// Character shown last. SetValue and DrawStat work only while this is non-null, and the
	/// monster path writes skills into it.
	/// </summary>
	CharData m_data = null;
	/// <summary>
	/// Chosen at Init and later picks the model scale: 2 on each axis when true, 1.3 otherwise.
	/// </summary>
	bool m_isHeadPosition = false;

    /// <summary>
    /// Captured when the popup opens and applied to the model manager's active state in OnClose,
    /// then cleared to false.
    /// </summary>
    bool IsCloseCharModeling = false;

	/// <summary>
	/// Resolves every child widget and builds the slot and label dictionaries. It must run once
	/// before any Set call, because those methods read these fields without null checks.
	/// </summary>
	public virtual void Init(bool isHeadPosition = false)
	{
        m_isHeadPosition = isHeadPosition;

		// Find returns null for a missing path, so GetComponent here throws if the prefab lacks
		// this child.
		m_lbCharName = base.transform.Find("HighUI/LabelCharName").GetComponent<UILabel>();
        m_lbCharImprove = base.transform.Find("HighUI/Improve/Label").GetComponent<UILabel>();
        m_lbCharTranscend = base.transform.Find("HighUI/Transcend/Label").GetComponent<UILabel>();

        // The array size equals the grade constant, and SetRankImage loops to that same bound.
        m_spRank = new UISprite[NobDefine.Constant.MAX_CHARACTER_GRADE];
        for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; i++)
        {
			string str = "HighUI/Rank/Star" + i;
            m_spRank[i] = base.transform.Find(str).GetComponent<UISprite>();
        }

        // m_base must be assigned before the stat labels below, since they are looked up under it.
        m_base = base.transform.Find("Base").gameObject;

        // Skill
        slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();

        // Each createSlot call instantiates a fresh slot prefab under the named anchor, so calling
        // Init twice would stack duplicate slots.
        slotDic.Add(NobDefine.SKILL_TYPE.Leader, createSlot(base.transform.Find("lb_leader")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(base.transform.Find("lb_passive1")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(base.transform.Find("lb_passive2")));
        slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(base.transform.Find("lb_active")));
        slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(base.transform.Find("lb_exterm")));
        slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(base.transform.Find("lb_awaken")));

        // Item
        stoneDic = new Dictionary<NobDefine.ITEM_TYPE, SlotData>();
        // Six equipment anchors map one-to-one to item types Item_Equip1 through Item_Equip6.
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip1, createSlot(base.transform.Find("back_BloodStone/equip1")));
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip2, createSlot(base.transform.Find("back_BloodStone/equip2")));
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip3, createSlot(base.transform.Find("back_BloodStone/equip3")));
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip4, createSlot(base.transform.Find("back_BloodStone/equip4")));
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip5, createSlot(base.transform.Find("back_BloodStone/equip5")));
        stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip6, createSlot(base.transform.Find("back_BloodStone/equip6")));

        // SubItem
        subitemList = new List<SlotData>();
        // Only one sub-item slot is created, so DrawStat can index sub items only at position 0.
        subitemList.Add(createSlot(base.transform.Find("SubWeapon/equip1")));

        SubItemEffctList = new List<Transform>();
        for (int i = 0; i < subitemList.Count; ++i)
        {
            SlotData data = subitemList[i];
            // The effect is searched on the slot's anchor, the parent of the instantiated slot,
            // not inside the slot itself.
            Transform effect = data.transform.parent.Find("SoulWeapon_effect");
            if (effect != null)
            {
                UIParticle effectParticle = effect.GetComponent<UIParticle>();
                // Points the particle's back widget at the slot's rank sprite, used by UIParticle
                // as its reference widget.
                effectParticle.BackWidget = data.transform.Find("Slot_Item/rank").GetComponent<UIWidget>();
            }
            SubItemEffctList.Add(effect);
        }
		// The close button is optional, and when present it calls OnClickClose by name through
		// NoblessButton.
		if(base.transform.Find("btnClose")){
			btnClose = base.transform.Find ("btnClose").GetComponent<NoblessButton>();
			btnClose.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);
		}

        // Stat
		statLabelDic = new Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>();
		// Stat_1 to Stat_10 map to the ten stat types in this fixed order, and awakeLabelDic below
		// uses the same order with the AwakeValue child.
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Attack, m_base.transform.Find("Stat/Stat_1/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Defence, m_base.transform.Find("Stat/Stat_2/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_base.transform.Find("Stat/Stat_3/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.AttackSpeed, m_base.transform.Find("Stat/Stat_4/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.MoveSpeed, m_base.transform.Find("Stat/Stat_5/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Critical, m_base.transform.Find("Stat/Stat_6/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, m_base.transform.Find("Stat/Stat_7/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Dodge, m_base.transform.Find("Stat/Stat_8/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Penetarte, m_base.transform.Find("Stat/Stat_9/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Hit, m_base.transform.Find("Stat/Stat_10/value").GetComponent<UILabel>());

		// AWAKEN SYSTEM
		awakeLabelDic = new Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>();
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Attack, m_base.transform.Find("Stat/Stat_1/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Defence, m_base.transform.Find("Stat/Stat_2/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_base.transform.Find("Stat/Stat_3/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.AttackSpeed, m_base.transform.Find("Stat/Stat_4/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.MoveSpeed, m_base.transform.Find("Stat/Stat_5/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Critical, m_base.transform.Find("Stat/Stat_6/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, m_base.transform.Find("Stat/Stat_7/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Dodge, m_base.transform.Find("Stat/Stat_8/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Penetarte, m_base.transform.Find("Stat/Stat_9/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Hit, m_base.transform.Find("Stat/Stat_10/AwakeValue").GetComponent<UILabel>());

		m_level = base.transform.Find("HighUI/lb_level").GetComponent<UILabel>();
    }

    /// <summary>
    /// Instantiates the shared slot prefab under the given anchor and places it from a "pos" child
    /// when one exists. It then initialises the slot with "OnClickSlot" as its click callback name.
    /// </summary>
    SlotData createSlot(Transform tr)
    {
        // ResourcesLoader.Load must return a GameObject prefab; the as-cast yields null otherwise,
        // and the next line would throw.
        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;

        obj.transform.parent = tr;

        //. EquipChar 처럼 Pos 를 만들어서 배치하는 방식으로 변경
        Transform trPos = tr.Find("pos");
        if (null == trPos)
        {  
            // Default placement when the anchor has no "pos" child: 44 units below the anchor at
            // half scale.
            obj.transform.localPosition = new Vector3(0, -44.0f, 0);
            obj.transform.localScale = Vector3.one * 0.5f;
        }
        else
        {
            obj.transform.localPosition = trPos.localPosition;
            obj.transform.localScale = trPos.localScale;
        }

        SlotData data = obj.GetComponent<SlotData>();
        data.Init(true,null,"OnClickSlot");

        return data;
    }

    /// <summary>
    /// Public entry for a normal character view or, when monData is given, a monster view. The
    /// popup is activated before StartCoroutine because Unity cannot start a coroutine on an
    /// inactive GameObject.
    /// </summary>
    public void SetCharData(CharData data, Vector3 pos, MonsterData monData = null, bool IsModelingShow = false)
    {
        IsCloseCharModeling = IsModelingShow;
        gameObject.SetActive(true);

        StartCoroutine(SetCharDataAsync(data, pos, monData));
    }

    /// <summary>
    /// Fills the popup for a character or a monster, waits for the end of the frame, then loads the
    /// 3D model. It switches to monster handling only when monData is non-null.
    /// </summary>
    IEnumerator SetCharDataAsync(CharData data, Vector3 pos, MonsterData monData = null)
    {
        m_data = data;
        m_lbCharName.text = m_data.tableData.name;
        // The level text colour depends on the transcend step: white at 0, one colour up to
        // NORMAL_TRANSCEND_STEP, another above it. The cap is maxLv + transLv ×
        // LEVEL_BY_TRANCENDENCE; with maxLv 60, transLv 2 and a per-step constant of 5, the text
        // reads "level / 70".
        if (data.transLv == 0)
        {
            m_level.text = "[FFFFFF]" + data.level + " / " + (m_data.tableData.maxLv + data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE) + "[-]";
        }
        else if (data.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP)
        {
            m_level.text = "[FF00E4]" + data.level + " / " + (m_data.tableData.maxLv + data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE) + "[-]";
        }
        else
        {
            m_level.text = "[FF2B2F]" + data.level + " / " + (m_data.tableData.maxLv + data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE) + "[-]";
        }
        // Stars use the character's own value as filled stars and maxValue as the outline count,
        // styled by awaken type.
        SetRankImage(m_data.tableData.value, m_data.tableData.maxValue, m_data.tableData.wakenType);
		LobbyUIManager.Instance.SetAwakenRankEffect(m_data, transform.Find("HighUI/Rank").transform, "HighUI");
        m_lbCharImprove.text = data.GetImproveLevel().ToString();

        // The transcend label's parent is forced visible on every open.
        m_lbCharTranscend.parent.gameObject.SetActive(true);
        m_lbCharTranscend.text = data.transLv.ToString();

        if (monData == null)
        {
            // Skill
            CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(m_data.tableData.groupIndex, m_data.tableData.maxValue, m_data.tableData.wakenType);
            foreach (KeyValuePair<NobDefine.SKILL_TYPE, SlotData> pair in slotDic)
            {
                SkillData skillData = null;
                bool isNotOpend = false;
                // A slot whose type is absent from that table row keeps skillData null, and
                // SetSkillData receives null for it.
                if (tableData.skillDic.ContainsKey(pair.Key) == true)
                {
					if (m_data.skillDic.ContainsKey(pair.Key) == true)
					{
						// The skill id comes from the table while the enchant level comes from the
						// character's owned skill.
						skillData = new SkillData(tableData.skillDic[pair.Key], m_data.skillDic[pair.Key].enchant);
						isNotOpend = false;
					}
					else
					{
						// A skill the character does not own yet is shown at enchant 0 and flagged
						// as not opened.
						skillData = new SkillData(tableData.skillDic[pair.Key], 0);
						isNotOpend = true;
					}
                }

                NGUITools.SetActive(slotDic[pair.Key].gameObject, true);
                pair.Value.SetSkillData(skillData, isNotOpend);
            }

            // Player stats are drawn only in this branch; the monster branch uses DrawMonStat
            // instead.
            DrawStat();
        }
        else
        {
            if (monData == null)
                yield break;

            // Skill
            SkillData sk1 = null;
            // GetMonsterSkill returns 0 for "no skill". Each non-zero id becomes a SkillData at
            // enchant 0.
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Active1, monData).Equals(0) == false)
                sk1 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Active1, monData), 0);

            SkillData sk2 = null;
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Active2, monData).Equals(0) == false)
                sk2 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Active2, monData), 0);
            

            SkillData ultimate = null;
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Extreme, monData).Equals(0) == false)
                ultimate = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Extreme, monData), 0);
            

            SkillData pass = null;
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Passive1, monData).Equals(0) == false)
                pass = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Passive1, monData), 0);
            

            SkillData pass2 = null;
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Passive2, monData).Equals(0) == false)
                pass2 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Passive2, monData), 0);
            

            SkillData awaken = null;
            if (GetMonsterSkill(NobDefine.SKILL_TYPE.Awaken, monData).Equals(0) == false)
                awaken = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Awaken, monData), 0);

            // These assignments overwrite entries in the passed CharData's own skill dictionary,
            // so the caller's object carries the monster skills afterwards.
            m_data.skillDic[NobDefine.SKILL_TYPE.Active1] = sk1;
            m_data.skillDic[NobDefine.SKILL_TYPE.Active2] = sk2;
            m_data.skillDic[NobDefine.SKILL_TYPE.Extreme] = ultimate;
            m_data.skillDic[NobDefine.SKILL_TYPE.Passive1] = pass;
            m_data.skillDic[NobDefine.SKILL_TYPE.Passive2] = pass2;
            m_data.skillDic[NobDefine.SKILL_TYPE.Awaken] = awaken;

            foreach (KeyValuePair<NobDefine.SKILL_TYPE, SlotData> pair in slotDic)
            {
                SkillData skillData = null;
                if (m_data.skillDic.ContainsKey(pair.Key) == true)
                {
                    // A skill type whose enum value is 0 always gets a null slot in this branch,
                    // whatever is stored for it.
                    skillData = (int)pair.Key == 0 ? null : m_data.skillDic[pair.Key];
                }
              
                // Monster skills are passed with every flag false, unlike the player path, which
                // passes only the not-opened flag.
                pair.Value.SetSkillData(skillData, false, false, false);
            }

            // Stat
            DrawMonStat(monData);
        }

        // Model loading waits until the end of the frame, after the UI above has been filled.
        yield return new WaitForEndOfFrame();

        if (LobbyUIManager.Instance != null)
        {
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_data.tableData, pos, m_isHeadPosition ? new Vector3(2f, 2f, 2f) : Vector3.one * 1.3f, m_data.costumeIndex);
            // Moves the base panel to the HighUI layer after the model is loaded.
            LayerManager.ChangeLayers(m_base.gameObject, "HighUI");
            LobbyUIManager.Instance.characterObjectManager.SetActive(true);
        }
    }

    /// <summary>
    /// Resolves a monster's skill id for one type. A negative index means no skill and returns 0.
    /// Zero falls back to the base character table's skill for that type, or 0 when the table has
    /// none. A positive index is returned as given.
    /// </summary>
    int GetMonsterSkill(NobDefine.SKILL_TYPE type, NobTableData.MonsterData monData)
    {
        int skill = 0;

        // Leader matches none of these branches, so it keeps 0 and takes the character-table
        // fallback below.
        if (type == NobDefine.SKILL_TYPE.Active1)
            skill = monData.sk1Index;
        else if (type == NobDefine.SKILL_TYPE.Active2)
            skill = monData.sk2Index;      
        else if (type == NobDefine.SKILL_TYPE.Extreme)
            skill = monData.skExIndex;  
        else if (type == NobDefine.SKILL_TYPE.Passive1)
            skill = monData.skPs1Index;  
        else if (type == NobDefine.SKILL_TYPE.Passive2)
            skill = monData.skPs2Index;      
        else if (type == NobDefine.SKILL_TYPE.Awaken)
            skill = monData.skAwakeIndex;
        
        if (skill < 0)
        {
            return 0;   
        }
        else if (skill == 0)
        {
            // GetCharData's result is dereferenced without a null check, so monData.charIndex must
            // name an existing character row.
            CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex);            
            if (charTableData.skillDic.ContainsKey(type) == true)
                return Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex).skillDic[type];
            else
                return 0;
        }

        return skill;
    }

	/// <summary>
	/// Replaces level and the str field on the current character, then redraws stats. It does
	/// nothing before any character has been shown.
	/// </summary>
	public void SetValue(int level, int enchant)
	{
		if(m_data != null){
            m_data.level = level;
            m_data.str = enchant;
            DrawStat();
		}
	}

    /// <summary>
    /// Redraws equipment, sub items and the ten stat labels from m_data. Each label shows the base
    /// value, plus a green bonus in brackets when the added value is non-zero.
    /// </summary>
    void DrawStat()
    {
        if (m_data == null)
            return;

        // 문장 표시
        addLabelReset();

        for (int i = 0; i < m_data.itemDataList.Count; i++)
        {
            ItemData item = m_data.itemDataList[i];
            NobDefine.ITEM_TYPE sType = item.tableData.type;
            // 장비 1~6
            if (null != stoneDic[sType])
            {
                stoneDic[sType].SetItemData(item);
                stoneDic[sType].SetEmptyFunction();
            }
        }

        // Sub item i goes to slot i; with only one slot created in Init, the list may hold at most
        // one entry.
        for (int i = 0; i < m_data.SubitemDataList.Count; i++)
        {
            ItemData item = m_data.SubitemDataList[i];
            SlotData data = subitemList[i];
            data.SetItemData(item);
            data.SetEmptyFunction();
            
            Transform effect = SubItemEffctList[i];
            // The effect is hidden first and then shown again only when the sub item is unique to
            // this character.
            if (effect != null)
                effect.gameObject.SetActive(false);

            SubItemTableData tableData = null;
            if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(item.tableIndex, out tableData))
            {
                CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_data.tableIndex);
                
                // Shows the effect only when the sub-item table's UniqueTargetCharTableIndex
                // equals this character's table index and the character row exists.
                if (charTableData != null && effect != null && tableData.UniqueTargetCharTableIndex == m_data.tableIndex)
                    effect.gameObject.SetActive(true);
            }
        }

        // Stat
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = m_data.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = m_data.GetAddStat(baseStatList);
			
		foreach (KeyValuePair<NobDefine.CHAR_STAT_TYPE, UILabel> pair in statLabelDic)
		{
			// Resets the value labels to x = 325; the awaken view later moves them to 210, and
			// this line restores the normal position.
			pair.Value.transform.localPosition = new Vector3(325, 0, 0);
		}
		// With base Attack 1000 and added 150, the label reads "1000" followed by the green "+150"
		// in brackets; with added 0 it reads just "1000". All ten lines pass IsPercentage false,
		// so no percent sign is appended.
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Attack].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Attack] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Attack,false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Attack,false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.Attack,false)+")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Defence].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Defence] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Defence,false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Defence,false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.Defence,false)+")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.HealthPoint].text = (addStatList[NobDefine.CHAR_STAT_TYPE.HealthPoint] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.HealthPoint,false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.HealthPoint,false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.HealthPoint,false)+")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed].text = (addStatList[NobDefine.CHAR_STAT_TYPE.AttackSpeed] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.AttackSpeed,false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.AttackSpeed,false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.AttackSpeed,false)+")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed].text = (addStatList[NobDefine.CHAR_STAT_TYPE.MoveSpeed] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.MoveSpeed,false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.MoveSpeed,false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.MoveSpeed,false)+")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Critical].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Critical] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Critical, false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Critical, false) + "(" + GetMakeString(STAT_TYPE.ADD, addStatList, NobDefine.CHAR_STAT_TYPE.Critical,false) + ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage].text = (addStatList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false)+ ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Dodge].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Dodge] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Dodge, false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Dodge, false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.Dodge, false)+ ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Penetarte].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Penetarte] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Penetarte, false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Penetarte, false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.Penetarte, false)+ ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Hit].text = (addStatList[NobDefine.CHAR_STAT_TYPE.Hit] == 0 ? GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Hit, false) : GetMakeString(STAT_TYPE.BASE, baseStatList, NobDefine.CHAR_STAT_TYPE.Hit, false) + "(" + GetMakeString(STAT_TYPE.ADD,addStatList, NobDefine.CHAR_STAT_TYPE.Hit, false)+ ")");
    }
    
    /// <summary>
    /// Monster stats are the base character stats scaled by the monster's per-stat rate; the add
    /// stats are not shown. For example, base Attack 200 with rate 1.5 shows 300.
    /// </summary>
    void DrawMonStat(NobTableData.MonsterData MonsterData)
    {
        addLabelReset();

        // Stat
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = m_data.GetBaseStat(false);

        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = m_data.GetAddStat(baseStatList);

        statLabelDic[NobDefine.CHAR_STAT_TYPE.Attack].text = Mathf.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Attack] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Attack]).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.Defence].text = Mathf.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Defence] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Defence]).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.HealthPoint].text = Mathf.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.HealthPoint] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.HealthPoint]).ToString();
        // Attack speed is shown scaled by 1000 and move speed by -1000, so a positive move-speed
        // product is shown with its sign flipped.
        statLabelDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed].text = Mathf.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.AttackSpeed] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.AttackSpeed] * 1000).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed].text = Mathf.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.MoveSpeed] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.MoveSpeed] * -1000).ToString();
        // The ratio stats are shown as percentages: the product times 100, passed to Util.Round
        // with 2.
        statLabelDic[NobDefine.CHAR_STAT_TYPE.Critical].text = Util.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Critical] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Critical] * 100, 2).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage].text = Util.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] * 100, 2).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.Dodge].text = Util.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Dodge] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Dodge] * 100, 2).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.Penetarte].text = Util.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Penetarte] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Penetarte] * 100, 2).ToString();
        statLabelDic[NobDefine.CHAR_STAT_TYPE.Hit].text = Util.Round(baseStatList[NobDefine.CHAR_STAT_TYPE.Hit] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Hit] * 100, 2).ToString();
    }

    /// <summary>
    /// Undoes what opening the popup changed. It re-enables the filter button colliders on
    /// whichever lobby windows are open, turns off the top dark image, clears the model and
    /// restores lobby awaken state, then hides the popup.
    /// </summary>
    public void OnClose()
    {
        // The cast works only if the window registered for this UI type is a
        // WindowFierceBattleParty; a null result simply skips the block.
        WindowFierceBattleParty windowFierceBattleParty = (WindowFierceBattleParty)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.FierceBattleParty);
        if (null != windowFierceBattleParty)
        {
            windowFierceBattleParty.GetScrollView().m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }

        WindowPowerWarfareDeck windowPowerWarfareParty = (WindowPowerWarfareDeck)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.PowerWarfareDeck);
        if (null != windowPowerWarfareParty)
        {
            windowPowerWarfareParty.GetCharScrollView().m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }

        if (null != GarmunRaidReady.instance)
        {
            GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }

        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(false);

            if(LobbyUIManager.Instance.characterObjectManager != null)
                LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        }

        // Awaken 
        if (null != EventLobbyCharacter.Instance)
        {
            EventLobbyCharacter.Instance.m_onCharacterAwaken.OnAwakenSetActive();
            EventLobbyCharacter.Instance.m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
            EventLobbyCharacter.Instance.m_onCharacterSelect.OnCloseCharInfoPopup();
        }

        // The model manager's active state is set from the flag captured at open, and the flag is
        // then cleared so the next open starts from false.
        LobbyUIManager.Instance.characterObjectManager.SetActive(IsCloseCharModeling);
        IsCloseCharModeling = false;
        NGUITools.SetActive(transform.gameObject,false);
    }

    /// <summary>
    /// Walks every star slot: indexes below rank get a full sprite, those below maxRank an empty
    /// one, and the rest are hidden. With rank 3 and maxRank 5, stars 0 to 2 are full, 3 and 4 are
    /// empty, and any beyond are hidden. An awaken type other than the three handled keeps the
    /// sprite's previous name.
    /// </summary>
    void SetRankImage(int rank, int maxRank , NobDefine.AWAKE_TYPE type)
    {
        for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; i++)
        {
            if (i < rank)
            {
                NGUITools.SetActive(m_spRank[i].gameObject, true);
                if (type == NobDefine.AWAKE_TYPE.None)
                {
                    m_spRank[i].spriteName = "Star_Full";
                }
                else if(type == NobDefine.AWAKE_TYPE.PVE_Awaken)
                {
                    m_spRank[i].spriteName = "PVE_Star_Full";
                }
                else if(type == NobDefine.AWAKE_TYPE.PVP_Awaken)
                {
                    m_spRank[i].spriteName = "PVP_Star_Full";
                }
            }
            else if (i < maxRank)
            {
                NGUITools.SetActive(m_spRank[i].gameObject, true);

                if(type == NobDefine.AWAKE_TYPE.None)
                {
                    m_spRank[i].spriteName = "Star_Empty";
                }
                else if(type == NobDefine.AWAKE_TYPE.PVE_Awaken)
                {
                    m_spRank[i].spriteName = "PVE_Star_Empty";
                }
                else if(type == NobDefine.AWAKE_TYPE.PVP_Awaken)
                {
                    m_spRank[i].spriteName = "PVP_Star_Empty";
                }
            }
            else
            {
                NGUITools.SetActive(m_spRank[i].gameObject, false);
            }
        }
    }

    /// <summary>
    /// Button callback invoked by name; besides OnClose it also tells the common message box that
    /// the popup closed.
    /// </summary>
    void OnClickClose()
    {
        OnClose();
        CommonMsgBox.instance.CloseCharInfoPopup();
    }

    /// <summary>
    /// Blanks every stat and awaken label, resets all equipment and sub-item slots, and hides the
    /// sub-item effects. Both draw methods start with it.
    /// </summary>
    void addLabelReset()
    {
        Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>.Enumerator enumerator = statLabelDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.text = string.Empty;
        }

        Dictionary<NobDefine.ITEM_TYPE, SlotData>.Enumerator stoneEnumerator = stoneDic.GetEnumerator();
        while (stoneEnumerator.MoveNext())
        {
            stoneEnumerator.Current.Value.Reset();
        }

		Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>.Enumerator awakeEnumerator = awakeLabelDic.GetEnumerator();
		while (awakeEnumerator.MoveNext())
		{
			awakeEnumerator.Current.Value.text = string.Empty;
		}
		
        for (int i = 0; i < subitemList.Count; i++)
        {
            subitemList[i].Reset();
            Transform effect = SubItemEffctList[i];
            if(effect!=null)
            {
                effect.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Formats one stat value for display. A value above 0 is scaled by stat type: flat stats
    /// rounded as integers, speeds times 1000, ratio stats times 100. BASE returns the number, with
    /// a "%" only when IsPercentage is true. ADD returns it in green with a "+" or, for attack
    /// speed, a "-" prefix. A value of 0 or less gives "0" or "0%" for BASE and an empty string for
    /// ADD.
    /// </summary>
    string GetMakeString(STAT_TYPE statType, Dictionary<NobDefine.CHAR_STAT_TYPE, float> dic, NobDefine.CHAR_STAT_TYPE type, bool IsPercentage = true)
    {
        float statValue = 0f ;
        
        if (dic[type] > 0)
        {            
            switch(type)
            {
                case NobDefine.CHAR_STAT_TYPE.HealthPoint:
                case NobDefine.CHAR_STAT_TYPE.Attack:
                case NobDefine.CHAR_STAT_TYPE.Defence:
                    // Adds 0.0001 before rounding the flat stats, so a value that falls just short
                    // of a rounding boundary through float error rounds as intended.
                    statValue = dic[type] + 0.0001f;
                    statValue = Mathf.Round(statValue);
                    break;
                case NobDefine.CHAR_STAT_TYPE.MoveSpeed:
                    // Move speed 0.0042 becomes 4.2 and rounds to 4.
                    statValue = dic[type] * 1000;
                    statValue = Mathf.Round(statValue);
                break;
                case NobDefine.CHAR_STAT_TYPE.AttackSpeed:
                    statValue = dic[type] * 1000;
                    statValue = Mathf.Round(statValue);
                break;
                case NobDefine.CHAR_STAT_TYPE.Dodge:
                case NobDefine.CHAR_STAT_TYPE.Hit:
                case NobDefine.CHAR_STAT_TYPE.Critical:
                case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
                case NobDefine.CHAR_STAT_TYPE.Penetarte:
                    // Critical 0.153 becomes 15.3 before Util.Round with 2 decimals.
                    statValue = dic[type] * 100;
                    statValue = Util.Round(statValue, 2);
                break;
                case NobDefine.CHAR_STAT_TYPE.AttackRange:
                    statValue = dic[type] * 100;
                    statValue = Util.Round(statValue, 2);
                break;
            }

            if(STAT_TYPE.BASE == statType)
            {
                // DefDownRate 가 0.3 -> 30% 로 로컬 변환되는걸 방지하기 위해 부호값을 처리하면 %를 붙이지 않는다.
                return (IsPercentage == true) ? statValue.ToString() + "%" : statValue.ToString();
            }
			else
			{
				// DefDownRate 가 0.3 -> 30% 로 로컬 변환되는걸 방지하기 위해 부호값을 처리하면 %를 붙이지 않는다.
				if(NobDefine.CHAR_STAT_TYPE.AttackSpeed == type)
                return "[47C83E]-" + statValue.ToString() + "[-]";
				else
                return (IsPercentage == true) ? "[47C83E]+" + statValue.ToString() + "%[-]" : "[47C83E]+" + statValue.ToString() + "[-]";
			}

        }
        else
        {
            // The ADD case returns an empty string so that nothing is appended; DrawStat also
            // skips the bracket when the added value is exactly 0.
            if(IsPercentage)
            {
                return (STAT_TYPE.ADD == statType) ? string.Empty : "0%";
            }
            else
            {
                return (STAT_TYPE.ADD == statType) ? string.Empty : "0";
            }
        }
    }

	// AWAKEN SYSTEM
	public void SetAwakeCharData(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos, bool IsModelingShow) {
		IsCloseCharModeling = IsModelingShow;
		
		gameObject.SetActive(true);
		StartCoroutine(DrawAwakenCharacterStat(NotAwakenCharData, AwakeCharData, pos));

	}

	IEnumerator DrawAwakenCharacterStat(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos){
		// When either argument is null this only yields one frame and then continues into the code
		// below.
		if (NotAwakenCharData == null || AwakeCharData == null)
		{
			yield return null;
		}
		
		// m_data is set to the non-awakened character, so DrawStat and later SetValue calls work
		// on it.
		m_data = NotAwakenCharData;
		m_lbCharName.text = AwakeCharData.tableData.name;
		// Unlike SetCharData, the level here is shown as "Lv." plus the level, with no cap and no
		// colour.
		m_level.text = "Lv." + m_data.level;
		SetRankImage(AwakeCharData.tableData.value, AwakeCharData.tableData.maxValue, AwakeCharData.tableData.wakenType);
		LobbyUIManager.Instance.SetAwakenRankEffect(AwakeCharData, transform.Find("HighUI/Rank").transform, "HighUI");
		m_lbCharImprove.text = m_data.GetImproveLevel().ToString();
		
		m_lbCharTranscend.parent.gameObject.SetActive(true);
		m_lbCharTranscend.text = NotAwakenCharData.transLv.ToString();
		
		// Skill
		foreach (var pair in slotDic) 
		{
			SkillData skillData = null;
			bool isNotOpend = false;
			
			// Same skill rule as the player path, but read from the awakened character's table row
			// and owned skills instead of the max-value row.
			if(AwakeCharData.tableData.skillDic.ContainsKey(pair.Key) == true)
			{
				if(AwakeCharData.skillDic.ContainsKey(pair.Key) == true)
				{
					skillData = new SkillData(AwakeCharData.tableData.skillDic[pair.Key], AwakeCharData.skillDic[pair.Key].enchant);
					isNotOpend = false;
				}
				else
				{
					skillData = new SkillData(AwakeCharData.tableData.skillDic[pair.Key], 0);
					isNotOpend = true;
				}
			}
			
			NGUITools.SetActive(slotDic[pair.Key].gameObject, true);
			pair.Value.SetSkillData(skillData, isNotOpend);
		}
		
		// DrawStat fills the normal labels and moves them to x = 325, so the 210 repositioning
		// after it must come later or it is overwritten.
		DrawStat();
		
		foreach (var pair in statLabelDic)
		{			
			pair.Value.transform.localPosition = new Vector3(210, 0, 0);
		}
		
		// Both stat sets use GetBaseStat(false), so the awaken labels compare base values only,
		// without added stats.
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = NotAwakenCharData.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> awakeBaseStatList = AwakeCharData.GetBaseStat(false);
		// PVE awakening uses one colour, and any other awaken type, including None, uses the
		// second colour.
		string labelColor = ((AwakeCharData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)? "[00ffe6]": "[c400ff]");
		
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Attack, baseStatList[NobDefine.CHAR_STAT_TYPE.Attack], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Attack]);		
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Defence, baseStatList[NobDefine.CHAR_STAT_TYPE.Defence], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Defence]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.HealthPoint, baseStatList[NobDefine.CHAR_STAT_TYPE.HealthPoint], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.HealthPoint]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.AttackSpeed, baseStatList[NobDefine.CHAR_STAT_TYPE.AttackSpeed], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.AttackSpeed]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.MoveSpeed, baseStatList[NobDefine.CHAR_STAT_TYPE.MoveSpeed], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.MoveSpeed]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Critical, baseStatList[NobDefine.CHAR_STAT_TYPE.Critical], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Critical]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, baseStatList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Dodge, baseStatList[NobDefine.CHAR_STAT_TYPE.Dodge], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Dodge]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Penetarte, baseStatList[NobDefine.CHAR_STAT_TYPE.Penetarte], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Penetarte]);					
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Hit, baseStatList[NobDefine.CHAR_STAT_TYPE.Hit], awakeBaseStatList[NobDefine.CHAR_STAT_TYPE.Hit]);					
		
		
		yield return new WaitForEndOfFrame();
		
		if (LobbyUIManager.Instance != null)
		{
			// The model loaded is the awakened character's table entry with its own costume index.
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(AwakeCharData.tableData, pos, m_isHeadPosition ? new Vector3(2f, 2f, 2f) : Vector3.one * 1.3f, AwakeCharData.costumeIndex);
			LayerManager.ChangeLayers(m_base.gameObject, "HighUI");
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}

	}
	
	/// <summary>
	/// Writes one awaken label as the colour tag, a bracket and the difference. A "+" is added
	/// unless the base exceeds the awakened value, in which case the negative number supplies the
	/// "-". Base 1000 and awakened 1200 give "(+200)"; base 1000 and awakened 800 give "(-200)".
	/// </summary>
	void SetAwakenStatValueString(string labelColor, NobDefine.CHAR_STAT_TYPE statType, float baseStat, float awakeBaseStat){
		string tmpFrontString = ((baseStat > awakeBaseStat)? "(" : "(+");
		awakeLabelDic[statType].text = labelColor + tmpFrontString + CalculationAwakenStat(statType, baseStat, awakeBaseStat) + ")[-]";		
	}
	
	/// <summary>
	/// Returns awakened minus base with the same per-type scaling as GetMakeString, but without its
	/// positive-only check, so negative differences are formatted too. For Attack, 800 - 1000 +
	/// 0.0001 = -199.9999, which rounds to -200.
	/// </summary>
	string CalculationAwakenStat(NobDefine.CHAR_STAT_TYPE type, float baseStat, float awakeBaseStat){
		float statValue = 0f ;
		
		switch(type)
		{
		case NobDefine.CHAR_STAT_TYPE.HealthPoint:
		case NobDefine.CHAR_STAT_TYPE.Attack:
		case NobDefine.CHAR_STAT_TYPE.Defence:
			// The 0.0001 nudge here is applied to the difference, not to either value.
			statValue = (awakeBaseStat - baseStat) + 0.0001f;
			statValue = Mathf.Round(statValue);
			break;
		case NobDefine.CHAR_STAT_TYPE.MoveSpeed:
			statValue = (awakeBaseStat - baseStat) * 1000;
			statValue = Mathf.Round(statValue);
			break;
		case NobDefine.CHAR_STAT_TYPE.AttackSpeed:
			statValue = (awakeBaseStat - baseStat) * 1000;
			statValue = Mathf.Round(statValue);
			break;
		case NobDefine.CHAR_STAT_TYPE.Dodge:
		case NobDefine.CHAR_STAT_TYPE.Hit:
		case NobDefine.CHAR_STAT_TYPE.Critical:
		case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
		case NobDefine.CHAR_STAT_TYPE.Penetarte:
			// Dodge 0.05 against 0.08 gives 0.03 × 100 = 3, passed to Util.Round with 2.
			statValue = (awakeBaseStat - baseStat) * 100;
			statValue = Util.Round(statValue, 2);
			break;
		case NobDefine.CHAR_STAT_TYPE.AttackRange:
			statValue = (awakeBaseStat - baseStat) * 100;
			statValue = Util.Round(statValue, 2);
			break;
		}
		
		// Types outside the switch return "0".
		return statValue.ToString();
	}
	


}
