/*
 * Runs the adventure party-setup window: the player picks a difficulty, fills up to eight party
 * slots from a character scroll list, and reviews the rewards, the conditions and an estimated
 * success rate before sending a start request. Draw resets per-open state and loads the condition
 * table for the current adventure index. It then selects the first time button through
 * OnClickTime, which loads difficulty data, fills rewards and enables slots. Every party change
 * ends in CalculeateDraw, which needs m_curConditionData and m_curAdvData set first. A successful
 * server reply marks the party as on adventure, deducts stamina locally, schedules a local push
 * and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using static noblesse.Packet;
using NobDefine;

/// <summary>
/// 덱 설정 창.
/// 보상 종류, 조건 종류, 파티 조건 등등.
/// (주의 : LobbyUIManager 에서 참조하고 있음)
/// </summary>
public class WindowAdventureDeck : WindowBase
{
    // 캐릭터 슬롯.
    private SetCharScrollView                   m_charScrollView;
    private CharData                            m_charData;                             // 현재 선택된 포터블 캐릭터.

    // 파티 슬롯.
    private UIScrollView                        m_partyScrollView;
    private UIGrid                              m_partyGrid;
    /// <summary>
    /// Eight slots built in UiInit; OnClickTime enables only the first PartyMax of them for the
    /// chosen difficulty.
    /// </summary>
    private List<SlotData>                      m_lPartySlots;
    private List<CharData>                      m_lPartyCharDatas;
    private UILabel                             m_lbPartyCount;

    // 탐색 시간.
    private UIGrid                              m_timeGrid;                             // timeGrid.
    private List<NoblessButton>                 m_lBtnTimes;                            // 기능 버튼들.

    // 성공률.
    private UILabel                             m_lbSucessRate;                         // 현재 성공률.
    private UILabel                             m_lbSucessSumRate;                      // 최대 성공률.

    // 보상.
    private List<AdventureRewardItemRenderer>   m_lCommonRewardItems;                   // 공통 보상.
    private List<AdventureRewardItemRenderer>   m_lSuccessRewardItems;                  // 성공시 보상.

    // 조건.
    private UIGrid                              m_ConditionGrid;
    /// <summary>
    /// DbIdx holds the dbIndex of the party member that satisfies the condition, or 0 while it is
    /// unmet; ConditionIdx is the key that a character must match.
    /// </summary>
    private List<AdventureConditionTypeItem>    m_lConditionItems;

    // 스태미너.
    private NoblessButton                       m_btnEnter;                             // 출발 버튼.
    private UILabel                             m_lbStem;                               // 소비 스태미너.

    // m_btnRegisterOn 버튼 클릭시 표시되는 다크처리.
    private NoblessButton                       m_btnRegisterDark;

    // 현재 조건 테이블.
    private int                                 m_curDifficulty;                        // 현재 난이도.
    /// <summary>
    /// Recounted by CalculeateDraw as the slots that hold a character and are enabled.
    /// </summary>
    private int                                 m_curSlotCount;                         // 현재 장착된 슬롯 수.
    private AdventureConditionTableData         m_curConditionData;                     // 현재 탐험 데이터.
    private AdventureTableData                  m_curAdvData;                           // 현재 난이도 데이터.

    public WindowAdventureDeck()
    {
    }

    public override void UiInit()
    {
        base.UiInit();

        // The character inventory scroll is instantiated under this window, and its local
        // transform is reset so it sits at the window origin without scaling.
        Object obj = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject temp = Object.Instantiate(obj) as GameObject;
        temp.transform.parent = transform;
        temp.transform.localPosition = Vector3.zero;
        temp.transform.localScale = Vector3.one;
        m_charScrollView = temp.GetComponent<SetCharScrollView>();
        m_charScrollView.m_FilterNum = 0;
        m_charScrollView.Init(4, false);
        m_charScrollView.SetEmptyMessage(string.Empty);
        m_charScrollView.isShowingDisabledStatus = true;
        
        // 파티 슬롯 구성.
        m_partyScrollView = transform.Find("PartyScrollView").GetComponentInChildren<UIScrollView>();
        m_partyGrid = m_partyScrollView.transform.GetComponentInChildren<UIGrid>();

        m_lPartySlots = new List<SlotData>();
        Object slot = ResourcesLoader.Load("UI/Common/Slot");
        
        // Builds eight slots, each parented under the grid child named Back (0) to Back (7), so
        // the party prefab must provide those eight nodes.
        for (int i = 0; i < 8; ++i)
        {
            GameObject slotObj = Object.Instantiate(slot) as GameObject;
            // Lets a drag that starts on a slot scroll the party view instead of being swallowed
            // by the slot.
            slotObj.AddComponent<UIDragScrollView>();
            slotObj.transform.parent = m_partyGrid.transform.Find("Back (" + i + ")");
            slotObj.transform.localPosition = Vector3.zero;
            slotObj.transform.localScale    = Vector3.one;
            slotObj.AddComponent<ValueComponent>();
            SlotData slotData = slotObj.GetComponent<SlotData>();
            // Slot clicks are routed by method name to OnClickDeckSlot on this window.
            slotData.Init(true, gameObject, "OnClickDeckSlot");
            slotData.Reset();
            m_lPartySlots.Add(slotData);
        }

        // 파티 데이터.
        m_lPartyCharDatas = new List<CharData>();
        m_lbPartyCount = transform.Find("LabelPartyCount").GetComponentInChildren<UILabel>();

        // 탐색 시간 버튼.
        m_lBtnTimes = new List<NoblessButton>(transform.Find("TimeGrid").GetComponentsInChildren<NoblessButton>(true));
        for (int i = 0; i < m_lBtnTimes.Count; ++i)
        {
            m_lBtnTimes[i].setMethod(gameObject, "OnClickTime");
        }

        // 성공률 라벨 구성.
        m_lbSucessRate = transform.Find ("SucessGroup/LabelSuccessRate").GetComponentInChildren<UILabel>();
        m_lbSucessSumRate = transform.Find ("SucessGroup/LabelSuccessSumRate").GetComponentInChildren<UILabel>();

        // 공통 보상 아이템 구성.
        Transform trRewardItem = transform.Find ("RewardGroup/commonGrid");
        // Inactive renderers are included, so slots hidden for a shorter reward list can be shown
        // again later.
        m_lCommonRewardItems = new List<AdventureRewardItemRenderer>(trRewardItem.GetComponentsInChildren<AdventureRewardItemRenderer>(true));
        for (int i = 0; i < m_lCommonRewardItems.Count; ++i)
        {
            m_lCommonRewardItems[i].Init(); 
        }

        // 성공 보상 아이템 구성.
        trRewardItem = transform.Find ("RewardGroup/SuccessGrid");
        m_lSuccessRewardItems = new List<AdventureRewardItemRenderer>(trRewardItem.GetComponentsInChildren<AdventureRewardItemRenderer>(true));
        for (int i = 0; i < m_lSuccessRewardItems.Count; ++i)
        {
            m_lSuccessRewardItems[i].Init();
        }

        // 성공 조건 아이템 구성.
        m_ConditionGrid = transform.Find("ConditionGroup/Grid").GetComponentInChildren<UIGrid>();
        m_lConditionItems = new List<AdventureConditionTypeItem>(m_ConditionGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_lConditionItems.Count; ++i)
        {
            m_lConditionItems[i].Init();
        }

        // 스태미너.
        m_btnEnter = transform.Find("btnEnter").GetComponentInChildren<NoblessButton>();
        m_btnEnter.setMethod(gameObject, "OnClickEnter");
        m_lbStem = m_btnEnter.transform.Find("LabelCnt").GetComponent<UILabel>();

        // 다크처리.
        m_btnRegisterDark = transform.Find("RegisterDark").GetComponent<NoblessButton>();
        m_btnRegisterDark.IsScaleChange = false;
        m_btnRegisterDark.setMethod(gameObject, "OnDarkClose");
        m_btnRegisterDark.gameObject.SetActive(false);
    }

    /// <summary>
    /// Highlights only the clicked button and loads that difficulty; for example, the third button
    /// gives i = 2, difficulty 3 and common rewards from RewardIndex[2]. m_curConditionData must
    /// already be loaded, which Draw does before calling this.
    /// </summary>
    private void OnClickTime(GameObject obj)
    {
        NoblessButton m_btn = obj.GetComponent<NoblessButton>();
        for ( int i = 0; i < m_lBtnTimes.Count; ++i )
        {
            bool select = m_lBtnTimes[i] == m_btn;
            m_lBtnTimes[i].GetComponent<UISprite>().spriteName = select ? "BTN_013" : "BTN_012";

            if (select == true)
            {
                m_curDifficulty = i + 1;
                m_curAdvData = Singleton<WorldData>.Instance.m_tableLoader.GetAdventureTableData( m_curDifficulty );
                SetRewardItems(m_curConditionData.RewardIndex[i], ref m_lCommonRewardItems );
            }
        }

        // The stamina cost is shown as a negative number, for example EnergyUse 10 gives "-10".
        m_lbStem.text = "-" + m_curAdvData.EnergyUse;
        SetRewardItems(m_curConditionData.SuccessRewardIndex, ref m_lSuccessRewardItems);

        // 파티 슬롯 초기화.
        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {
            // With PartyMax 4, slots 0 to 3 are enabled and slots 4 to 7 are disabled; a disabled
            // slot keeps any character it held, but CalculeateDraw and OnClickEnter skip it.
            m_lPartySlots[i].SetEnableState(m_curAdvData.PartyMax > i);
        }

        CalculeateDraw();
    }

    // 테이블에서 보상을 얻어온다.
    private void SetRewardItems( int rewardIdx, ref List<AdventureRewardItemRenderer> items )
    {
        // 보상.
        List<RewardTableData> rankingTableList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList( rewardIdx );
        // Only as many renderers as both lists allow are filled; for example, 5 renderers and 3
        // rewards fill three and hide two, and table rows past the renderer count are not shown.
        int count = Mathf.Min(items.Count, rankingTableList.Count);

        for ( int i = 0; i < count; ++i )
        {
            items[i].Set( rankingTableList[i] );
            items[i].gameObject.SetActive(true);
        }
                
        // 나머지 슬롯은 숨기기.
        for (int i = count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Tapping a filled party slot removes that character: its entry in the scroll list is unmarked
    /// by dbIndex and the slot is reset. Tapping an empty slot only recalculates.
    /// </summary>
    private void OnClickDeckSlot(GameObject obj)
    {
        SlotData sd = obj.GetComponent<SlotData>();
        if (sd.GetCharData() != null)
        {
            m_charScrollView.SetSlotClick(sd.GetDBIndex(), false);
            sd.Reset();
        }

        CalculeateDraw();
    }

    /// <summary>
    /// Adds the tapped character to the first empty enabled slot. It rejects a character already on
    /// an adventure, or one whose groupIndex is already in the party. If no slot is free, nothing
    /// is added, but the totals are still recalculated.
    /// </summary>
    private void OnClickCharSlot(GameObject obj)
    {
        m_charData = obj.GetComponent<SlotData>().GetCharData();

        // 탐험중일때
        if (m_charData.goingAventure)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5595");
            return;
        }

        // 그룹이 중복될 경우.
        bool isEqual = IsEqualGroupIndex(m_charData.tableData.groupIndex);
        if(isEqual)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5562");
            return;
        }

        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {          
            if (m_lPartySlots[i].GetCharData() == null && m_lPartySlots[i].GetEnableState())
            {
                // The scroll entry is marked as selected only when a free slot was found, so the
                // list and the party stay in step.
                m_charScrollView.SetSlotClick(m_charData.dbIndex, true, false);
                m_lPartySlots[i].SetCharData(m_charData);
                break;
            }           
        }

        CalculeateDraw();
    }

    /// <summary>
    /// A long press opens the character info popup and first turns off the filter button's
    /// collider.
    /// </summary>
    private void OnPressCharSlot(GameObject obj)
    {
        CharData charData = obj.GetComponent<SlotData>().GetCharData();
        m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(charData);
    }

    /// <summary>
    /// Scans every slot, including disabled ones, so a character left in a slot beyond PartyMax
    /// still blocks its group.
    /// </summary>
    private bool IsEqualGroupIndex(int groupIndex)
    {
        for(int i = 0; i < m_lPartySlots.Count; ++i)
        {
            CharData charData = m_lPartySlots[i].GetCharData();
            if( charData != null)
            {
                if(charData.tableData.groupIndex == groupIndex)
                    return true;
            }
        }
        return false;
    }

    protected override void Draw()
    {
        // Re-enabled here because OnClickEnter turns the button off while a request is pending.
        m_btnEnter.GetComponent<BoxCollider>().enabled = true;
        m_charScrollView.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot");
        m_charScrollView.CharacterSlotCheckOFF();

        base.Draw();

        m_curSlotCount = 0;
        m_curDifficulty = 0;
        m_curAdvData = null;
        m_curConditionData = null;

        // The condition table is chosen by the adventure index stored in the rank data.
        m_curConditionData = Singleton<WorldData>.Instance.m_tableLoader.GetAdventureConditionTableData( Singleton<WorldData>.Instance.m_rankData.m_CurAdventureIndex );

        for ( int i = 0; i < m_lPartySlots.Count; ++i )
        {
            m_lPartySlots[i].Reset();
        }

        // Expects at least as many condition items as ConditionIndex entries. A zero entry marks
        // an unused condition, so its item is hidden.
        for(int i = 0; i < m_curConditionData.ConditionIndex.Count; ++i)
        {
            int conditionIndex = m_curConditionData.ConditionIndex[i];
            m_lConditionItems[i].DbIdx = 0;
            m_lConditionItems[i].ConditionIdx = 0;
            if(conditionIndex != 0)
            {
                m_lConditionItems[i].SetData(m_curConditionData.ConditionType, conditionIndex);
                m_lConditionItems[i].gameObject.SetActive (true);
            }
            else
            {
                m_lConditionItems[i].gameObject.SetActive (false);
            }
        }

        m_charScrollView.CharacterSlotCheckOFF();
        m_charScrollView.GoingAdventureIconActive();
        // Selects difficulty 1 by default, which also sets m_curAdvData before the CalculeateDraw
        // that follows.
        OnClickTime( m_lBtnTimes[0].gameObject );
        CalculeateDraw();

        // 스크롤의 Drag 위치를 처음으로 리셋한다.
        m_partyScrollView.SetDragAmount(0, 0, false);
        m_charScrollView.m_scrollView.SetDragAmount(0, 0, false);
    }

    public void OnCharacterScrollFilter()
    {
        m_charScrollView.GoingAdventureIconActive();
    }

    // 진행도 업데이트.
    private void CalculeateDraw()
    {
        // 플래그 초기화.
        for (int i = 0; i < m_lConditionItems.Count; ++i)
        {
            // Every condition is released, then claimed again from the current party, so removed
            // characters no longer count.
            m_lConditionItems[i].DbIdx = 0;
        }

        // rate is in hundredths of a percent: each character adds level × 10, a PVE-awakened
        // character adds 500, and each met condition adds 1000.
        int rate = 0;
        m_curSlotCount = 0;

        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {
            SlotData slotData = m_lPartySlots[i];
            if (slotData.GetCharData() != null && slotData.GetEnableState())
            {
                // 카운팅 세기.
                ++m_curSlotCount;
                // 조건 체크.
                CharData charData = slotData.GetCharData();

                rate += (charData.level * 10);

                // 각성 캐릭터 보너스.
                if (charData.tableData.wakenType == AWAKE_TYPE.PVE_Awaken)
                {
                    rate += 500;
                }
            

                AdventureConditionTableData.CONDITION_TYPE type = m_curConditionData.ConditionType;
                // For Char-type conditions the match key is the character's groupIndex; otherwise
                // it is mainType × 100 + subType, for example mainType 2 and subType 5 give 205.
                int detailIndex = (type == AdventureConditionTableData.CONDITION_TYPE.Char) ? charData.tableData.groupIndex : (int)(charData.tableData.subType) + ((int)(charData.tableData.mainType) * 100);
                for(int d = 0; d < m_lConditionItems.Count; ++d)
                {
                    AdventureConditionTypeItem item = m_lConditionItems[d];
                    // Each condition item can be claimed by only one character, and the break lets
                    // each character claim at most one item.
                    if (item.DbIdx == 0)
                    {
                        if(item.ConditionIdx == detailIndex)
                        {
                            item.DbIdx = charData.dbIndex;

                            // 조건 체크 부합.
                            rate += 1000;
                            break;
                        }
                    }
                }
            }
        }

        // Shows the count and the allowed range, for example "3[-] (2~4)"; below PartyMin a red
        // color tag is put in front of the text.
        m_lbPartyCount.text = m_curSlotCount + "[-] (" + m_curAdvData.PartyMin + "~" + m_curAdvData.PartyMax + ")";
        if (m_curSlotCount < m_curAdvData.PartyMin )
        {
            m_lbPartyCount.text = "[FF0000FF]" + m_lbPartyCount.text;
        }

        {
            m_lbSucessRate.text = (m_curAdvData.Success / 100) + "%";

            // The bonus is scaled by party size out of 8 and added to the base rate. For example,
            // two level-50 characters with one met condition give 500 + 500 + 1000 = 2000; 2000 ×
            // 2 / 8 = 500, and with Success 3000 the total is 3500, shown as 35%.
            rate = (rate * m_curSlotCount / 8) + m_curAdvData.Success;
            // The total is capped at 10000, so it shows at most 100%; the integer division drops
            // fractions of a percent.
            m_lbSucessSumRate.text = Mathf.FloorToInt(Mathf.Min(rate, 10000) / 100) + "%";
        }
    }

    private bool SetCondition(CharData data)
    {
        return false;
    }

    /// <summary>
    /// Frees the first condition item claimed by the given character by setting its DbIdx back to
    /// 0.
    /// </summary>
    private void RemoveContidion(int dbIndex)
    {
        for ( int i = 0; i < m_lConditionItems.Count; ++i )
        {
            AdventureConditionTypeItem item = m_lConditionItems[i];
            if (item.DbIdx == dbIndex)
            {
                item.DbIdx = 0;
                return;
            }
        }
    }

    private int CalculeateRate(CharData data)
    {
        return 0;
    }

    // 탐험 시작.
    private void OnClickEnter()
    {
        // The button is disabled so repeated taps cannot send twice; every early return, and the
        // failure reply, turns it back on.
        m_btnEnter.GetComponent<BoxCollider>().enabled = false;

        int curCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Story).curCount;
        int useCount = m_curAdvData.EnergyUse;

        // 스테미너 부족.
        if (curCount < useCount)
        {
            // If stamina is short, this window is closed and the lack-of-goods popup for story
            // stamina opens in its place.
            LobbyUIManager.Instance.CloseWindow();
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Stamina_Story;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            return;
        }

        if(m_curSlotCount < m_curAdvData.PartyMin)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5598"), null, "CloseWindow");
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            return;
        }

        // 시작 패킷.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.ADVENTURE_START;

        req.adventure_start                  = new noblesse.Packet.AdventureStart.Req();
        req.adventure_start.adventure_difficulty = m_curDifficulty;
        req.adventure_start.adventure_index  = m_curConditionData.tableIndex;

        // Only filled, enabled slots are sent, in slot order.
        for ( int i = 0; i < m_lPartySlots.Count; ++i )
        {
            SlotData slotData = m_lPartySlots[i];
            if (slotData.GetCharData() != null && slotData.GetEnableState())
            {
                req.adventure_start.character_list.Add(slotData.GetDBIndex());
            }
        }

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveAdventureStart);
    }

    /// <summary>
    /// On success, each sent character is marked as on adventure, EnergyUse is deducted from local
    /// stamina, and a push is scheduled after Time hours, for example 1.5 hours gives 5400 seconds.
    /// Known failures re-enable the button and show a matching message; any other result shows the
    /// raw protocol and result.
    /// </summary>
    private void OnReciveAdventureStart(noblesse.Ack res)
    {
        // 성공시.
        if(res.result == noblesse.Result.tag.SUCCESS)
        {
            for(int i = 0; i < m_lPartySlots.Count; i++)
            {
                SlotData slotData = m_lPartySlots[i];

                if (slotData.GetCharData() != null && slotData.GetEnableState())
                {
                    Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(slotData.GetDBIndex()).goingAventure = true;
                }
            }

            // 로컬 스테미너 업데이트.
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData( ITEM_TYPE.Stamina_Story, -m_curAdvData.EnergyUse );

            // 로컬 푸시 메세지 설정.
            LocalPushShooter.Shoot(m_curConditionData.tableIndex, LanguageManager.GetText("UiText_5706"), (int)(m_curAdvData.Time * 3600));

            // 창 닫기.
            LobbyUIManager.Instance.CloseWindow();
        }
        else 
        {
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            if (res.result == noblesse.Result.tag.CHARACTER_ALREADY_ADVENTURE)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5562"), null, "CloseWindow");
            }
            else if (res.result == noblesse.Result.tag.INVALID_ADVENTURE)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5710"), null, "CloseWindow");
            }
            else if (res.result == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MAX)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5708"), null, "CloseWindow");
            }
            else if (res.result == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5709"), null, "CloseWindow");
            }
            else if (res.result == noblesse.Result.tag.ENERGY_LACK)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5704"), null, "CloseWindow");
            }
            else
            {
                NativeManager.sharedInstance().ShowPopup("ERROR", res.protocol + " : Server Error - " + res.result);
            }   
        }
    }
}
