/*
 * Implements a costume screen: the player picks a hero from a scroll list, browses that hero's
 * costumes, previews them on a 3D model and equips one through a server request. UiInit resolves
 * widgets once and wires button callbacks by method name. Draw refills the hero list, and
 * OnClickCharSlot fills a pooled list of costume items and selects one through SelectCostumeChild
 * and OnClickCostumeEvent. That handler stores m_selectCostumeIndex and m_costumeShopData, which
 * OnEquipCostume and SendSetHeroCostume read after the player confirms. OnReceiveCostume writes
 * the result into player data and reselects to refresh the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobTableData;
using NetWork;
using NobDefine;

public class WindowCostume : WindowBase
{
    /// <summary>
    /// Cached transform; every Find path in UiInit is relative to it.
    /// </summary>
    private Transform m_transform;

    // 캐릭터 선택
    private SetCharScrollView m_charScrollUI;

    // 캐릭터 정보
    private UISprite m_spCharRank;
    private UILabel m_lbPrefix;
    private UILabel m_lbCharName;

    //옵션 정보
    private Transform m_CostumeOptionBox;
    /// <summary>
    /// Parallel with m_lbCostumeValues: entry i of both lists is the same option row, holding
    /// exactly Max_Costume_Option_Count labels after UiInit.
    /// </summary>
    private List<UILabel> m_lbCostumeOptions;
    private List<UILabel> m_lbCostumeValues;

    // 버튼
    private NoblessButton m_btnEquip = null;
    private UILabel m_lbEquip = null;

    // 코스튬 선택
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    /// <summary>
    /// Pool of costume list items. Element 0 is the template child already in the grid, and AddItem
    /// appends clones. Nothing here removes entries, so the pool only grows and unused items are
    /// hidden.
    /// </summary>
    private List<CostumeItem> m_costumeItems;
    private CostumeItem m_costumeItemPrefab;

    //선택 캐릭터
    private CharData m_selectCharData;
    /// <summary>
    /// Table index of the chosen costume; 0 means nothing is chosen, and OnEquipCostume then only
    /// shows a toast.
    /// </summary>
    private int m_selectCostumeIndex;

    /// <summary>
    /// Shop record of the chosen item. When it is null, SendSetHeroCostume sends only the table
    /// index; otherwise it sends the shop uid and type.
    /// </summary>
    private CostumeShopData m_costumeShopData;

    //항목 갯수는 3개로 고정
    private readonly int Max_Costume_Option_Count = 3;
    public WindowCostume()
    {

    }

    /// <summary>
    /// Must run before Draw. Buttons call handlers by method name string, so renaming
    /// OnEquipCostume, OnClickCostumeEvent or MoveToCostumeShop breaks them without a compile
    /// error.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        m_transform = transform;
        //캐릭터 정보 위젯
        m_spCharRank = m_transform.Find("sp_rank").GetComponent<UISprite>() as UISprite;
        m_lbPrefix = m_transform.Find("lb_prefix").GetComponent<UILabel>() as UILabel;
        m_lbCharName = m_transform.Find("lb_name").GetComponent<UILabel>() as UILabel;

        //옵션 정보 위젯

        m_CostumeOptionBox = m_transform.Find("CostumeOptionBox").transform;
        m_lbCostumeOptions = new List<UILabel>();
        m_lbCostumeValues = new List<UILabel>();

        // Hierarchy rows are 1-based: i = 0 finds lb_option_1 and lb_value_1, through lb_option_3
        // and lb_value_3.
        for (int i = 0; i < Max_Costume_Option_Count; i++)
        {

            m_lbCostumeOptions.Add(m_transform.Find("CostumeOptionBox/lb_option_" + (i + 1)).GetComponent<UILabel>());
            m_lbCostumeValues.Add(m_transform.Find("CostumeOptionBox/lb_value_" + (i + 1)).GetComponent<UILabel>());
        }

        // 버튼 초기화
        m_btnEquip = m_transform.Find("CostumeList/Btn_Equip").GetComponent<NoblessButton>();
        m_lbEquip = m_transform.Find("CostumeList/Btn_Equip/Label").GetComponent<UILabel>();
        // Only the initial binding; OnClickCostumeEvent later rebinds this button to
        // OnEquipCostume or MoveToCostumeShop.
        m_btnEquip.setMethod(gameObject, "OnEquipCostume", string.Empty);

        // CharScrollUI 초기화
        UnityEngine.Object _obj = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject _goCharInvenUI = Instantiate(_obj) as GameObject;
        m_charScrollUI = _goCharInvenUI.GetComponent<SetCharScrollView>() as SetCharScrollView;
        m_charScrollUI.transform.parent = transform;
        m_charScrollUI.transform.localPosition = Vector3.zero;
        m_charScrollUI.transform.localScale = Vector3.one;

        m_charScrollUI.m_FilterNum = 1;
        m_charScrollUI.Init(4);
        m_charScrollUI.SetEmptyMessage(string.Empty);
        m_charScrollUI.SetTopMenu(1);


        //costume List 설정
        m_costumeItems = new List<CostumeItem>();
        m_scrollView = m_transform.Find("CostumeList/ScrollView").GetComponent<UIScrollView>() as UIScrollView;
        m_grid = m_transform.Find("CostumeList/ScrollView/Grid").GetComponent<UIGrid>() as UIGrid;
        // The child already in the grid is both the clone template and the first pooled item, so
        // it gets the same Init and click wiring as every clone.
        m_costumeItemPrefab = m_transform.Find("CostumeList/ScrollView/Grid/Child").GetComponent<CostumeItem>() as CostumeItem;
        m_costumeItemPrefab.Init();
        m_costumeItemPrefab.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickCostumeEvent", string.Empty);
        m_costumeItems.Add(m_costumeItemPrefab);
    }

    protected override void Draw()
    {
        base.Draw();
        // Resets the costume selection on every draw.
        m_selectCostumeIndex = 0;

        //캐릭터 데이터 설정
        List<CharData> usedCharData = new List<CharData>();
        foreach (KeyValuePair<int, CharData> charData in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            // 승급가능한 영웅만 필터 처리
            if((int)charData.Value.tableData.wakenType!=0){
				if (charData.Value.tableData != null)
				{
					usedCharData.Add(charData.Value);
				}
			}
        }
        // Slot clicks come back into OnClickCharSlot by name.
        m_charScrollUI.UpdateSlotData(usedCharData, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, false, false);

        if (EventLobbyCharacter.Instance.CharacterData != null)
        {
            // If the lobby has a current hero, its slot is found by dbIndex and selected as if it
            // had been clicked.
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
        }
    }

    void OnDestroy()
    {
        m_lbCostumeOptions = null;
        m_lbCostumeValues = null;
        m_selectCharData = null;
    }

    #region 캐릭터 정보
    private void OnClickCharSlot(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }

        // m_selectCharData is assigned before the null check, so a slot without data clears the
        // selection but leaves the rest of the panel unchanged.
        CharData chardata = obj.GetComponent<SlotData>().GetCharData();

        //캐릭터 슬롯 데이터 셋팅
        m_selectCharData = chardata; // 선택한 캐릭터 UID
        if (chardata == null)
        {
            return;
        }
		SetCharacterInfoName(chardata.tableData.name,chardata.str);

        // 캐릭터 등급 아이콘
        SetCharacterInfoRank(chardata);

        //캐릭터 3d 모델
        Vector3 pos = new Vector3(-200, -345, 0);
        // The preview first shows the costume the hero is wearing (its costumeIndex); clicking a
        // costume reloads it.
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(chardata.tableData, pos, new Vector3(1.5f, 1.5f, 1.5f), chardata.costumeIndex);
		LobbyUIManager.Instance.characterObjectManager.SetActive(true);

        //옵션창 초기화
        SetCostumeOptionBox(null);

        // 코스튬 목록 셋팅
        List<CostumeTableData> m_costumeList = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeInCharGroupIndex(chardata.tableData.groupIndex);
        // AddItem only clones when the pool is too small. Example: 1 pooled item and 4 costumes
        // creates 3 clones. With 4 pooled items and 2 costumes nothing is created, and the loop
        // below hides items 2 and 3.
        AddItem(m_costumeList.Count);

        for (int i = 0; i < m_costumeList.Count; i++)
        {
            m_costumeItems[i].SetData(m_costumeList[i], chardata.tableData);
        }
        for (int i = m_costumeList.Count; i < m_costumeItems.Count; i++)
        {
            m_costumeItems[i].gameObject.SetActive(false);
        }

        // A hero on its basic costume selects its group's default costume index; otherwise the
        // index it is wearing is selected.
        if(chardata.GetBasicCostume())
        {
            SelectCostumeChild(Singleton<WorldData>.Instance.m_tableLoader.GetDefaultCostumeIndex(chardata.tableData.groupIndex));
        }
        else{
            SelectCostumeChild(chardata.costumeIndex);
        }

        // Marks this hero's slot as selected in the hero list.
        m_charScrollUI.SetSlotClick(chardata.dbIndex, true);

    }
    /// <summary>
    /// Selects items by table index; index 0 instead matches any item reporting a basic costume.
    /// Each match runs OnClickCostumeEvent, so with several matches the last one scanned sets the
    /// final state.
    /// </summary>
    void SelectCostumeChild(int tableIndex)
    {
        // If no item matches, the index stays 0.
        m_selectCostumeIndex = 0;
        for (int i = 0; i < m_costumeItems.Count; i++)
        {
            if(tableIndex.Equals(0) && m_costumeItems[i].GetBasicCostume())
            {
                OnClickCostumeEvent(m_costumeItems[i].gameObject);
            }
            else if (m_costumeItems[i].costumeTableData.tableIndex == tableIndex)
            {
                OnClickCostumeEvent(m_costumeItems[i].gameObject);
            }


        }
    }
    void SetCharacterInfoName(string fullName,int str)
    {
        // Splits at the last space. Example: "A B C" with str 2 gives prefix "A B" and name "C
        // +2". A name with no space gets an empty prefix, and str of 0 or less adds no suffix.
        int firstNameIndex = fullName.LastIndexOf(" ");
		string str_str = str>0? "" + " +" + str : "";
        if (firstNameIndex < 0) // 긴 이름이 아님.
        {
            m_lbPrefix.text = string.Empty;
            m_lbCharName.text = fullName + str_str;
        }
        else // 긴 이름.
        {
            m_lbPrefix.text = fullName.Substring(0, firstNameIndex);
            string substring = fullName.Substring(firstNameIndex + 1, fullName.Length - (firstNameIndex + 1));
            m_lbCharName.text = substring + str_str;
        }
    }

    /// <summary>
    /// 캐릭터 등급 세팅
    /// </summary>
    void SetCharacterInfoRank(CharData charData)
    {
        // 일반등급 캐릭
        if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.None)
        {
            // Normal heroes use the table value as the rank digit; value 5 gives "Rank05". Other
            // awaken types not listed here leave the sprite unchanged.
            m_spCharRank.spriteName = "Rank0" + charData.tableData.value;
        }
        // PVE 승급 캐릭
        else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
        {
            m_spCharRank.spriteName = "PVE_Rank06";
        }
        // PVP 승급 캐릭
        else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
        {
            m_spCharRank.spriteName = "PVP_Rank06";
        }
    }
    #endregion
    
    #region 추가, 삭제
    /// <summary>
    /// Grows the pool to count. Clones start inactive, and Reposition lays out the grid after any
    /// additions.
    /// </summary>
    void AddItem(int count)
    {
        Transform prefab = m_costumeItemPrefab.transform;
        for (int i = m_costumeItems.Count; i < count; i++)
        {
            Transform clone = GameObject.Instantiate<Transform>(prefab) as Transform;
            CostumeItem clone_item = clone.GetComponent<CostumeItem>() as CostumeItem;
            m_costumeItems.Add(clone_item);
            clone.parent = m_grid.transform;
            clone.localScale = Vector3.one;
            clone.localPosition = Vector3.zero;
            clone.gameObject.SetActive(false);

            clone_item.Init();
            // Each clone is wired to the same click handler as the template.
            clone_item.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickCostumeEvent", string.Empty);
        }
        m_grid.Reposition();
    }

    /// <summary>
    /// 코스튬 클릭 이벤트
    /// </summary>
    private void OnClickCostumeEvent(GameObject obj)
    {
        // Runs for real clicks and for SelectCostumeChild. It stores the selection, sets up the
        // equip button, refreshes ribbons and checks, and reloads the preview.
        CostumeItem item = obj.GetComponent<CostumeItem>();

        CostumeTableData costumTableData = item.costumeTableData;
        CharTableData charTableData = item.charTableData;
        // Missing data shows a toast and returns before any selection state changes.
        if (costumTableData == null || charTableData == null) 
        {
            CommonMsgBox.ShowToastMessage("Invaild Resources");
            return;
        }

        //코스튬 옵션창 초기화
        SetCostumeOptionBox(null);

        // 코스튬 인덱스 저장
        m_costumeShopData = item.costumeShopData;
        m_selectCostumeIndex = costumTableData.tableIndex;
        // Three cases. If both the item and the hero's current costume are basic, the button
        // hides. For LIMIT or Resale costumes, stats are shown and ownership decides the button.
        // Otherwise the equip button shows unless the item is already worn.
        if (item.GetBasicCostume() && m_selectCharData.GetBasicCostume())
        {
            m_btnEquip.gameObject.SetActive(false);
        }
        else if(item.costumeTableData.type == COSTUMESHOP_PERIOD_TYPE.LIMIT || item.costumeTableData.type == COSTUMESHOP_PERIOD_TYPE.Resale)
        {
            // 코스튬 옵션창 설정
            SetCostumeOptionBox(item.costumeTableData);

            if (item.isBuyCostume == true)
            {
                m_lbEquip.text = LanguageManager.GetText("Costume.02");
                m_btnEquip.setMethod(gameObject, "OnEquipCostume", string.Empty);
                // Owned: equip is offered only if this item is not the one the hero already wears.
                m_btnEquip.gameObject.SetActive(item.costumeTableData.tableIndex != m_selectCharData.costumeIndex);
            }
            else
            {
                // Unowned limited costumes by grade: grade 2 always links to the shop, grade 3
                // only when it is Resale, and any other grade hides the button.
                switch (item.costumeTableData.grade)
                {
                    case 2:
                        m_btnEquip.setMethod(gameObject, "MoveToCostumeShop", string.Empty);
                        m_lbEquip.text = LanguageManager.GetText("UiText_695");
                        m_btnEquip.gameObject.SetActive(true);
                        break;

                    case 3:
                        if (item.costumeTableData.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.Resale)
                        {
                            m_btnEquip.setMethod(gameObject, "MoveToCostumeShop", string.Empty);
                            m_lbEquip.text = LanguageManager.GetText("UiText_695");
                            m_btnEquip.gameObject.SetActive(true);
                        }
                        else
                        {
                            m_btnEquip.gameObject.SetActive(false);
                        }
                        break;

                    default:
                        m_btnEquip.gameObject.SetActive(false);
                        break;
                }
            }
        }
        else
        {
            m_lbEquip.text = LanguageManager.GetText("Costume.02");
            m_btnEquip.setMethod(gameObject, "OnEquipCostume", string.Empty);
            m_btnEquip.gameObject.SetActive(item.costumeTableData.tableIndex != m_selectCharData.costumeIndex);
        }

        //ClickEvent 셋팅
        for (int i = 0; i < m_costumeItems.Count; i++)
        {
            // The ribbon marks the worn costume: basic items when the hero wears its basic
            // costume, otherwise the item whose tableIndex equals the hero's costumeIndex.
            if(m_selectCharData.GetBasicCostume())
            {
                if (m_costumeItems[i].GetBasicCostume())
                {
                    m_costumeItems[i].SetActiveRibon(true);
                }
                else
                {
                    m_costumeItems[i].SetActiveRibon(false);
                }
            }
            else
            {
                if (m_costumeItems[i].costumeTableData.tableIndex == m_selectCharData.costumeIndex)
                {
                    m_costumeItems[i].SetActiveRibon(true);
                }
                else
                {
                    m_costumeItems[i].SetActiveRibon(false);
                }
            }

            // Only the item just clicked gets the check mark.
            m_costumeItems[i].SetActiveCheck(m_costumeItems[i].Equals(item) ? true : false);
        }

        Vector3 pos = new Vector3(-200, -345, 0);
        // Basic items preview with costume index 0 rather than their own table index.
        if (item.GetBasicCostume())
        {
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charTableData, pos, new Vector3(1.5f, 1.5f, 1.5f), 0);
        }else
        {
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charTableData, pos, new Vector3(1.5f, 1.5f, 1.5f), costumTableData.tableIndex);
        }
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);
    }
    #endregion

    #region 코스튬 입히기
    private void OnEquipCostume()
    {
        // Guards against confirming with no selection, the 0 state set by Draw and
        // SelectCostumeChild.
        if (m_selectCostumeIndex == 0)
        {
            CommonMsgBox.ShowToastMessage("请选择要穿戴的时装。");
            return;
        }

        CostumeTableData costumename = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_selectCostumeIndex);
        if (costumename == null)
        {
            Debuger.LogError("Not Found CostumeTableData ," + m_selectCostumeIndex);
            return;
        }

        // A RENTAL costume already worn by some hero gets the Costume.07 message. Confirming
        // either dialog calls SendSetHeroCostume by name, and the other button calls CloseWindow.
        if (costumename.type == COSTUMESHOP_PERIOD_TYPE.RENTAL)
        {
            if (Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex) != null)
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Costume.07")
                    , (int)MessageBoxType.NORMAL, gameObject, "SendSetHeroCostume", null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, "是否穿戴时装？", (int)MessageBoxType.NORMAL, gameObject, "SendSetHeroCostume", null, "CloseWindow", UIWidget.Pivot.Center);
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, "是否穿戴时装？", (int)MessageBoxType.NORMAL, gameObject, "SendSetHeroCostume", null, "CloseWindow", UIWidget.Pivot.Center);
        }
    }

    private void SendSetHeroCostume()
    {
        // Closes the confirm box before sending the COSTUME_WEAR request.
        CommonMsgBox.close();
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.COSTUME_WEAR;
        req.costume_wear = new noblesse.Packet.CostumeWear.Req();
        req.costume_wear.hero_uid = m_selectCharData.dbIndex;
        // Without shop data, type and uid go out as 0 with only the table index. With shop data,
        // the type comes from the table entry for the shop's costumeIdx, and the uid and index
        // come from the shop record.
        if (m_costumeShopData == null)
        {
            req.costume_wear.costume_type = 0;
            req.costume_wear.costume_uid = 0;
            req.costume_wear.costume_index = m_selectCostumeIndex;
        }
        else
        {
            CostumeTableData costumename = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData((int)m_costumeShopData.costumeIdx);
            req.costume_wear.costume_type = (int)costumename.type;
            req.costume_wear.costume_uid = (int)m_costumeShopData.uID;
            req.costume_wear.costume_index = (int)m_costumeShopData.costumeIdx;
        }

        Singleton<NetworkManager>.Instance.Send(req, OnReceiveCostume);
    }

    private void OnReceiveCostume(noblesse.Ack res)
    {
        // On success, the hero found wearing this costume is reset to costume 0 first. The hero
        // named in the ack then gets the ack's costume_index. Reselecting refreshes the ribbons
        // and the equip button.
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex) != null)
            {
                Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex).costumeIndex = 0;
            }

            // Uses hero_uid and costume_index from the server reply rather than the local
            // selection fields.
            Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.costume_wear.hero_uid).costumeIndex = res.costume_wear.costume_index;
            SelectCostumeChild((int)res.costume_wear.costume_index);
        }
        else
        {
            // On failure, local player data is left unchanged and the network manager handles the
            // error.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }
    #endregion

    #region 구매 팝업창
    /// <summary>
    /// 상점 호출
    /// </summary>
    private void MoveToCostumeShop()
    {
        // Hands off to the lobby shop, passing the costume shop type.
        EventLobbyShop.Instance.EmptyCurrency(SHOP_TYPE.COSTUMESHOP);
    }
    #endregion
    
    #region 코스튬 옵션창

    private void SetCostumeOptionBox(NobTableData.CostumeTableData tableData)
    {
        // Null hides the option box; callers pass null to clear it before showing a new item.
        if (tableData == null)
        {
            m_CostumeOptionBox.gameObject.SetActive(false);
            return;
        }

        // The box starts hidden and is shown only if at least one ability has a stat type. Rows
        // follow dictionary enumeration order, one per entry, and entries with stat type None
        // blank their row. Rows past the last entry keep their earlier text.
        m_CostumeOptionBox.gameObject.SetActive(false);

        var enumerator = tableData.costumeAbilityDic.GetEnumerator();

        int index = 0;
        while (enumerator.MoveNext())
        {
            NobTableData.CostumeAbility ability = enumerator.Current.Value;
            if (ability.statType != CHAR_STAT_TYPE.None)
            {
                m_lbCostumeOptions[index].text = Util.GetStatTitleName(ability.statType);
                m_lbCostumeValues[index].text = "+" + Util.NumToCommaStr(ability.value);
                m_CostumeOptionBox.gameObject.SetActive(true);
            }
            else
            {
                m_lbCostumeOptions[index].text = string.Empty;
                m_lbCostumeValues[index].text = string.Empty;
            }

            index++;
        }
    }
    #endregion
}
