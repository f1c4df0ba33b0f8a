/*
 * Runs the guild raid team-setup screen. It builds four own-character slots and four friend slots,
 * fills them from the character and guild-member lists, and keeps the raid deck in the player's
 * world data in step with those slots. A list click or the leader button sets one of three pending
 * modes and shows a dark overlay. The next team-slot click uses up that mode, and CloseDark ends
 * it. Init must run once before Show; Show clears the deck and reloads a locally saved team, and
 * UpdateStatus re-sums team stats after each change. Starting either loads the practice map
 * directly or asks the server, whose success reply saves the team and loads the raid scene.
 */
using System.Collections.Generic;
using UnityEngine;
using NetWork;

/// <summary>
/// Buttons and slots reach their handlers by method name, through setMethod and SlotData.Init in
/// Init. Those strings must stay in step with the method names below.
/// </summary>
public class GarmunRaidTeamSetting : MonoBehaviour
{
    /// <summary>
    /// Cached in Init and used as the root for every child lookup by path.
    /// </summary>
    Transform m_transform;

    //우측 상단 팀버프 현황
    UILabel m_lbTeamAttack;
    /// <summary>
    /// These labels hold the summed attack, defence and vital of the raid deck. Show sets them to 0
    /// and UpdateStatus rewrites them.
    /// </summary>
    UILabel m_lbTeamDefence;
    UILabel m_lbTeamVital;

    /// <summary>
    /// Shows the leader's Leader skill description, or the UiText_489 text when there is no leader
    /// or the leader has no described skill.
    /// </summary>
    UILabel m_lbLeaderEffect;

    NoblessButton m_btnLeaderChange;
    NoblessButton m_btnRaidPlay;

    //남은횟수
    Transform m_raidRemainCount;

    /// <summary>
    /// Show appends every owned character from the player's character dictionary here.
    /// </summary>
    List<CharData> m_charList = new List<CharData>();

    //slot....
    List<SlotData> RaidCharacterSlot;
    /// <summary>
    /// Index i of RaidCharacterSlot is deck position i+1 (1 to 4), and index i of RaidFriendSlot is
    /// position i+5 (5 to 8). SetSavedDeck and SaveDeckAtLocal rely on this mapping.
    /// </summary>
    List<SlotData> RaidFriendSlot;

    /// <summary>
    /// The depths of these two panels are swapped between 110 and 112, so the slot group that the
    /// pending mode targets draws above the other.
    /// </summary>
    UIPanel m_raidCharacterPanel;
    UIPanel m_raidFriendPanel;
    /// <summary>
    /// Dark overlay shown while a mode is pending. Its button calls CloseDark.
    /// </summary>
    public UIPanel m_raidRegisterPanel;

    /// <summary>
    /// Mode flags. isRegister waits for an own slot, isFriendRegister for a friend slot, and
    /// isLeaderChange for the slot of the new leader. CloseDark clears all three together.
    /// </summary>
    bool isRegister = false;
    bool isFriendRegister = false;
    bool isLeaderChange = false;
    /// <summary>
    /// Character picked from a list, placed by the next matching slot click.
    /// </summary>
    CharData m_raidCharData;

    //레이드 실행시 보내주는 캐릭터리스트
    List<int> raidCharList = new List<int>();
    /// <summary>
    /// Rebuilt on every OnRaidStart and sent in the start request. raidCharList holds own deck
    /// values, raidFriendCharList holds friend group indices, and raidFriendDbIndexList holds the
    /// guild member raid indices for those friends.
    /// </summary>
    List<int> raidFriendCharList = new List<int>();
    List<int> raidFriendDbIndexList = new List<int>();

    /// <summary>
    /// Scene name of the raid map chosen from the page number in the server's reply.
    /// </summary>
    string m_storeSceneName;

    /// <summary>
    /// Instantiates the eight team slots from one prefab, finds labels and buttons by child path,
    /// wires their callbacks, and leaves the screen hidden until Show.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_charList = new List<CharData>();

        raidCharList = new List<int>();
        raidFriendCharList = new List<int>();
        raidFriendDbIndexList = new List<int>();

        RaidCharacterSlot = new List<SlotData>();
        RaidFriendSlot = new List<SlotData>();

        // The slot prefab is loaded once and instantiated for both slot groups.
        UnityEngine.Object slotTemp = ResourcesLoader.Load("UI/Common/Slot");

        //파티 슬롯.
        for (int i = 0; i < 4; i++)
        {
            GameObject RaidSlot = (GameObject)Instantiate(slotTemp);
            LayerManager.ChangeLayers(RaidSlot, "HighUI");
            // Builds the anchor paths "RaidCharacterSlot/1" to "RaidCharacterSlot/4". Each slot is
            // parented at its anchor, centred, and given the anchor's scale.
            string str = Util.CombineString(new string[] { "RaidCharacterSlot/", (i + 1).ToString() });
            RaidSlot.transform.parent = m_transform.Find(str);
            RaidSlot.transform.localPosition = Vector3.zero;
            RaidSlot.transform.localScale = m_transform.Find(str).transform.localScale;
            // Tags the slot with its deck position, e.g. i = 0 gives position 1 and i = 3 gives
            // position 4. OnClickRaidSlot reads this tag to know which position to change.
            RaidSlot.AddComponent<SetDeckPosition>().m_deckPosition = (NobDefine.DECK_POS)(i + 1);

            SlotData _slotData = RaidSlot.GetComponent<SlotData>();
            // A click on this slot calls OnClickRaidSlot on this object with the slot's
            // GameObject.
            _slotData.Init(true, gameObject, "OnClickRaidSlot");
            RaidCharacterSlot.Add(_slotData);
        }

        //우호도 슬롯
        for (int i = 0; i < 4; i++)
        {
            GameObject RaidFriendSlot = (GameObject)Instantiate(slotTemp);
            LayerManager.ChangeLayers(RaidFriendSlot, "HighUI");
            string str = Util.CombineString(new string[] { "RaidFriendSlot/", (i + 1).ToString() });
            RaidFriendSlot.transform.parent = m_transform.Find(str);
            RaidFriendSlot.transform.localPosition = Vector3.zero;
            RaidFriendSlot.transform.localScale = m_transform.Find(str).transform.localScale;
            // Friend slots take positions 5 to 8 (i = 0 gives 5, i = 3 gives 8). OnRaidStart
            // treats any key of 5 or more as a friend position.
            RaidFriendSlot.AddComponent<SetDeckPosition>().m_deckPosition = (NobDefine.DECK_POS)(i + 5);

            SlotData _slotData = RaidFriendSlot.GetComponent<SlotData>();
            _slotData.Init(true, gameObject, "OnClickRaidFriendSlot");
            this.RaidFriendSlot.Add(_slotData);
        }

        //캐릭터 패널
        m_raidCharacterPanel = m_transform.Find("RaidCharacterSlot").GetComponent<UIPanel>();
        m_raidFriendPanel = m_transform.Find("RaidFriendSlot").GetComponent<UIPanel>();

        m_raidRegisterPanel = m_transform.Find("RegisterDark").GetComponent<UIPanel>();

        // The overlay starts hidden, and clicking it ends whatever mode is pending.
        m_raidRegisterPanel.gameObject.SetActive(false);
        m_raidRegisterPanel.GetComponent<NoblessButton>().setMethod(gameObject, "CloseDark");

        m_lbTeamAttack = m_transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTeamDefence = m_transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTeamVital = m_transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();
        m_lbLeaderEffect = m_transform.Find("BG_Leader/Text").GetComponent<UILabel>();

        m_btnLeaderChange = m_transform.Find("Btn_LeaderChange").GetComponent<NoblessButton>();
        m_btnLeaderChange.setMethod(gameObject, "OnClickLeaderChange");

        m_btnRaidPlay = m_transform.Find("Btn_RaidPlay").GetComponent<NoblessButton>();
        m_btnRaidPlay.setMethod(gameObject, "OnRaidStart");

        m_raidRemainCount = m_transform.Find("Btn_RemainCount");

        // The screen stays inactive until Show turns it on.
        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the raid deck, the friend dictionary and all slots for a fresh setup. It then
    /// refreshes the character list, sets the start button and remaining-count labels for practice
    /// or normal mode, activates the screen and restores the saved team.
    /// </summary>
    public void Show()
    {
        //우호도 캐릭터 넣는 리스트 초기화
        Singleton<WorldData>.Instance.m_playerData.m_raidFriendDic.Clear();

        // Empties positions 1 to MAX_DECK_COUNT. No entries from an earlier visit then remain to
        // trip the duplicate checks or add to the stats.
        for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1));
        }

        // Clears every slot's display to match the emptied deck.
        for (int i = 0; i < RaidCharacterSlot.Count; i++)
        {
            RaidCharacterSlot[i].Reset();
        }

        for (int i = 0; i < RaidFriendSlot.Count; i++)
        {
            RaidFriendSlot[i].Reset();
        }

        //캐릭터 리스트 초기화
        Dictionary<int, CharData> _charDic = Singleton<WorldData>.Instance.m_playerData.GetCharList();
        // The dictionary enumerator is stepped by hand, and each value is appended to m_charList.
        Dictionary<int, CharData>.Enumerator charenum = _charDic.GetEnumerator();
        while (charenum.MoveNext())
        {
            m_charList.Add(charenum.Current.Value);
        }

        // Switches the shared list to tab 2 with the first toggle on, then fills it with raid
        // characters.
        GarmunRaidReady.instance.m_charScrollView.SetTopMenu(2);

        //캐릭터 토글 버튼.
        GarmunRaidReady.instance.m_charScrollView.toggle_1.Set(true);
        GarmunRaidReady.instance.m_charScrollView.toggle_2.Set(false);
        GarmunRaidReady.instance.m_charScrollView.GarmunRaidCharacter();

        // Stats start at 0 and the leader text starts empty, until SetSavedDeck or a slot change
        // calls UpdateStatus.
        m_lbTeamAttack.text = "0";
        m_lbTeamDefence.text = "0";
        m_lbTeamVital.text = "0";
        m_lbLeaderEffect.text = string.Empty;

        // Current and maximum raid stamina. In normal mode both go into the UiText_486 format,
        // e.g. 2 and 3 for two of three runs left.
        int curCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).curCount;
        int maxCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).maxCount;

        // 연습모드일경우
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
        {
            // Practice mode uses the UiText_484 button text and hides the remaining count.
            // MoveRaidDungeon returns in practice mode before any stamina check.
            m_btnRaidPlay.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_484");
            m_raidRemainCount.gameObject.SetActive(false);
        }
        else
        {
            m_btnRaidPlay.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_485");
            m_raidRemainCount.transform.Find("Label").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_486"), curCount, maxCount);
            m_raidRemainCount.gameObject.SetActive(true);
        }

        // SetSavedDeck comes after the clearing above because it only adds to the deck and friend
        // dictionary.
        m_transform.gameObject.SetActive(true);

        //캐릭터 덱 저장된거 있는지 확인해서 셋팅
        SetSavedDeck();
    }

    /// <summary>
    /// Clears checkmarks in the shared character list whenever this screen is disabled, including
    /// through Close.
    /// </summary>
    void OnDisable()
    {
        GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();
    }

    /// <summary>
    /// Restores the team saved by SaveDeckAtLocal under the current stamina count. The string holds
    /// nine '/'-separated numbers: four own dbIndex, four friend dbIndex, then the leader dbIndex,
    /// with 0 for an empty slot. For example "12/0/34/0/56/0/0/0/12" puts 12 at position 1 as
    /// leader, 34 at position 3 and friend 56 at position 5.
    /// </summary>
    void SetSavedDeck()
    {
        // 연습모드 에서는 저장된 덱 불러오지 않음
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
            return;

        // Only counts 1 and 2 have a saved team. Any other count, such as 0 or 3, restores
        // nothing.
        int curCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).curCount;

        if (curCount.Equals(1) == false && curCount.Equals(2) == false)
            return;

        // The key is prefixRaidDeck followed by the count, so count 1 and count 2 each keep their
        // own team. A missing or empty value restores nothing.
        string _encodeCharsString = BetterPlayerPrefs.GetString(Util.CombineString(new string[] { PlayerPrefsDefine.prefixRaidDeck, curCount.ToString() }));
        if (string.IsNullOrEmpty(_encodeCharsString))
            return;

        // Group indices banned by guild data. Because 1 and 690 count as the same character, a ban
        // on either one also bans the other.
        List<int> benCharacterList = Singleton<WorldData>.Instance.m_playerData.m_guildData.BenCharacterList;
        if (benCharacterList.Contains(1))
            benCharacterList.Add(690);
        else if (benCharacterList.Contains(690))
            benCharacterList.Add(1);

        string[] _chars = _encodeCharsString.Split('/');
        // Field 8 is the leader. Each own dbIndex is compared with it to decide which slot gets
        // the leader mark.
        int _leaderDbIndex = System.Convert.ToInt32(_chars[8]);

        // All list checkmarks are cleared before the restored characters are marked.
        GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();

        for (int i = 0; i < 4; i++)
        {
            // An own entry is skipped when it is 0, no longer found among the player's characters,
            // or in a banned group.
            int _dbIndex = System.Convert.ToInt32(_chars[i]);

            if (_dbIndex.Equals(0))
                continue;

            CharData _charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_dbIndex);

            if (_charData == null)
                continue;

            if (benCharacterList.Contains(_charData.tableData.groupIndex))
                continue;

            bool _isLeader = _dbIndex.Equals(_leaderDbIndex);
            // The restored character goes into the deck first, then is checked in the list and
            // shown in the slot.
            Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1), _dbIndex, _isLeader);

            GarmunRaidReady.instance.m_charScrollView.SetSlotClick(_charData.dbIndex, true);

            RaidCharacterSlot[i].SetCharData(_charData, false, false, false);
            RaidCharacterSlot[i].GetCharLeaderImage().SetActive(_isLeader);
            if (_isLeader)
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1));

                // A tableData.value above 3 reads the Leader skill from skillDic. Otherwise the
                // UiText_489 text is shown, the same rule OnClickRaidSlot uses for leader changes.
                if (_charData.tableData.value > 3)
                {
                    m_lbLeaderEffect.text = _charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                }
                else
                {
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                }
            }
        }


        // Friend entries i = 4 to 7 map to positions 5 to 8 and to RaidFriendSlot[i-4]. Each is
        // resolved by matching dbIndex against the guild members' raid friend data, so a saved
        // friend no longer offered is dropped.
        for (int i = 4; i < 8; i++)
        {
            int _dbIndex = System.Convert.ToInt32(_chars[i]);

            if (_dbIndex.Equals(0))
                continue;

            CharData _charData = null;

            for (int bi = 0; bi < WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; bi++)
            {
                if (WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[bi].raidFriendData.dbIndex.Equals(_dbIndex) == true)
                {
                    _charData = WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[bi].raidFriendData;
                    break;
                }
            }


            if (_charData == null)
                continue;

            if (benCharacterList.Contains(_charData.tableData.groupIndex))
                continue;

            // Friends always go in as non-leaders and are written to both the deck and the friend
            // dictionary. The duplicate checks, UpdateStatus and OnRaidStart all read the
            // dictionary.
            Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1), _charData.dbIndex, false);
            Singleton<WorldData>.Instance.m_playerData.AddRaidFriendCharacter(_charData.dbIndex, _charData);

            RaidFriendSlot[i - 4].SetCharData(_charData, false, false, false);
        }

        // Stats are recomputed once after all restored entries are placed.
        UpdateStatus();
    }

    /// <summary>
    /// Writes the current slots in the nine-field format SetSavedDeck reads. It runs only after a
    /// successful start and before stamina is lowered, so starting at count 2 saves under the "2"
    /// key.
    /// </summary>
    void SaveDeckAtLocal()
    {
        // 연습모드 에서는 저장 하지 않음
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
            return;

        int curCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).curCount;

        if (curCount.Equals(1) == false && curCount.Equals(2) == false)
            return;

        string _encodeCharsString = string.Empty;
        // Each slot appends its dbIndex and '/', using 0 for an empty slot. Own slots come first,
        // then friend slots, giving fields 0 to 7.
        for (int i = 0; i < RaidCharacterSlot.Count; i++)
        {
            CharData _charData = RaidCharacterSlot[i].GetCharData();
            int _dbIndex = 0;

            if (_charData != null)
            {
                _dbIndex = _charData.dbIndex;
            }

            _encodeCharsString = Util.CombineString(new string[] { _encodeCharsString, _dbIndex.ToString(), "/" });
        }

        for (int i = 0; i < RaidFriendSlot.Count; i++)
        {
            CharData _charData = RaidFriendSlot[i].GetCharData();
            int _dbIndex = 0;

            if (_charData != null)
            {
                _dbIndex = _charData.dbIndex;
            }

            _encodeCharsString = Util.CombineString(new string[] { _encodeCharsString, _dbIndex.ToString(), "/" });
        }

        // The raid deck's DeckLeader is appended last with no separator, becoming field 8.
        int _guidChar = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).DeckLeader;
        _encodeCharsString = Util.CombineString(new string[] { _encodeCharsString, _guidChar.ToString() });
        BetterPlayerPrefs.SetString(Util.CombineString(new string[] { PlayerPrefsDefine.prefixRaidDeck, curCount.ToString() }), _encodeCharsString);
    }


    /// <summary>
    /// Hides the screen; OnDisable then clears the list checkmarks.
    /// </summary>
    public void Close()
    {
        m_transform.gameObject.SetActive(false);
    }

    //레이드 등록 슬롯 클릭
    void OnClickSlot(GameObject obj)
    {
        // A character flagged by GetUseCharAble is refused with a toast, and no mode starts.
        if (obj.GetComponent<SlotData>().GetUseCharAble())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_487"));
            return;
        }

        // Enters register mode. The next own-slot click in OnClickRaidSlot places m_raidCharData.
        isRegister = true;
        m_raidCharData = obj.GetComponent<SlotData>().GetCharData();

        // The top menu moves to layer "UI" while the overlay shows, and CloseDark moves it back to
        // "HighUI".
        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
        // The own-slot panel is raised above the friend panel because register mode targets own
        // slots.
        m_raidFriendPanel.depth = 110;
        m_raidCharacterPanel.depth = 112;
        m_raidRegisterPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the info popup for a pressed slot's character. It first disables the collider of the
    /// list's filter button.
    /// </summary>
    void OnPressCharSlot(GameObject obj)
    {
        CharData _charData = obj.GetComponent<SlotData>().GetCharData();

        GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;

        CommonMsgBox.instance.ShowCharInfoPopup(_charData, null, false);
    }

    //길드원 레이드 슬롯 클릭
    void OnClickGarmunMemberRiadSlot(GameObject obj)
    {
        // Guild member list entries carry this component, and clicks on objects without it are
        // ignored.
        RaidMecrenaryChildRender raidSlot = obj.GetComponent<RaidMecrenaryChildRender>();
        if(raidSlot == null)
        {
            return;
        }

        SlotData slotData = raidSlot.m_slotData;

        if (slotData != null && slotData.GetUseCharAble())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_487"));
            return;
        }

        // The friend is checked in the list as soon as it is picked, before any slot accepts it.
        GarmunRaidReady.instance.m_charScrollView.SetSlotClick(slotData.GetDBIndex(), true);

        // Enters friend-register mode. The next friend-slot click in OnClickRaidFriendSlot places
        // m_raidCharData.
        isFriendRegister = true;
        m_raidCharData = slotData.GetCharData();

        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
        // The friend panel is raised above the own-slot panel for friend registering.
        m_raidFriendPanel.depth = 112;
        m_raidCharacterPanel.depth = 110;
        m_raidRegisterPanel.gameObject.SetActive(true);
    }


    /// <summary>
    /// Enters leader-change mode. The next own-slot click picks the leader, and a friend-slot click
    /// is refused.
    /// </summary>
    void OnClickLeaderChange()
    {
        isLeaderChange = true;

        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
        m_raidFriendPanel.depth = 110;
        m_raidCharacterPanel.depth = 112;
        m_raidRegisterPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Handles a click on an own slot according to the pending mode. Leader change moves the
    /// leader, a pending friend register is cancelled, register places the picked character, and
    /// with no mode a filled slot is emptied.
    /// </summary>
    void OnClickRaidSlot(GameObject obj)
    {
        SlotData _slotData = obj.GetComponent<SlotData>();
        NobDefine.DECK_POS _deckPos = obj.GetComponent<SetDeckPosition>().m_deckPosition;
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        if (isLeaderChange)
        {
            // An empty slot cannot become leader, so this shows a toast and ends the mode.
            if (_slotData.GetCharData() == null)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_488"));

                isLeaderChange = false;
                CloseDark();
                return;
            }

            // Every slot's leader image is cleared before the chosen one is set, so only one
            // shows.
            for (int i = 0; i < RaidCharacterSlot.Count; i++)
            {
                RaidCharacterSlot[i].GetCharLeaderImage().SetActive(false);
            }

            _slotData.GetCharLeaderImage().SetActive(true);

            // UpdateStatus is not called on a leader change because it does not read the leader.
            playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_RAID, _deckPos);

            if (_slotData.GetCharData().tableData.value > 3)
            {
                m_lbLeaderEffect.text = _slotData.GetCharData().skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
            }
            else
            {
                m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
            }

            isLeaderChange = false;
            CloseDark();
        }
        else
        {
            // A pending friend register is cancelled when an own slot is clicked, and nothing is
            // placed.
            if(isFriendRegister)
            {
                CloseDark();
                return;
            }

            if (isRegister)
            {

                // Groups 1 and 690 count as one character. Picking group 690 sets
                // _selOtherGroupIndex to 1, so a team member of group 1 is refused. For any other
                // group, e.g. 42, both values are 42.
                int _selGroupIndex = m_raidCharData.tableData.groupIndex;
                int _selOtherGroupIndex = 0;

                //총사령관과 수한이 같은 캐릭터로 인정
                if (_selGroupIndex == 690)
                {
                    _selOtherGroupIndex = 1;
                }
                else if (_selGroupIndex == 1)
                {
                    _selOtherGroupIndex = 690;
                }
                else
                {
                    _selOtherGroupIndex = _selGroupIndex;
                }

                // Every filled deck position is checked, own and friend, including whoever is in
                // the clicked slot. Replacing a character with another of the same group is
                // therefore refused as well.
                Dictionary<NobDefine.DECK_POS, int>.Enumerator _emDeck = playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList.GetEnumerator();

                while (_emDeck.MoveNext())
                {
                    if (_emDeck.Current.Value != 0)
                    {
                        // Friend positions hold characters the player does not own, so the lookup
                        // falls back to the friend dictionary.
                        CharData _curChar = playerData.GetCharByDataIndex(_emDeck.Current.Value);

                        //CharData가 내캐릭터에서 존재하지 않을 경우
                        if (_curChar == null)
                            _curChar = playerData.m_raidFriendDic[_emDeck.Current.Value];

                        if (_curChar.tableData.groupIndex.Equals(_selOtherGroupIndex))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("00099");
                            CloseDark();
                            return;
                        }

                        if (_curChar.tableData.groupIndex.Equals(_selGroupIndex))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("00099");
                            CloseDark();
                            return;
                        }
                    }
                }

                // The friend dictionary is also checked against both group values.
                Dictionary<int, CharData>.Enumerator _emFriend = playerData.m_raidFriendDic.GetEnumerator();

                while (_emFriend.MoveNext())
                {
                    if (_emFriend.Current.Value.tableData.groupIndex.Equals(_selOtherGroupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        CloseDark();
                        return;
                    }

                    if (_emFriend.Current.Value.tableData.groupIndex.Equals(_selGroupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        CloseDark();
                        return;
                    }
                }


                // A character placed into a team whose four own positions (FRONT, LEFT, RIGHT,
                // BACK) are all 0 becomes leader.
                bool isLeader = false;

                if (playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID) != null)
                {
                    if (playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList[NobDefine.DECK_POS.FRONT].Equals(0) &&
                        playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList[NobDefine.DECK_POS.LEFT].Equals(0) &&
                        playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList[NobDefine.DECK_POS.RIGHT].Equals(0) &&
                        playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList[NobDefine.DECK_POS.BACK].Equals(0))
                    {
                        isLeader = true;
                    }
                }

                //리스트에서 슬롯에 들어간 캐릭터 뺀다
                if (_slotData.GetCharData() != null)
                {
                    // The replaced occupant is unchecked in the list. If it was the leader, the
                    // newcomer takes over as leader.
                    GarmunRaidReady.instance.m_charScrollView.SetSlotClick(_slotData.GetDBIndex(), false);

                    if (playerData.GetLeader(NobDefine.DECK_NUM.DECK_RAID) == _slotData.GetCharData().dbIndex)
                        isLeader = true;
                }

                // The deck is written before the slot and list are updated.
                Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_RAID, _deckPos, m_raidCharData.dbIndex, isLeader);

                _slotData.SetCharData(m_raidCharData, false, false, false);
                GarmunRaidReady.instance.m_charScrollView.SetSlotClick(m_raidCharData.dbIndex, true);

                _slotData.GetCharLeaderImage().SetActive(isLeader);
                
		        if (isLeader)
                {
                    playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_RAID, _deckPos);

                    // This path decides the leader text by whether skillDic has a Leader skill,
                    // not by the tableData.value rule.
                    if (!m_raidCharData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
                        m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                    else
                        m_lbLeaderEffect.text = m_raidCharData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                }

                CloseDark();
            }
            else
            {
                // With no mode, clicking a filled own slot removes its character. Clicking an
                // empty one only closes the overlay.
                if (_slotData.GetCharData() != null)
                {
                    Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_RAID, _deckPos);
                    // The leader is read after the removal. A value of 0, as when the removed
                    // character was leader, gives the UiText_489 text.
                    int _leaderChar = playerData.GetLeader(NobDefine.DECK_NUM.DECK_RAID);

                    if (_leaderChar.Equals(0))
                    {
                        m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                    }
                    else
                    {
                        // Otherwise this finds which of positions 1 to MY_DECK_COUNT holds the
                        // leader. It re-applies the leader there and refreshes the matching slot's
                        // leader image and text.
                        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
                        {
                            int charIndex = playerData.GetDeckCharacter(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1));

                            if (_leaderChar.Equals(charIndex))
                            {
                                for (int j = 0; j < RaidCharacterSlot.Count; j++)
                                {
                                    if (RaidCharacterSlot[j].GetCharData() != null && RaidCharacterSlot[j].GetCharData().dbIndex == _leaderChar)
                                    {
                                        playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_RAID, (NobDefine.DECK_POS)(i + 1));
                                        RaidCharacterSlot[j].GetCharLeaderImage().SetActive(true);

                                        if (RaidCharacterSlot[j].GetCharData().tableData.value > 3)
                                        {
                                            m_lbLeaderEffect.text = RaidCharacterSlot[j].GetCharData().skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                                        }
                                        else
                                        {
                                            m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                                        }
                                    }
                                }

                                break;
                            }
                        }
                    }

                    // If the removal left the deck empty, the leader text goes back to UiText_489
                    // whatever the branch above set.
                    if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_RAID))
                        m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");

                    // The slot is unchecked in the list before Reset clears the slot's data.
                    GarmunRaidReady.instance.m_charScrollView.SetSlotClick(_slotData.GetDBIndex(), false);

                    _slotData.Reset();
                }
                else
                {
                    CloseDark();
                }

            }

            // Register and removal both recompute stats here; leader changes never reach this
            // line.
            UpdateStatus();

        }
    }

    /// <summary>
    /// The friend-slot counterpart of OnClickRaidSlot for positions 5 to 8. Friends cannot be made
    /// leader, and own characters cannot be placed here.
    /// </summary>
    void OnClickRaidFriendSlot(GameObject obj)
    {
        SlotData _slotData = obj.GetComponent<SlotData>();
        NobDefine.DECK_POS _deckPos = obj.GetComponent<SetDeckPosition>().m_deckPosition;

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        if (isLeaderChange)
        {
            // In leader-change mode an occupied friend slot gives a toast. The mode then ends
            // either way.
            if (_slotData.GetCharData() != null)
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_490"));

            CloseDark();
            return;
        }
        else if (isRegister)
        {
            // A pending own-character register is cancelled when a friend slot is clicked.
            CloseDark();
            return;
        }
        else if (isFriendRegister)
        {

            // Uses the same duplicate rule as OnClickRaidSlot, with groups 1 and 690 treated as
            // one.
            int _selGroupIndex = m_raidCharData.tableData.groupIndex;
            int _selOtherGroupIndex = 0;

            //총사령관과 수한이 같은 캐릭터로 인정
            if (_selGroupIndex == 690)
            {
                _selOtherGroupIndex = 1;
            }
            else if (_selGroupIndex == 1)
            {
                _selOtherGroupIndex = 690;
            }
            else
            {
                _selOtherGroupIndex = _selGroupIndex;
            }

            Dictionary<NobDefine.DECK_POS, int>.Enumerator _emDeck = playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList.GetEnumerator();

            while (_emDeck.MoveNext())
            {
                if (_emDeck.Current.Value != 0)
                {
                    CharData _curChar = playerData.GetCharByDataIndex(_emDeck.Current.Value);

                    //CharData가 내캐릭터에서 존재하지 않을 경우
                    if (_curChar == null)
                        _curChar = playerData.m_raidFriendDic[_emDeck.Current.Value];

                    if (_curChar.tableData.groupIndex.Equals(_selOtherGroupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        CloseDark();
                        return;
                    }

                    if (_curChar.tableData.groupIndex.Equals(_selGroupIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        CloseDark();
                        return;
                    }
                }
            }

            Dictionary<int, CharData>.Enumerator _emFriend = playerData.m_raidFriendDic.GetEnumerator();

            while (_emFriend.MoveNext())
            {
                if (_emFriend.Current.Value.tableData.groupIndex.Equals(_selOtherGroupIndex))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("00099");
                    CloseDark();
                    return;
                }

                if (_emFriend.Current.Value.tableData.groupIndex.Equals(_selGroupIndex))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("00099");
                    CloseDark();
                    return;
                }
            }

            //비었을 경우
            if (_slotData.GetCharData() == null)
            {
                // At most two friends are allowed. If the dictionary already holds 2 entries,
                // UiText_491 is shown and nothing is placed; with 1 entry the friend is placed and
                // the count becomes 2.
                if (playerData.m_raidFriendDic.Count > 1)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_491"));
                    return;
                }

                // The position is written to the deck as non-leader, and the friend is added to
                // the dictionary.
                Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_RAID, _deckPos, m_raidCharData.dbIndex, false);
                playerData.AddRaidFriendCharacter(m_raidCharData.dbIndex, m_raidCharData);
            }
            else
            {
                //리스트에서 슬롯에 들어간 캐릭터 뺀다
                GarmunRaidReady.instance.m_charScrollView.SetSlotClick(_slotData.GetDBIndex(), false);

                // The old friend is removed from the dictionary before the limit check. Replacing
                // one of two friends therefore sees a count of 1 and passes.
                playerData.RemoveRaidFriendCharacter(_slotData.GetCharData().dbIndex);

                if (playerData.m_raidFriendDic.Count > 1)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_491"));
                    return;
                }

                Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_RAID, _deckPos, m_raidCharData.dbIndex, false);
                playerData.AddRaidFriendCharacter(m_raidCharData.dbIndex, m_raidCharData);
            }

            _slotData.SetCharData(m_raidCharData, false, false, false);
            GarmunRaidReady.instance.m_charScrollView.SetSlotClick(m_raidCharData.dbIndex, true);

            CloseDark();
        }
        else
        {
            if(_slotData.GetCharData() != null)
            {
                // Removing a friend who is the deck leader sets the leader text back to
                // UiText_489.
                if (playerData.GetLeader(NobDefine.DECK_NUM.DECK_RAID) == _slotData.GetCharData().dbIndex)
                {
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                }

                // Friend positions are emptied with SetDeckEmpty's three-argument form. The friend
                // is also removed from the dictionary so later duplicate and stat checks no longer
                // see it.
                playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_RAID, _deckPos, false);
                playerData.RemoveRaidFriendCharacter(_slotData.GetCharData().dbIndex);
                GarmunRaidReady.instance.m_charScrollView.SetSlotClick(_slotData.GetDBIndex(), false);
                _slotData.Reset();
            }
            else
            {
                CloseDark();
            }
        }

        UpdateStatus();

    }


    /// <summary>
    /// Ends any pending mode: the top menu returns to "HighUI", the overlay hides and all three
    /// flags clear. Called after each mode is used up and by the overlay button.
    /// </summary>
    public void CloseDark()
    {
        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "HighUI");

        m_raidRegisterPanel.gameObject.SetActive(false);

        isRegister = false;
        isFriendRegister = false;
        isLeaderChange = false;
    }

    /// <summary>
    /// Collects the team from the raid deck and checks it. An empty own team stops with a toast, a
    /// partial team asks for confirmation, and otherwise it goes straight to MoveRaidDungeon.
    /// </summary>
    void OnRaidStart()
    {
        raidCharList.Clear();
        raidFriendCharList.Clear();
        raidFriendDbIndexList.Clear();

        // The deck's keys are positions and its values are dbIndex; the friend dictionary is keyed
        // by dbIndex.
        Dictionary<NobDefine.DECK_POS, int>.Enumerator _emDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID).CharacterList.GetEnumerator();
        Dictionary<int, CharData>.Enumerator _emFriend = Singleton<WorldData>.Instance.m_playerData.m_raidFriendDic.GetEnumerator();

        List<GarmunMemberRaidData> _garmunRaidData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData;

        // Positions below 5 are own slots. Their values, including 0 for an empty position, go
        // into raidCharList.
        while (_emDeck.MoveNext())
        {
            //내 캐릭터
            if ((int)_emDeck.Current.Key < 5)
                raidCharList.Add(_emDeck.Current.Value);
            else
            {
                //서버에서 받아온 우호도 캐릭터
                while (_emFriend.MoveNext())
                {
                    // For a friend position, the dictionary is scanned for the deck's dbIndex. A
                    // match adds the friend's group index and the raidFriendDbIndex of every guild
                    // member entry holding that character.
                    if (_emFriend.Current.Key == _emDeck.Current.Value)
                    {
                        raidFriendCharList.Add(_emFriend.Current.Value.tableData.groupIndex);

                        //인덱스 추가
                        for (int i = 0; i < _garmunRaidData.Count; i++)
                        {
                            if (_garmunRaidData[i].raidFriendData.dbIndex == _emFriend.Current.Value.dbIndex)
                            {
                                raidFriendDbIndexList.Add(_garmunRaidData[i].raidFriendDbIndex);
                            }
                        }
                    }
                }
                // The scan uses up the enumerator, so a fresh one is taken for the next friend
                // position. Without it, later positions would find nothing.
                _emFriend = Singleton<WorldData>.Instance.m_playerData.m_raidFriendDic.GetEnumerator();
            }

        }

        // Counts filled own positions; for example, values 12, 0, 34, 0 give deckNum 2.
        bool isEmptyDeck = true;
        int deckNum = 0;
        for (int i = 0; i < raidCharList.Count; i++)
        {
            if (raidCharList[i] != 0)
            {
                isEmptyDeck = false;
                deckNum++;
            }
        }

        if (isEmptyDeck == true)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_492"));
            return;
        }

        // Fewer than four own characters, or fewer than two friend entries, opens a two-button box
        // whose confirm calls MoveRaidDungeon. The own check comes first, so at most one box
        // opens.
        if (deckNum < 4)
        {
            string alertMessage = LanguageManager.GetText("UiText_493");
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, alertMessage, 26, gameObject, "MoveRaidDungeon", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        if (raidFriendDbIndexList.Count < 2)
        {
            string  alertMessage = LanguageManager.GetText("UiText_494");
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, alertMessage, 26, gameObject, "MoveRaidDungeon", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        MoveRaidDungeon();
    }

    /// <summary>
    /// In practice mode this loads the practice map locally. Otherwise it needs at least one raid
    /// stamina and sends GUILD_RAID_START, with ReceiveRaidStart passed as both response callbacks.
    /// </summary>
    void MoveRaidDungeon()
    {
        // The buff flag is reset before either path.
        Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;

        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
        {
            PlayerData playerData = WorldData.Instance.m_playerData;
            
            // The practice map index is 7000 plus raidPractice, e.g. raidPractice 2 looks up 7002.
            // A missing map logs an error and nothing loads.
            NobTableData.MapInfoData mapInfo = WorldData.Instance.m_tableLoader.GetMapInfoData(7000 + playerData.m_guildData.m_myGarmunRaidData.raidPractice);
            if (mapInfo == null)
            {
                Debuger.LogError("map info error");
                return;
            }

            playerData.m_StageData.CurMode = mapInfo.mode;
            playerData.m_StageData.SetRecentInfo(mapInfo.mode, mapInfo.tableIndex);

            StartCoroutine(WorldData.Instance.LoadScene(mapInfo.sceneName, true));

            return; 
        }

        // Stamina is checked locally before any request is built.
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).curCount < 1)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_495"));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_RAID_START;

        req.guild_raid_start = new noblesse.Packet.GuildRaidStart.Req();
        // event_info is always attached. event_update is true only when event quests of the
        // guild-raid-entry type are listed, and then that list is sent.
        req.guild_raid_start.event_info = new noblesse.Common.EventQuestAction();

        // 길드 레이드 3페이지 이벤트 플래그
        List<noblesse.Common.EventQuestAction.UpdateAction> eventQuestList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_RAID_IN);
        if (eventQuestList.Count == 0)
        {
            req.guild_raid_start.event_info.event_update = false;
        }
        else
        {
            req.guild_raid_start.event_info.event_update = true;
            req.guild_raid_start.event_info.update_list.AddRange(eventQuestList);
        }
        
        // hero_uids carries own positions including 0 values, add_group_id carries friend group
        // indices, and help_member_uids carries guild member raid indices.
        req.guild_raid_start.hero_uids.AddRange(raidCharList);
        req.guild_raid_start.add_group_id.AddRange(raidFriendCharList);
        req.guild_raid_start.help_member_uids.AddRange(raidFriendDbIndexList);

        Singleton<NetworkManager>.Instance.Send(req, ReceiveRaidStart, ReceiveRaidStart, true);
    }

    /// <summary>
    /// Handles the start reply. Success saves the team, updates stamina, quests and raid damage,
    /// then loads the map for the server's page; each known failure shows its own toast.
    /// </summary>
    void ReceiveRaidStart(noblesse.Ack res)
    {
        // Whatever message box is open is closed first for every result.
        CommonMsgBox.close();

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Saved before stamina is lowered, so the save key uses the pre-raid count.
            SaveDeckAtLocal();

            PlayerData playerData = WorldData.Instance.m_playerData;

            // 1차 행동력 사용형태는 서버저장이 아닌 클라저장
            playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid, -1);

            // 서버에서 패킷으로 받은 이벤트 리스트 갱신
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

            //일일미션 처리
            playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_RAID_IN, 1);

            //내 레이드 모든 데이터 갱신
            playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage = res.guild_raid_start.total_damage;

            // Raid phase info is refreshed after the new total damage is stored.
            Garmun_Raid.UpdateGarmunRaidPhaseInfo();

            // The server's page picks the map: 0 or 1 gives 7001, 2 gives 7002, and anything else,
            // e.g. 3, keeps 7003.
            int myPage = res.guild_raid_start.cur_page;

            // 서버에서 받아온 페이지 구분: 기본 값 (3페이지 일때) 
            int nSceneIndex = 7003;

            if (myPage.Equals(0) || myPage.Equals(1))
            {
                nSceneIndex = 7001;
            }
            else if (myPage.Equals(2))
            {
                nSceneIndex = 7002;
            }


            // A missing map entry logs an error and stops, after the stamina and quest updates
            // above have already been applied.
            NobTableData.MapInfoData mapInfo = WorldData.Instance.m_tableLoader.GetMapInfoData(nSceneIndex);
            if (mapInfo == null)
            {
                Debuger.LogError("map info error");
                return;
            }

            playerData.m_StageData.CurMode = mapInfo.mode;
            playerData.m_StageData.SetRecentInfo(mapInfo.mode, mapInfo.tableIndex);

            // The chosen scene name is kept in m_storeSceneName and then loaded.
            m_storeSceneName = mapInfo.sceneName;

            StartCoroutine(WorldData.Instance.LoadScene(m_storeSceneName, true));
        }
        else if (res.result == noblesse.Result.tag.RAID_TIME_OVER)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_496"));
        }
        else if (res.result == noblesse.Result.tag.DATA_NOT_FOUND)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_497"));
        }
        else if (res.result == noblesse.Result.tag.TICKET_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_498"));
        }
        else if (res.result == noblesse.Result.tag.GUILD_RAID_WAIT_BOSS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_499"));
        }
        else if (res.result == noblesse.Result.tag.GUILD_RAID_PHASE_IS_OPEN)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_500"));
        }
        else if (res.result == noblesse.Result.tag.RANK_CALC_TIME)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_501"));
        }
        else
        {
            // Any result not handled above goes to the network manager's generic error handling.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }

    }

    /// <summary>
    /// Sums attack, defence and vital over every raid deck position and writes them to the team
    /// labels. Called after each slot change and after a saved team is restored.
    /// </summary>
    public void UpdateStatus()
    {
        float _totalVital = 0.0f;
        float _totalAttack = 0.0f;
        float _totalDefence = 0.0f;

        DeckInfo _myDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_RAID);

        Dictionary<NobDefine.DECK_POS, int>.Enumerator em = _myDeck.CharacterList.GetEnumerator();

        while (em.MoveNext())
        {
            // Each position is looked up first among own characters, then among raid friends. A
            // position that neither lookup resolves adds nothing.
            CharData _charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(em.Current.Value);

            //CharData가 로컬에 저장된 캐릭터가 아닌경우
            if (_charData == null)
                _charData = Singleton<WorldData>.Instance.m_playerData.GetRaidFriendCharacter(em.Current.Value);

            if (_charData == null)
                continue;

            // Add stats are derived from the base stats.
            Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStat = _charData.GetBaseStat();
            Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat = _charData.GetAddStat(baseStat);

            //가상 캐릭터 체크
            if (_charData.tableData != null)
            {
                // Base and added values are rounded separately before summing, e.g. base attack
                // 100.4 and add 20.6 give 100 + 21 = 121. Characters with no tableData are
                // skipped.
                _totalAttack += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
                _totalDefence += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
                _totalVital += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
            }
        }

        // Totals are written in comma-grouped form.
        m_lbTeamAttack.text = Util.NumToCommaStr(_totalAttack);
        m_lbTeamDefence.text = Util.NumToCommaStr(_totalDefence);
        m_lbTeamVital.text = Util.NumToCommaStr(_totalVital);
    }
}
