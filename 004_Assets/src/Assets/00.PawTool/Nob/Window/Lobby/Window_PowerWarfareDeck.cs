/*
 * Builds and runs the deck-editing window for a power warfare zone. UiInit creates the character
 * scroll list, the deck slot objects and the buff icons once. Draw fills the list, loads the
 * zone's buff table and restores the deck saved in player prefs. Picking a list character or
 * pressing the leader button arms a mode and shows the dark overlay; the next deck-slot click then
 * places, promotes or removes a character in the DECK_POWERWARFARE deck held by PlayerData. After
 * changes the team stat totals and buff highlights are recomputed from that deck, and Close writes
 * the deck back to player prefs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NobDefine;

public class WindowPowerWarfareDeck : WindowBase
{
    #region UI
    Transform m_transform;

    /// <summary>
    /// Created from a prefab in UiInit only when it is not already set, so later UiInit calls reuse
    /// the same list.
    /// </summary>
    SetCharScrollView m_charScrollView;

    UILabel m_lbTeamAttack;
    UILabel m_lbTeamDefense;
    UILabel m_lbTeamVital;

    UILabel m_lbLeaderEffect;	//172 : 리더 효과

    /// <summary>
    /// One SlotData per deck position; index i shows DECK_POS i + 1, the mapping that SetSavedDeck
    /// and the removal loop in OnClickDeckSlot rely on.
    /// </summary>
    List<SlotData> TeamSlotList;

    /// <summary>
    /// Parallel lists indexed by buff entry, each filled with MAX_BUFF_CHAR_COUNT items from the
    /// "CharacterBuff" children in UiInit.
    /// </summary>
    List<UISprite> m_spBuffCharacter;
    List<UILabel> m_lbIncreaseStat;

    NoblessButton m_btnLeaderChange;
    #endregion

    /// <summary>
    /// Mode flags for the next deck-slot click; leader change is checked before register, and
    /// OnCloseDark clears both.
    /// </summary>
    bool isLeaderChange;
    bool isDeckRegister;
    /// <summary>
    /// Overlay button shown while a mode is armed; clicking it cancels the mode through
    /// OnCloseDark.
    /// </summary>
    NoblessButton m_btnDark;
    /// <summary>
    /// Character picked in the scroll list, waiting for a deck slot; cleared when the window is
    /// disabled.
    /// </summary>
    CharData m_selectCharData;

    /// <summary>
    /// Buff table of the currently selected zone, loaded in Draw and read again by UpdateBuffUI.
    /// </summary>
    NobTableData.PowerWarfareBuffTableData buffTableData;

    public override void UiInit()
    {
        base.UiInit();

        m_transform = transform;

        if (null == m_charScrollView)
        {    
            // The scroll list comes from a shared prefab and is parented under this window with
            // zero position and unit scale.
            Transform scroll = (Instantiate(ResourcesLoader.Load("UI/Common/CharInvenScrollUI")) as GameObject).transform;
            scroll.parent = m_transform;
            scroll.localPosition = Vector3.zero;
            scroll.localScale = Vector3.one;
            m_charScrollView = scroll.GetComponent<SetCharScrollView>();
            m_charScrollView.m_FilterNum = 0;
            m_charScrollView.Init(
                4

               , false
            );
            m_charScrollView.SetEmptyMessage(string.Empty);
        }

        m_lbTeamAttack = m_transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTeamDefense = m_transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTeamVital = m_transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();

        m_lbLeaderEffect = m_transform.Find("lb_leaderValue").GetComponent<UILabel>();
        m_lbLeaderEffect.text = string.Empty;

        m_btnLeaderChange = m_transform.Find("btnLeaderChange").GetComponent<NoblessButton>();
        m_btnLeaderChange.setMethod(gameObject, "OnClickLeaderChange", string.Empty, string.Empty);

        TeamSlotList = new List<SlotData>();
        GameObject slotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        // Each slot instance is named 1 to MAX_DECK_COUNT and parented to the matching "Slots/n"
        // node; SetDeckPosition tags it with DECK_POS i + 1 so OnClickDeckSlot can tell which
        // position was clicked.
        for (int i = 0; i < Constant.MAX_DECK_COUNT; i++)
        {
            GameObject charSlot = Instantiate(slotPrefab) as GameObject;
            charSlot.name = (i + 1).ToString();
            charSlot.transform.parent = m_transform.Find("Slots/" + (i + 1)).transform;
            charSlot.transform.localPosition = Vector3.zero;
            charSlot.transform.localScale = Vector3.one;

            charSlot.AddComponent<SetDeckPosition>().m_deckPosition = (DECK_POS)(i + 1);

            SlotData charData = charSlot.GetComponent<SlotData>();
            // Deck-slot clicks are routed by method name to OnClickDeckSlot on this window.
            charData.Init(true, gameObject, "OnClickDeckSlot");
            TeamSlotList.Add(charData);
        }

        m_spBuffCharacter = new List<UISprite>();
        m_lbIncreaseStat = new List<UILabel>();
        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            // Child paths are numbered from 1, so i = 0 gives "CharacterBuff/BuffSlot1/sp_Icon"
            // and "CharacterBuff/lb_buffValue1".
            string spBuffPath = string.Concat(new string[]{ "CharacterBuff/BuffSlot", (i + 1).ToString(), "/sp_Icon" });
            string lbBuffPath = string.Concat(new string[] { "CharacterBuff/lb_buffValue", (i + 1).ToString() });

            m_spBuffCharacter.Add(m_transform.Find(spBuffPath).GetComponent<UISprite>());
            m_lbIncreaseStat.Add(m_transform.Find(lbBuffPath).GetComponent<UILabel>());
        }

        m_btnDark = m_transform.Find("btnDark").GetComponent<NoblessButton>();
        m_btnDark.setMethod(gameObject, "OnCloseDark", string.Empty, string.Empty);
    }

    protected override void Draw()
    {
        base.Draw();

        // List slots report clicks to OnClickCharSlot and presses to OnPressCharSlot.
        m_charScrollView.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);

        // Each redraw starts with no armed mode.
        isDeckRegister = false;
        isLeaderChange = false;

        // The buff table depends on the zone currently selected in the power warfare data, so it
        // is reloaded on every draw.
        buffTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareBuffData(Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);

        // Every buff entry starts grey; UpdateBuffUI later turns the ones matched by deck members
        // white and green. The table's lists must hold at least MAX_BUFF_CHAR_COUNT entries for
        // this loop.
        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            m_spBuffCharacter[i].color = Color.gray;
            m_lbIncreaseStat[i].color = Color.gray;

            m_spBuffCharacter[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(buffTableData.buffCharGroupIndexs[i]).basePath;

            string statName = Util.GetStatTitleName(Util.GetStatTypeByCondition(buffTableData.buffCharStatTypes[i]));
            // The stat value is multiplied by 100 before formatting, so a stored 0.05 is passed as
            // 5.
            m_lbIncreaseStat[i].text = string.Format(LanguageManager.GetText("AreaWarTxt_65"), statName, buffTableData.buffCharStatValues[i] * 100f);
        }

        // Restoring runs last because it calls UpdateBuffUI and UpdateStatus, which need
        // buffTableData and the labels set above.
        SetSavedDeck();
    }

    public override void Close()
    {
        // The deck is saved before the base close, so the current layout is what SetSavedDeck
        // restores next time.
        SaveDeckAtLocal();
        base.Close();
    }
    /// <summary>
    /// Writes the deck as character indexes, each followed by "/", with the leader index as the
    /// final field; entries 12, 0 and 7 with leader 12 would give "12/0/7/12". SetSavedDeck reads
    /// the fields back by position.
    /// </summary>
    void SaveDeckAtLocal()
    {
        DeckInfo targetDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE);
        int leaderCharData = targetDeck.DeckLeader;
        string saveData = string.Empty;
        foreach (var charData in targetDeck.CharacterList)
        {
            saveData = Util.CombineString(new string[] { saveData, charData.Value.ToString(), "/" });
        }

        saveData = Util.CombineString(new string[] { saveData, leaderCharData.ToString() });

        BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefixPowerWarfareDeck, saveData);
        
    }

    void SetSavedDeck()
    {
        // With no stored key the default gives nine zero fields, eight slots plus the leader, so a
        // first visit loads an empty deck.
        string savedData = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixPowerWarfareDeck, "0/0/0/0/0/0/0/0/0");
        // 데이터가 없을 경우
        if(string.IsNullOrEmpty(savedData))
        {
            return;
        }
        else
        {
            //0/0/0/0/0/0/0/0/0 = 9자리
            string[] distributionDeck = savedData.Split('/');
            // Field 8 is the leader; fields 0 to MAX_DECK_COUNT - 1 are the slots in DECK_POS
            // order.
            int leaderCharData = Convert.ToInt32(distributionDeck[8]);

            // All list check marks are cleared first so only the restored deck members end up
            // marked.
            m_charScrollView.CharacterSlotCheckOFF();
            for (int i = 0; i < Constant.MAX_DECK_COUNT; i++)
            {
                int selectChar = Convert.ToInt32(distributionDeck[i]);
                CharData targetChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(selectChar);
                DECK_POS pos = (DECK_POS)(i + 1);

                // An index with no matching character clears both the UI slot and that deck
                // position.
                if(targetChar==null)
                {
                    TeamSlotList[i].SetCharData(null);
                    Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_POWERWARFARE, pos);
                }
                else
                {
                    // A slot is the leader when its index equals the saved leader field; if no
                    // slot matches, the leader label keeps its previous text.
                    bool isLeader = selectChar.Equals(leaderCharData);

                    Singleton<WorldData>.Instance.m_playerData.SetDeckData(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1), selectChar, isLeader);
                    m_charScrollView.SetSlotClick(targetChar.dbIndex, true);
                    TeamSlotList[i].SetCharData(targetChar);

                    TeamSlotList[i].GetCharLeaderImage().SetActive(isLeader);
                    if (isLeader)
                    {
                        Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1));
                        // Only characters whose table value is above 3 show their Leader skill
                        // text; others show the "UiText_489" text.
                        if (targetChar.tableData.value > 3) // visa제외한 ssr, sr 일때.
                        {
                            m_lbLeaderEffect.text = targetChar.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                        }
                        else
                        {
                            m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                        }
                    }
                }
            }
            UpdateBuffUI();
            UpdateStatus();
        }
    }

    /// <summary>
    /// Sums attack, defense and health over every deck character that resolves and has table data.
    /// Base and added stats are rounded separately before adding, so base 100.4 plus added 20.4
    /// counts as 120, not 121.
    /// </summary>
    void UpdateStatus()
    {
        float attack = 0;
        float defense = 0;
        float hp = 0;
        DeckInfo targetDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE);
        foreach (var cha in targetDeck.CharacterList)
        {
            CharData targetChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(cha.Value);
            if (null == targetChar)
            {
                continue;
            }

            var baseStat = targetChar.GetBaseStat(false);
            var additionStat = targetChar.GetAddStat(baseStat);

            if (null != targetChar.tableData)
            {
                attack += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(additionStat[NobDefine.CHAR_STAT_TYPE.Attack]);
                defense += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(additionStat[NobDefine.CHAR_STAT_TYPE.Defence]);
                hp += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(additionStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
            }
        }
        m_lbTeamAttack.text = Util.NumToCommaStr(attack);
        m_lbTeamDefense.text = Util.NumToCommaStr(defense);
        m_lbTeamVital.text = Util.NumToCommaStr(hp);
    }

    #region BtnClick
    /// <summary>
    /// Drops the list references when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        TeamSlotList = null;
        m_spBuffCharacter = null;
        m_lbIncreaseStat = null;
    }

    /// <summary>
    /// Clears the pending list selection and the list check marks whenever the window is disabled.
    /// </summary>
    void OnDisable()
    {
        m_selectCharData = null;
        if (null != m_charScrollView)
        {
            m_charScrollView.CharacterSlotCheckOFF();
        }
    }

    /// <summary>
    /// Arms leader-change mode; the next deck-slot click picks the new leader.
    /// </summary>
    void OnClickLeaderChange()
    {
        isLeaderChange = true;
        m_btnDark.gameObject.SetActive(true);
    }

    void OnClickCharSlot(GameObject obj)
    {
        // Arms register mode with the clicked list character; the next deck-slot click places it.
        m_selectCharData = obj.GetComponent<SlotData>().GetCharData();
        isDeckRegister = true;

        m_btnDark.gameObject.SetActive(true);
    }

    void OnPressCharSlot(GameObject obj)
    {
        CharData selectChar = obj.GetComponent<SlotData>().GetCharData();
        // The filter button's collider is turned off while the info popup is shown; it is not
        // turned back on here.
        m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(selectChar);
    }

    public SetCharScrollView GetCharScrollView()
    {
        return m_charScrollView;
    }

    /// <summary>
    /// Handles a deck-slot click by the armed mode: leader change, placing the selected list
    /// character, or, with no mode, removing the slot's character. Buff highlights are refreshed at
    /// the end of every path that does not return early.
    /// </summary>
    void OnClickDeckSlot(GameObject obj)
    {
        SlotData charSlot = obj.GetComponent<SlotData>();
        CharData slotChar = charSlot.GetCharData();
        DECK_POS charPosition = obj.GetComponent<SetDeckPosition>().m_deckPosition;
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        if (isLeaderChange)
        {
            // Choosing an empty slot as leader just cancels the mode.
            if (null == slotChar)
            {
                OnCloseDark();
                return;
            }
            playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, charPosition);
            if (slotChar.tableData.value > 3) // visa제외한 ssr, sr 일때.
            {
                m_lbLeaderEffect.text = slotChar.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
            }
            else
            {
                m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
            }

            // Only one leader marker stays visible: all are hidden, then this slot's is turned on.
            for (int i = 0; i < TeamSlotList.Count; i++)
            {
                TeamSlotList[i].GetCharLeaderImage().SetActive(false);
            }

            charSlot.GetCharLeaderImage().SetActive(true);
            OnCloseDark();
            return;
        }
        else if (isDeckRegister)
        {
            // Groups 690 and 1 are treated as a pair: placing either is refused if the deck
            // already holds a character of either group, while any other group is refused only by
            // a match on itself. E.g. selecting group 690 is blocked when a member has group 1 or
            // 690.
            int groupIndex = m_selectCharData.tableData.groupIndex;
            int cangroup = 0;
            if (groupIndex == 690)
            {
                cangroup = 1;
            }
            else if (groupIndex == 1)
            {
                cangroup = 690;
            }
            else
            {
                cangroup = groupIndex;
            }

            // The check covers every occupied position, including the clicked slot's current
            // occupant, so a character cannot replace one of its own group.
            foreach (var val in playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE).CharacterList)
            {
                if (val.Value != 0)
                {
                    CharData checkSlotChar = playerData.GetCharByDataIndex(val.Value);
                    if (null == checkSlotChar)
                    {
                        continue;
                    }
                    if (checkSlotChar.tableData.groupIndex.Equals(cangroup) || checkSlotChar.tableData.groupIndex.Equals(groupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        OnCloseDark();
                        return;
                    }
                }
            }

            bool isLeader = false;
            if (playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE) != null)
            {
                DeckInfo sddd = playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE);

                // When all eight positions are empty, the character placed becomes leader.
                if (sddd.CharacterList[NobDefine.DECK_POS.FRONT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.LEFT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.RIGHT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.BACK] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.FRONTLEFT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.FRONTRIGHT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.BACKLEFT] == 0 &&
                    sddd.CharacterList[NobDefine.DECK_POS.BACKRIGHT] == 0)
                {
                    isLeader = true;
                }
            }

            // reset
            if (null != slotChar)
            {
                // The replaced occupant loses its list check mark and, if it was the leader,
                // passes leadership to the newcomer.
                m_charScrollView.SetSlotClick(slotChar.dbIndex, false);
                if (playerData.GetLeader(NobDefine.DECK_NUM.DECK_POWERWARFARE) == slotChar.dbIndex)
                {
                    isLeader = true;
                }
            }

            playerData.SetDeckData(DECK_NUM.DECK_POWERWARFARE, charPosition, m_selectCharData.dbIndex, isLeader);
            m_charScrollView.SetSlotClick(m_selectCharData.dbIndex, true);
            charSlot.SetCharData(m_selectCharData);
            
            charSlot.GetCharLeaderImage().SetActive(isLeader);
            if (isLeader)
            {
                playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, charPosition);
                // Here the fallback text is chosen by whether a Leader skill exists, not by the
                // table value used on the other leader paths.
                m_lbLeaderEffect.text = m_selectCharData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader) ? m_selectCharData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc() : LanguageManager.GetText("UiText_489");
            }

            OnCloseDark();

            UpdateStatus();
        }
        else if (null != slotChar) // slot item remove
        {
            // The position is emptied first, then the remaining leader is checked.
            playerData.SetDeckEmpty(DECK_NUM.DECK_POWERWARFARE, charPosition);
            int leaderCharDataIndex = playerData.GetLeader(DECK_NUM.DECK_POWERWARFARE);

            #region 리더 체크

            // A leader index of 0 means the deck has no leader after the removal.
            if (leaderCharDataIndex == 0) //리더가 없어, 리더 0
            {
                m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                m_charScrollView.SetSlotClick(slotChar.dbIndex, false);
                charSlot.Reset();

            }
            else
            {
                // Otherwise finds the deck position that holds the leader and the UI slot showing
                // that character, then re-applies the leader to that position and restores its
                // marker and label.
                for (int i = 0; i < Constant.MAX_DECK_COUNT; i++)
                {
                    int slotCharDataIndex = playerData.GetDeckCharacter(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1));
                    if (leaderCharDataIndex == slotCharDataIndex) //리더를 옮긴다.
                    {
                        for (int j = 0; j < TeamSlotList.Count; j++)
                        {
                            if (TeamSlotList[j].GetCharData() != null && TeamSlotList[j].GetCharData().dbIndex == leaderCharDataIndex)
                            {
                                playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1));
                                TeamSlotList[j].GetCharLeaderImage().SetActive(true);
                                m_lbLeaderEffect.text = TeamSlotList[j].GetCharData().tableData.value > 3 ? TeamSlotList[j].GetCharData().skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc()
                                                                                                                 : LanguageManager.GetText("UiText_489");
                            }
                        }
                    }
                }

                // An emptied deck shows the fallback leader text.
                if (playerData.GetDeckEmpty(DECK_NUM.DECK_POWERWARFARE)) //리더가 없어, 리더 0
                {
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                }

                m_charScrollView.SetSlotClick(slotChar.dbIndex, false);
                charSlot.Reset();
            }
            #endregion

            UpdateStatus();
        }
        UpdateBuffUI();
    }

    /// <summary>
    /// Cancels both modes and hides the overlay; each mode path in OnClickDeckSlot ends here.
    /// </summary>
    void OnCloseDark()
    {
        isDeckRegister = false;
        isLeaderChange = false;
        m_btnDark.gameObject.SetActive(false);
    }
    #endregion
    /// <summary>
    /// Greys every buff entry, then lights entry i for each deck character whose group equals the
    /// table's group at i. The loop runs over the table list's count, so that list must be no
    /// longer than the UI lists.
    /// </summary>
    void UpdateBuffUI()
    {
        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            m_spBuffCharacter[i].color = Color.gray;
            m_lbIncreaseStat[i].color = Color.gray;
        }

        DeckInfo myDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE);
        foreach (var cha in myDeck.CharacterList)
        {
            CharData targetChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(cha.Value);
            if (null == targetChar)
            {
                continue;
            }

            for (int i = 0; i < buffTableData.buffCharGroupIndexs.Count; i++)
            {
                if (targetChar.tableData.groupIndex == buffTableData.buffCharGroupIndexs[i])
                {
                    m_spBuffCharacter[i].color = Color.white;
                    m_lbIncreaseStat[i].color = Color.green;
                }
            }
        }
    }
}
