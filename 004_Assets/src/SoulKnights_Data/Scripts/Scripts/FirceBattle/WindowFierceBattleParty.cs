/*
 * Runs the fierce-battle defence party window: three party decks, a reserve deck and a ban deck,
 * with one shared character scroll list. That list shows either the player's owned characters or
 * one entry per table character group. Clicking a scroll slot stores that character and enters
 * REGISTER; the next click on a deck slot sends an add request, and in NONE a click on a filled
 * slot sends a delete. Each request goes through NetworkManager, and its ack callback writes the
 * result into the player data, then redraws the deck slots and the scroll check marks. UiInit must
 * run before Draw, because it caches the transform, builds the party list and wires the reserve
 * and ban decks that every later handler uses.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;

/// <summary>
/// UiInit and Draw override WindowBase and are where this window is built and refreshed; every
/// other handler assumes both have run.
/// </summary>
public class WindowFierceBattleParty : WindowBase
{
    /// <summary>
    /// Chooses which list the shared scroll view shows, and also keys the deck panel whose depth is
    /// raised.
    /// </summary>
    enum CHAR_SCROLL_TYPE
    {
        None = 0,
        MainScroll = 1,
        BanScorll = 2,
    }

    /// <summary>
    /// None until a register button is clicked. ResetData puts it back to None, so the
    /// OnClickRegist_MainDeck call in the next Draw is not stopped by its early return.
    /// </summary>
    CHAR_SCROLL_TYPE m_Char_Scroll_Type = CHAR_SCROLL_TYPE.None;

    NoblessButton m_btnRegistMainCharScroll = null;
    NoblessButton m_btnRegistBanCharScroll = null;

    /// <summary>
    /// Maps each position to a character db index for the reserve deck, with 0 marking an empty
    /// slot. This is the same dictionary object the player's fierce battle data holds, so the ack
    /// handlers that write here update that data directly.
    /// </summary>
    public Dictionary<NobDefine.DECK_POS, int> m_ReserveChars = null;
    private FierceReserveDeck m_FierceReserveDeck = null;

    /// <summary>
    /// Maps each position to a character group index for the ban deck, with 0 marking an empty
    /// slot. It is shared with the player's fierce battle data in the same way as m_ReserveChars.
    /// </summary>
    public Dictionary<NobDefine.DECK_POS,int> m_BanChars = null;
    List<CharData> m_BanCharScroll = null;
    private FierceBanDeck m_FierceBanDeck = null;


    /// <summary>
    /// Holds the deck panels keyed by scroll type and is filled in InitRenewal;
    /// SetRegistDarkPanelDepth walks it to raise the active panel.
    /// </summary>
    Dictionary<CHAR_SCROLL_TYPE, UIPanel> listDeckPanel = null;

    Transform m_transform = null;
    NoblessButton m_btnRegisterDark = null;
    NoblessButton m_btnLeaderChange = null;
    /// <summary>
    /// In NONE, a deck slot click removes its character. In REGISTER, a scroll character is picked
    /// and the next deck slot click adds it. In LEADERCHANGE, the next deck slot click makes that
    /// character the leader.
    /// </summary>
    PARTY_STATE m_curState = PARTY_STATE.NONE;
    /// <summary>
    /// Set by OnClickCharSlot and read by the REGISTER branches; cleared whenever the scroll type
    /// changes or a pending action is cancelled.
    /// </summary>
    CharData m_selectedCharData = null;
    SetCharScrollView m_charScrollView = null;
    /// <summary>
    /// Keyed 0 to 2 by on-screen order, which is the same offset from DECK_FIERCEBATTLE_1 that the
    /// swap handlers use.
    /// </summary>
    Dictionary<int, FierceBattleParty> m_partyList = null;

    /// <summary>
    /// The deck panel that matches the current scroll type gets highDarkDepth and the other panel
    /// gets lowDarkDepth.
    /// </summary>
    readonly int lowDarkDepth = 12;
    readonly int highDarkDepth = 14;

    /// <summary>
    /// Wires the reserve and ban deck components and their register buttons, then builds
    /// listDeckPanel. It is called from UiInit after m_transform is set, and every Find path below
    /// must exist as a child object.
    /// </summary>
    public void InitRenewal()
    {
        //전투 등록 물품 그룹 세팅
        m_FierceReserveDeck = m_transform.Find("DeckInfo/deckPanel/ReserveDeck").GetComponent<FierceReserveDeck>();
        m_FierceReserveDeck.Init(this);
        m_ReserveChars = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck;

        // 전투 본 물품 그룹 세팅
        m_BanCharScroll = new List<CharData>();
        m_FierceBanDeck = m_transform.Find("DeckInfo/BanDeckPanel/BanDeck").GetComponent<FierceBanDeck>();
        m_FierceBanDeck.Init(this);
        m_BanChars = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceBanDeck;


        // 버튼 이벤트 등록
        m_btnRegistMainCharScroll = m_transform.Find("DeckInfo/deckPanel/ReserveDeck/Button_Resist_MainDeck").GetComponent<NoblessButton>();
        m_btnRegistMainCharScroll.setMethod(this.gameObject, "OnClickRegist_MainDeck", string.Empty, string.Empty);

        m_btnRegistBanCharScroll = m_transform.Find("DeckInfo/BanDeckPanel/Button_Resist_BanDeck").GetComponent<NoblessButton>();
        m_btnRegistBanCharScroll.setMethod(this.gameObject, "OnClickRegist_BanDeck", string.Empty, string.Empty);


        //초기화 
        m_Char_Scroll_Type = CHAR_SCROLL_TYPE.None;
        listDeckPanel = new Dictionary<CHAR_SCROLL_TYPE, UIPanel>();
        listDeckPanel.Add(CHAR_SCROLL_TYPE.MainScroll, m_transform.Find("DeckInfo/deckPanel").GetComponent<UIPanel>());
        listDeckPanel.Add(CHAR_SCROLL_TYPE.BanScorll, m_transform.Find("DeckInfo/BanDeckPanel").GetComponent<UIPanel>());

    }
    /// <summary>
    /// Called on disable, so a reopened window starts with no scroll type and no selected
    /// character.
    /// </summary>
    void ResetData()
    {
        m_Char_Scroll_Type = CHAR_SCROLL_TYPE.None;

        m_selectedCharData = null;
    }

    void OnDisable()
    {
        ResetData();
    }

    /// <summary>
    /// Closes any open message box before hiding the window and asking the lobby manager to close
    /// it.
    /// </summary>
    void OnClickBackPopupButton()
    {
        CommonMsgBox.close();

        this.gameObject.SetActive(false);

        LobbyUIManager.Instance.CloseWindow();
    }

    /// <summary>
    /// Switches the scroll to the player's owned characters. The early return stops a repeat click
    /// from rebuilding the list and dropping the selection; Draw depends on the type having been
    /// reset to None so that this call runs.
    /// </summary>
    void OnClickRegist_MainDeck()
    {
        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.MainScroll)
            return;

        m_selectedCharData = null;
        m_Char_Scroll_Type = CHAR_SCROLL_TYPE.MainScroll;
        SetCharScroll_MainDeck();

        // Runs after m_Char_Scroll_Type is set, because the depths are derived from it.
        SetRegistDarkPanelDepth();

        // Runs after the list is rebuilt so the check marks are applied to the new slots.
        UpdateCheckSlots_Renewal();
    }

    /// <summary>
    /// Follows the same flow as OnClickRegist_MainDeck, but for the ban list, which holds table
    /// characters rather than owned ones.
    /// </summary>
    void OnClickRegist_BanDeck()
    {
        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
            return;

        m_selectedCharData = null;
        m_Char_Scroll_Type = CHAR_SCROLL_TYPE.BanScorll;
        SetCharScroll_BanDeck();

        SetRegistDarkPanelDepth();

        UpdateCheckSlots_Renewal();
    }

    /// <summary>
    /// Example: with BanScorll active, the ban panel gets depth 14 and the main panel 12; with
    /// None, both panels get 12.
    /// </summary>
    void SetRegistDarkPanelDepth()
    {
        foreach (KeyValuePair<CHAR_SCROLL_TYPE, UIPanel> pair in listDeckPanel)
        {
            pair.Value.depth = pair.Key.Equals(m_Char_Scroll_Type) ? highDarkDepth : lowDarkDepth;
        }
    }

    /// <summary>
    /// Builds the scroll list from every owned character, in the enumeration order of the player's
    /// character dictionary, then refreshes the reserve deck slots.
    /// </summary>
    void SetCharScroll_MainDeck()
    {
        List<CharData> listCharData = new List<CharData>();
        Dictionary<int, CharData> charDic = Singleton<WorldData>.Instance.m_playerData.GetCharList();
        Dictionary<int, CharData>.Enumerator iter = charDic.GetEnumerator();
        while (iter.MoveNext())
        {
            listCharData.Add(iter.Current.Value);
        }

        m_charScrollView.UpdateSlotData(listCharData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        // 전투등록물품 
        m_FierceReserveDeck.UpdateSlots();

    }

    /// <summary>
    /// Builds one CharData per table entry. It skips an entry whose group index equals the last
    /// added group, and it also skips group indices 99999 and 690.
    /// </summary>
    void SetCharScroll_BanDeck()
    {
        List<CharData> listCharData = new List<CharData>();

        Dictionary<int, NobTableData.CharTableData> charTable = Singleton<WorldData>.Instance.m_tableLoader.CharDataDic;
        Dictionary<int, NobTableData.CharTableData>.Enumerator iter = charTable.GetEnumerator();

        // 전체 (user_character + table) 다 가져오는데 group_index 값이 같은건 하나만 가져오게 딕셔너리로 저장.
        int nowIndex = 0;
        int preIndex = 0;
        while (iter.MoveNext())
        {
            nowIndex = iter.Current.Value.groupIndex;

            // Only the last added group is remembered, so two entries of one group collapse only
            // when no other group sits between them in enumeration order. Example: groups 5, 5, 7
            // give two entries, while 5, 7, 5 give three.
            if (nowIndex == preIndex)
                continue;
            else
            {
                // A skipped row leaves preIndex unchanged, so the next row is compared with the
                // group added before the skipped one.
                if (!iter.Current.Value.groupIndex.Equals(99999) && nowIndex != 690)
                {
                    CharData cd = new CharData(iter.Current.Key);
                    preIndex = nowIndex;

                    listCharData.Add(cd);
                }
            }
        }

        // Differs from the main-list call only in its eighth argument, which is false here.
        m_charScrollView.UpdateSlotData(listCharData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, false, true);

        // 전투본물품 그룹 세팅

        m_FierceBanDeck.UpdateSlots();
    }

    /// <summary>
    /// Handles a click on a reserve or ban deck slot. The clicked deck must match the scroll
    /// currently shown, otherwise no request is sent; in REGISTER the state still returns to NONE
    /// afterwards.
    /// </summary>
    public void OnClickSlot_Renewal(NobDefine.FIERCE_DEFFENCE_DECK_TYPE deckType, NobDefine.DECK_POS deckPos, SlotData slotData)
    {
        if (m_curState.Equals(PARTY_STATE.NONE))
        {
            CharData cd = slotData.GetCharData();
            if (cd != null)
            {
                // 등록 후 슬롯 클릭하면 해제로 - 슬롯데이터에 해당 캐릭터 groupindex 

                if (deckType == NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK && m_Char_Scroll_Type == CHAR_SCROLL_TYPE.MainScroll)
                { 
                    // Reserve entries are removed by the character's db index.
                    RequestRenewalDeckSetting(deckType, noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckPos, cd.dbIndex);
                }
                else if (deckType == NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK && m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
                {
                    // Ban entries are identified by group index, which is what m_BanChars stores.
                    RequestRenewalDeckSetting(deckType, noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckPos, cd.tableData.groupIndex);

                }
            }
        }
        else if( m_curState.Equals(PARTY_STATE.REGISTER))
        {
            // 등록 - 캐릭터 선택하면 해당 캐릭터 uid
            if (null != slotData)
            {
                // m_selectedCharData is set by OnClickCharSlot, the only place that enters
                // REGISTER.
                if (deckType == NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK && m_Char_Scroll_Type == CHAR_SCROLL_TYPE.MainScroll)
                {
                    // 중복 체크
                    if (IsContainGroupIndex(m_selectedCharData.tableData.groupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_8001");
                    }
                    else
                    {
                        RequestRenewalDeckSetting(deckType, noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckPos, m_selectedCharData.dbIndex);
                    }
                }
                else if (deckType == NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK && m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
                {

                    // 중복 체크
                    if (IsContainGroupIndex(m_selectedCharData.tableData.groupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_8001");
                    }
                    else
                    {
                        RequestRenewalDeckSetting(deckType, noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckPos, m_selectedCharData.tableData.groupIndex);
                    }
                }
            }

            // Leaves REGISTER whatever the outcome, so after a refused drop the player must pick a
            // scroll character again.
            SetPartySettingState(PARTY_STATE.NONE);

        }
       

    }

    /// <summary>
    /// Builds and sends a reserve or ban setting packet; idx is a db index for the reserve deck and
    /// a group index for the ban deck. The packet type is 1 for add and 2 for delete, and any other
    /// TeamSettingType sends nothing.
    /// </summary>
    void RequestRenewalDeckSetting(NobDefine.FIERCE_DEFFENCE_DECK_TYPE deckType, noblesse.Define.TeamSettingType type, NobDefine.DECK_POS posNum, int idx)
    {
        if (deckType.Equals(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK))
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.SPARE_CHAR_SETTING;
            req.spare_char_setting = new noblesse.Packet.SpareCharSetting.Req();
            req.spare_char_setting.mode = noblesse.Define.DungeonMode.CHAOS_MODE;
            req.spare_char_setting.hero_uid = idx;
            // The position is sent as its enum value, and the ack handler casts it back to
            // DECK_POS.
            req.spare_char_setting.source_slot = (int)posNum;


            if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL))
            {
                req.spare_char_setting.type = 2;
                Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
                Singleton<NetworkManager>.Instance.Send(req, OnRenewalReserveDeckDel);
            }
            else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD))
            {
                req.spare_char_setting.type = 1;
                Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
                Singleton<NetworkManager>.Instance.Send(req, OnRenewalReserveDeckAdd);
            }
        }
        else if (deckType.Equals(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK))
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.DENIED_CHAR_SETTING;
            req.denied_char_setting = new noblesse.Packet.DeniedCharSetting.Req();
            req.denied_char_setting.mode = noblesse.Define.DungeonMode.CHAOS_MODE;
            // The ban request carries both a hero index looked up from the group's table data and
            // the group index itself.
            req.denied_char_setting.hero_idx = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(idx).tableIndex;
            req.denied_char_setting.group_idx = idx;
            req.denied_char_setting.source_slot = (int)posNum;

            if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL))
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
                req.denied_char_setting.type = 2;
                Singleton<NetworkManager>.Instance.Send(req, OnRenewalBanDeckDel);
            }
            else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD))
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
                req.denied_char_setting.type = 1;
                Singleton<NetworkManager>.Instance.Send(req, OnRenewalBanDeckAdd);
            }
        }
    }

    /// <summary>
    /// On success, sets the ack's slot to 0 in m_ReserveChars, then redraws the scroll check marks
    /// and the reserve deck. Only positions that are already keys get written; an unknown slot
    /// changes nothing but still triggers the redraws. Failures are passed to the network manager's
    /// error handler.
    /// </summary>
    public void OnRenewalReserveDeckDel(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            int modifyedIndex = res.spare_char_setting.hero_uid;
            NobDefine.DECK_POS modifyedPos = (NobDefine.DECK_POS)res.spare_char_setting.source_slot;

            // uid 값 0으로 만들기
            if (m_ReserveChars.ContainsKey(modifyedPos))
                m_ReserveChars[modifyedPos] = 0;

            // 캐릭터 체크 슬롯 업데이트
            UpdateCheckSlots_Renewal();

            // 업데이트할 덱 뒤짐
            UpdateRenewalDeckSlots(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Stores the hero uid taken from the ack, not from the request, at the ack's slot, and only
    /// for a position that already exists as a key.
    /// </summary>
    public void OnRenewalReserveDeckAdd(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            int modifyedIndex = res.spare_char_setting.hero_uid;
            NobDefine.DECK_POS modifyedPos = (NobDefine.DECK_POS)res.spare_char_setting.source_slot;

            // 등록 업데이트
            if (m_ReserveChars.ContainsKey(modifyedPos))
                m_ReserveChars[modifyedPos] = modifyedIndex;


            // 캐릭터 체크 슬롯 업데이트
            UpdateCheckSlots_Renewal();

            // 업데이트할 덱 뒤짐
            UpdateRenewalDeckSlots(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Works the same way as the reserve delete, but against m_BanChars.
    /// </summary>
    public void OnRenewalBanDeckDel(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            int extractedGroupIdx = res.denied_char_setting.group_idx;
            NobDefine.DECK_POS modifyedPos = (NobDefine.DECK_POS)res.denied_char_setting.source_slot;
            
            // 0 으로 업데이트
            if (m_BanChars.ContainsKey(modifyedPos))
                m_BanChars[modifyedPos] = 0;

            // 캐릭터 체크 슬롯 업데이트
            UpdateCheckSlots_Renewal();

            // 업데이트할 덱 뒤짐
            UpdateRenewalDeckSlots(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK);
            
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Stores the ack's group index at its slot, which keeps m_BanChars holding group indices.
    /// </summary>
    public void OnRenewalBanDeckAdd(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            int extractedGroupIdx = res.denied_char_setting.group_idx;
            NobDefine.DECK_POS modifyedPos = (NobDefine.DECK_POS)res.denied_char_setting.source_slot;

            // 등록 업데이트
            if (m_BanChars.ContainsKey(modifyedPos))
                m_BanChars[modifyedPos] = extractedGroupIdx;


            // 캐릭터 체크 슬롯 업데이트
            UpdateCheckSlots_Renewal();

            // 업데이트할 덱 뒤짐
            UpdateRenewalDeckSlots(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Ignores any deck type other than these two, which lets Draw pass in every enum value.
    /// </summary>
    private void UpdateRenewalDeckSlots(NobDefine.FIERCE_DEFFENCE_DECK_TYPE deckType)
    {
        if (deckType.Equals(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK))
            m_FierceReserveDeck.UpdateSlots();
        else if (deckType.Equals(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK))
            m_FierceBanDeck.UpdateSlots();
    }

    /// <summary>
    /// For the main list, marks every character in the three fierce decks and the reserve deck. For
    /// the ban list, marks by group id every ban slot value, empty ones included.
    /// </summary>
    public void UpdateCheckSlots_Renewal()
    {
        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.MainScroll)
        {
            UpdateCheckSlots();
        }
        else if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
        {
            // list 에 없으니 취소 표시 이미지를 출력할 수 없음...
            m_charScrollView.CharacterSlotCheckOFF();
           
            // 체크 돌림
            foreach (KeyValuePair<NobDefine.DECK_POS, int> pair in m_BanChars)
            {
                m_charScrollView.SetSlotClickByGroupID(pair.Value, true);
            }
        }
    }

    /// <summary>
    /// Order matters: m_transform must be cached before the Find calls and InitRenewal, and
    /// m_btnRegisterDark must be found before Draw calls UpdateState.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        m_transform = this.transform;

        m_partyList = new Dictionary<int, FierceBattleParty>();

        FierceBattleParty alchemy = null;

        // Children Deck1 to Deck3 map to keys 0 to 2, and each party is given its index and this
        // window.
        for (int i = 0; i < 3; i++)
        {
            alchemy = m_transform.Find("DeckInfo/deckPanel/Deck" + (i + 1)).GetComponent<FierceBattleParty>();
            alchemy.Init(i, this);
            m_partyList.Add(i, alchemy);
        }

        InitRenewal();

        m_btnRegisterDark = m_transform.Find("DeckInfo/RegisterDarkPanel/RegisterDark").GetComponent<NoblessButton>();

    }


    /// <summary>
    /// Creates slotCnt slots from the common slot prefab under trans, each placed on the child
    /// named default_ plus its index, so trans needs children default_0 up to default_(slotCnt-1).
    /// Scale is the placeholder's scale minus 0.1 on x and y: a placeholder at (1,1,1) gives
    /// (0.9,0.9,1).
    /// </summary>
    public void CreateSlsot(out List<SlotData> slotList, Transform trans, int slotCnt, string eventFuncName)
    {
        slotList = new List<SlotData>();

        Object obj = ResourcesLoader.Load("UI/Common/Slot");

        for (int i = 0; i < slotCnt; ++i)
        {
            Transform tr = trans.Find("default_" + i);

            GameObject go = Object.Instantiate(obj) as GameObject;
            go.transform.parent = trans;
            go.transform.localPosition = tr.localPosition;
            go.transform.localScale = tr.localScale - new Vector3(0.1f, 0.1f, 0f);

            SlotData slotData = go.GetComponent<SlotData>();
            slotData.Init(true, trans.gameObject, eventFuncName, false);

            slotList.Add(slotData);
        }
    }

    /// <summary>
    /// Refreshes all parties, creates the scroll view on the first draw only, refreshes the reserve
    /// and ban decks, switches to the main list, then syncs the dark button with the current state.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        #region UpdatePartySlots
        Dictionary<int, FierceBattleParty>.Enumerator iter_partylist = m_partyList.GetEnumerator();
        while (iter_partylist.MoveNext())
        {
            iter_partylist.Current.Value.UpdateSlots();
        }

        #endregion

        #region Set Char Scroll Event
        // The scroll view is created once and reused by later draws.
        if (null == m_charScrollView)
        {
            Object scrollObj = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");

            GameObject go = Object.Instantiate(scrollObj) as GameObject;

            go.transform.parent = m_transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            m_charScrollView = go.GetComponent<SetCharScrollView>();

            m_charScrollView.m_FilterNum = 0;
            m_charScrollView.Init(4, false);
            m_charScrollView.SetEmptyMessage(string.Empty);
        }

        #endregion

        #region Renewal

        foreach (NobDefine.FIERCE_DEFFENCE_DECK_TYPE renewalDeckType in System.Enum.GetValues(typeof(NobDefine.FIERCE_DEFFENCE_DECK_TYPE)))
            UpdateRenewalDeckSlots(renewalDeckType);

        #endregion

        // Does its work only when the scroll type is not already MainScroll, which after the
        // OnDisable reset is always the case.
        OnClickRegist_MainDeck();

        UpdateState();
    }

    /// <summary>
    /// Marks in the main scroll every character placed in the three fierce decks or the reserve
    /// deck, after clearing the old marks.
    /// </summary>
    public void UpdateCheckSlots()
    {
        m_charScrollView.CharacterSlotCheckOFF();

        // Walks three decks of MY_DECK_COUNT slots with one index: i / MY_DECK_COUNT gives the
        // deck offset from DECK_FIERCEBATTLE_1, and i % MY_DECK_COUNT + 1 gives the position,
        // which starts at 1. Example: i = MY_DECK_COUNT + 1 gives the second fierce deck, position
        // 2.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT * 3; i++)
        {
            NobDefine.DECK_NUM num = (NobDefine.DECK_NUM)(i / NobDefine.Constant.MY_DECK_COUNT + (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
            NobDefine.DECK_POS pos = (NobDefine.DECK_POS)(i % NobDefine.Constant.MY_DECK_COUNT + 1);

            int characterIndex = Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(num, pos);
            m_charScrollView.SetSlotClick(characterIndex, true);
        }
        // Reserve values are db indices, the same kind of key that SetSlotClick receives for deck
        // characters above.
        Dictionary<NobDefine.DECK_POS, int>.Enumerator iter_recd = m_ReserveChars.GetEnumerator();
        while (iter_recd.MoveNext())
        {
            int dbIndex = iter_recd.Current.Value; 

            m_charScrollView.SetSlotClick(dbIndex, true);
        }
    }

    /// <summary>
    /// Any scroll slot click selects its character and enters REGISTER; the placement itself
    /// happens on the next deck slot click.
    /// </summary>
    void OnClickCharSlot(GameObject obj)
    {
        m_selectedCharData = obj.GetComponent<SlotData>().GetCharData();
        SetPartySettingState(PARTY_STATE.REGISTER);

        return;
    }

    /// <summary>
    /// Shows the character info popup only when no placement is pending, and disables the filter
    /// button's collider before it opens.
    /// </summary>
    void OnPressCharSlot(GameObject obj)
    {

        if (m_curState.Equals(PARTY_STATE.NONE))
        {
            CharData cd = obj.GetComponent<SlotData>().GetCharData();
            m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;

            CommonMsgBox.instance.ShowCharInfoPopup(cd);
        }
        return;
    }

    /// <summary>
    /// Handles a click on a slot of one of the three fierce parties; it does nothing while the ban
    /// list is shown.
    /// </summary>
    public void OnClickSlot(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS deckPos, SlotData slotData)
    {
        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
            return;

        if (m_curState.Equals(PARTY_STATE.NONE))
        {
            CharData cd = slotData.GetCharData();
            if (cd != null)
            {
                int count = 0;

                DeckInfo info = Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum);
                Dictionary<NobDefine.DECK_POS, int>.Enumerator iter_charlist = info.CharacterList.GetEnumerator();
                while (iter_charlist.MoveNext())
                {
                    if (iter_charlist.Current.Value.Equals(0))
                        continue;

                    count++;
                }

                // Removes the clicked slot's character by its db index.
                RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckNum, deckPos, cd.dbIndex);
            }
        }
        else if (m_curState.Equals(PARTY_STATE.REGISTER))
        {
            if (null != slotData)
            {
                // 그룹 인덱스로 검사
                if (  IsContainGroupIndex(m_selectedCharData.tableData.groupIndex))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_8001");
                }
                else
                {
                    RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckNum, deckPos, m_selectedCharData.dbIndex);
                }
            }

            SetPartySettingState(PARTY_STATE.NONE);

        }
        else if (m_curState.Equals(PARTY_STATE.LEADERCHANGE))
        {
            // An empty slot cannot become leader, and the state still returns to NONE.
            CharData cd = slotData.GetCharData();
            if (cd != null)
            {
                RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, deckNum, deckPos, cd.dbIndex);
            }

            SetPartySettingState(PARTY_STATE.NONE);
        }
    }

    /// <summary>
    /// Clicking the dark overlay cancels a pending register or leader change.
    /// </summary>
    void OnClickDark()
    {
        m_selectedCharData = null;

        SetPartySettingState(PARTY_STATE.NONE);
    }

    /// <summary>
    /// OnClickSlot ignores party slots while the ban list is shown, so the main list is brought
    /// back before leader change starts.
    /// </summary>
    void OnClickLeaderChange()
    {

        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
        {
            m_Char_Scroll_Type = CHAR_SCROLL_TYPE.MainScroll;
            SetCharScroll_MainDeck(); // 툭정 덱 설정까지
            UpdateCheckSlots_Renewal();
        }

        SetRegistDarkPanelDepth();
        SetPartySettingState(PARTY_STATE.LEADERCHANGE);
    }

    ///////////////// party setting

    enum PARTY_STATE
    {
        NONE,
        REGISTER,
        LEADERCHANGE
    };

    /// <summary>
    /// Every state change goes through here so the dark overlay stays in sync.
    /// </summary>
    void SetPartySettingState(PARTY_STATE state)
    {
        m_curState = state;

        UpdateState();
    }

    /// <summary>
    /// The dark overlay is shown in REGISTER and LEADERCHANGE and hidden in NONE.
    /// </summary>
    void UpdateState()
    {
        if (m_curState.Equals(PARTY_STATE.NONE))
        {
            m_btnRegisterDark.gameObject.SetActive(false);
        }
        else if (m_curState.Equals(PARTY_STATE.REGISTER))
        {
            m_btnRegisterDark.gameObject.SetActive(true);
        }
        else if (m_curState.Equals(PARTY_STATE.LEADERCHANGE))
        {
            m_btnRegisterDark.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Gives other components access to the shared scroll view, which stays null until the first
    /// Draw.
    /// </summary>
    public SetCharScrollView GetScrollView()
    {
        return m_charScrollView;
    }

    /// <summary>
    /// Returns true if groupIndex or its paired group is already in any of the three fierce decks,
    /// the reserve deck or the ban deck. Group 690 pairs with 1 and 1 pairs with 690; every other
    /// group pairs with itself. It is always false when no scroll type is set. Example: checking
    /// 690 while a ban slot holds 1 returns true.
    /// </summary>
    bool IsContainGroupIndex(int groupIndex)
    {
        int dual_groupindex = 0;

        if (groupIndex == 690)
            dual_groupindex = 1;
        else if (groupIndex == 1) // 이누카미이면?
            dual_groupindex = 690;
        else
            dual_groupindex = groupIndex;



        if (m_Char_Scroll_Type == CHAR_SCROLL_TYPE.MainScroll || m_Char_Scroll_Type == CHAR_SCROLL_TYPE.BanScorll)
        {
            // 현재 팀에 등록된 것 확인
            #region has_group_index

            PlayerData pd = Singleton<WorldData>.Instance.m_playerData;
            DeckInfo pdd = pd.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
            Dictionary<NobDefine.DECK_POS, int>.Enumerator enumerator_deck = pdd.CharacterList.GetEnumerator();
           
            while (enumerator_deck.MoveNext())
            {
                // Deck values are db indices, resolved to CharData to read the group; empty (0)
                // and unresolved entries are skipped.
                CharData cd = pd.GetCharByDataIndex(enumerator_deck.Current.Value);
                if( !enumerator_deck.Current.Value.Equals(0) 
                    && cd != null)
                     if (cd.tableData.groupIndex == groupIndex
                      || cd.tableData.groupIndex == dual_groupindex)
                    {
                        return true;
                    }
            }

            // 2
            pdd = pd.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2);
            enumerator_deck = pdd.CharacterList.GetEnumerator();

            while (enumerator_deck.MoveNext())
            {
                CharData cd = pd.GetCharByDataIndex(enumerator_deck.Current.Value);
                if (!enumerator_deck.Current.Value.Equals(0) && cd != null )
                   if (cd.tableData.groupIndex == groupIndex
                        || cd.tableData.groupIndex == dual_groupindex)
                    {
                        return true;
                    }
            }

            // 3
            pdd = pd.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3);
            enumerator_deck = pdd.CharacterList.GetEnumerator();

            while (enumerator_deck.MoveNext())
            {
                CharData cd = pd.GetCharByDataIndex(enumerator_deck.Current.Value);

                if (!enumerator_deck.Current.Value.Equals(0) && cd != null)
                    if (cd.tableData.groupIndex == groupIndex
                        || cd.tableData.groupIndex == dual_groupindex)
                    {
                        return true;
                    }
            }
            
           // Reserve values are db indices as well, so they go through the same lookup.
           enumerator_deck = m_ReserveChars.GetEnumerator();
                while (enumerator_deck.MoveNext())
                {
                CharData cd = pd.GetCharByDataIndex(enumerator_deck.Current.Value);

                if (!enumerator_deck.Current.Value.Equals(0) && cd != null)
                        if (cd.tableData.groupIndex == groupIndex
                            || cd.tableData.groupIndex == dual_groupindex)
                        {
                            return true;
                        }
                }

            #endregion

            #region has_index_ban

            // 반 슬롯
            enumerator_deck = m_BanChars.GetEnumerator();

            // Ban values are already group indices, so they are compared directly without a
            // lookup.
            while (enumerator_deck.MoveNext())
            {
                if (enumerator_deck.Current.Value.Equals(0))
                    continue;

                if (enumerator_deck.Current.Value.Equals(groupIndex)
                || enumerator_deck.Current.Value.Equals(dual_groupindex))
                {
                    return true;
                }
            }

            #endregion
        }
       
        return false;
    }

    /// <summary>
    /// Sends a team setting for one party slot, where uid is a db index. Add and delete play their
    /// sounds, leader select plays none, and any other type sends nothing.
    /// </summary>
    public void RequestDeckSetting(noblesse.Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int uid)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.TEAM_SETTING;
        req.team_setting = new noblesse.Packet.TeamSetting.Req();
        req.team_setting.type = type;
        req.team_setting.team_idx = (int)deckNum;
        req.team_setting.target_slot = (int)posNum;
        req.team_setting.hero_uid = uid;

        if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            Singleton<NetworkManager>.Instance.Send(req, OnDeckAdd);
        }
        else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
            Singleton<NetworkManager>.Instance.Send(req, OnDeckDel);
        }
            
        else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT))
        {
            Singleton<NetworkManager>.Instance.Send(req, OnDeckLeader);
        }
    }

    /// <summary>
    /// On success, writes the ack's hero at its deck slot, makes sure the deck still has a valid
    /// leader, then redraws that party and the scroll marks.
    /// </summary>
    public void OnDeckAdd(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            NobDefine.DECK_NUM deck_num = (NobDefine.DECK_NUM)res.team_setting.team_idx;
            NobDefine.DECK_POS target_slot = (NobDefine.DECK_POS)res.team_setting.target_slot;

            Singleton<WorldData>.Instance.m_playerData.SetDeckData(deck_num, target_slot, res.team_setting.hero_uid);

            // May send a leader select request of its own, whose ack redraws the party again.
            CheckDeckLeader(deck_num);
            UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
            UpdateCheckSlots();


        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Sets the slot to 0 in the deck's character list; CheckDeckLeader then sends a leader change
    /// if the player data reports the leader is no longer valid.
    /// </summary>
    void OnDeckDel(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            NobDefine.DECK_NUM deck_num = (NobDefine.DECK_NUM)res.team_setting.team_idx;
            NobDefine.DECK_POS target_slot = (NobDefine.DECK_POS)res.team_setting.target_slot;

            DeckInfo info = Singleton<WorldData>.Instance.m_playerData.GetDeck(deck_num);
            info.CharacterList[target_slot] = 0;

            CheckDeckLeader(deck_num);
            UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
            UpdateCheckSlots();
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Redraws only the party that shows this deck; the scroll marks are left unchanged.
    /// </summary>
    public void OnDeckLeader(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_POS)res.team_setting.target_slot);
            UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Picks the first filled position in the deck's enumeration order as the new leader; an empty
    /// deck sends nothing.
    /// </summary>
    void CheckDeckLeader(NobDefine.DECK_NUM deckNum)
    {
        if (!Singleton<WorldData>.Instance.m_playerData.IsValidDeckLeder(deckNum))
        {
            DeckInfo info = Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum);
            Dictionary<NobDefine.DECK_POS, int>.Enumerator iter_charlist = info.CharacterList.GetEnumerator();
            while (iter_charlist.MoveNext())
            {
                if (iter_charlist.Current.Value > 0)
                {
                    RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, deckNum, iter_charlist.Current.Key, iter_charlist.Current.Value);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Moves a party up one place, wrapping round so that order 0 swaps with 2; other values send
    /// nothing.
    /// </summary>
    public void OnClickUp(int deckOrder)
    {
        if (deckOrder.Equals(0))
            RequestSwapFierceBattleDeck(0, 2); // order : 0 , target order : 2
        else if (deckOrder.Equals(1))
            RequestSwapFierceBattleDeck(1, 0); // order : 1 , target order : 0
        else if (deckOrder.Equals(2))
            RequestSwapFierceBattleDeck(2, 1); // order : 2 , target order : 1
    }

    /// <summary>
    /// Moves a party down one place, wrapping round so that order 2 swaps with 0; other values send
    /// nothing.
    /// </summary>
    public void OnClickDown(int deckOrder)
    {
        if (deckOrder.Equals(0))
            RequestSwapFierceBattleDeck(0, 1); // order : 0 , target order : 1
        else if (deckOrder.Equals(1))
            RequestSwapFierceBattleDeck(1, 2);// order : 1 , target order : 2
        else if (deckOrder.Equals(2))
            RequestSwapFierceBattleDeck(2, 0);
    }

    /// <summary>
    /// Orders are offsets from DECK_FIERCEBATTLE_1. Example: orders 1 and 0 send the second and
    /// first fierce deck numbers.
    /// </summary>
    void RequestSwapFierceBattleDeck(int order1, int order2)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.TEAM_SETTING;
        req.team_setting = new noblesse.Packet.TeamSetting.Req();
        req.team_setting.type = noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE;
        req.team_setting.team_idx = (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 + order1;
        req.team_setting.target_team_idx = (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 + order2;
        Singleton<NetworkManager>.Instance.Send(req, ResponeSwapFierceBattleDeck);
    }

    /// <summary>
    /// Swaps the two decks in player data, then turns the ack's deck numbers back into orders so
    /// that only those two parties are redrawn. The orders must be 0 to 2 to exist as keys in
    /// m_partyList.
    /// </summary>
    void ResponeSwapFierceBattleDeck(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.SwapDeck((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_NUM)res.team_setting.target_team_idx);
            int order1 = res.team_setting.team_idx - (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1;
            int order2 = res.team_setting.target_team_idx - (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1;

            m_partyList[order1].UpdateSlots();
            m_partyList[order2].UpdateSlots();
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Redraws each party whose own deck number equals deckNum, found by searching rather than by
    /// key, because each party reports its deck number itself.
    /// </summary>
    void UpdatePartySlots(NobDefine.DECK_NUM deckNum)
    {
        Dictionary<int, FierceBattleParty>.Enumerator iter_partylist = m_partyList.GetEnumerator();
        while (iter_partylist.MoveNext())
        {
            if (iter_partylist.Current.Value.GetDeckNum().Equals(deckNum))
            {
                iter_partylist.Current.Value.UpdateSlots();
            }
        }
    }
}
