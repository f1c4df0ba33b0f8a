/*
 * Pre-battle window for a Garmun guild battle: it shows the player's two decks with their stat
 * totals and leader effects, and the targeted enemy fortress with its mark, life gauges, area buff
 * and decks, then sends the fight request. Init runs from UiInit and caches widgets. It then
 * clones one slot prefab in four loops: player deck 1, player deck 2, enemy deck 1, enemy deck 2.
 * The draw code relies on that order through fixed indices 0–3, 4–7, 8–11 and 12–15. Draw reads
 * the player and enemy data held by WorldData. SendGarmunBattlePlay validates, disables the play
 * button and sends the request. ReceiveGarmunBattlePlay either settles a target reported at zero
 * HP or loads the battle scene.
 */
using System;
using DRADAVIO;
using System.Collections.Generic;
using noblesse;
using UnityEngine;

public class OnGarmunBattlePlay : WindowBase
{
    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it is non-null only while a window that ran Init is
    /// alive.
    /// </summary>
    public static OnGarmunBattlePlay instance = null;

    private Transform m_transform;
    /// <summary>
    /// Filled in creation order by CreateSlot; both Draw helpers index it directly by position, so
    /// the loop order in Init must not change.
    /// </summary>
    private List<SlotData> m_deckSlots;
    /// <summary>
    /// Its transform is the source CreateSlot clones for every deck slot.
    /// </summary>
    private SlotData m_slotDataPrefab;

    private UILabel m_lbLeaderEffect_1;
    private UILabel m_lbTotalAttack_1;
    private UILabel m_lbTotalDefence_1;
    private UILabel m_lbTotalVital_1;

    private UILabel m_lbLeaderEffect_2;
    private UILabel m_lbTotalAttack_2;
    private UILabel m_lbTotalDefence_2;
    private UILabel m_lbTotalVital_2;

    private UILabel m_lbBuff;
    private UILabel m_lbEnemyName;
    private UILabel m_lbBuffValue;
    private UISprite m_spMarkBackground;
    private UISprite m_spMarkSymbol;
    private UISprite m_spEnemyIcon;

    /// <summary>
    /// One sprite per remaining life, up to MAX_GARMUNBATTLE_LIFE; DrawEnemyDeck shows the first
    /// userHP of them.
    /// </summary>
    private List<UISprite> m_spGages;

    private NoblessButton m_btnParty_deck1;
    private NoblessButton m_btnParty_deck2;
    private NoblessButton m_btnBattlePlay;

    /// <summary>
    /// Records which Garmun deck the party screen was opened for; the two ShowPartyManager methods
    /// set it before opening that screen. Defaults to deck 1.
    /// </summary>
    public NobDefine.DECK_NUM deckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    private void Init()
    {
        instance = this;
        m_transform = this.transform;

        m_lbLeaderEffect_1 = m_transform.Find("MyInfoData/OffenceLeader_1/lb_value").GetComponent<UILabel>();
        m_lbTotalAttack_1 = m_transform.Find("MyInfoData/OffenceStat_1/sp_ATK/lb_value").GetComponent<UILabel>();
        m_lbTotalDefence_1 = m_transform.Find("MyInfoData/OffenceStat_1/sp_DEF/lb_value").GetComponent<UILabel>();
        m_lbTotalVital_1 = m_transform.Find("MyInfoData/OffenceStat_1/sp_VIT/lb_value").GetComponent<UILabel>();

        m_lbLeaderEffect_2 = m_transform.Find("MyInfoData/OffenceLeader_2/lb_value").GetComponent<UILabel>();
        m_lbTotalAttack_2 = m_transform.Find("MyInfoData/OffenceStat_2/sp_ATK/lb_value").GetComponent<UILabel>();
        m_lbTotalDefence_2 = m_transform.Find("MyInfoData/OffenceStat_2/sp_DEF/lb_value").GetComponent<UILabel>();
        m_lbTotalVital_2 = m_transform.Find("MyInfoData/OffenceStat_2/sp_VIT/lb_value").GetComponent<UILabel>();

        m_lbBuff = m_transform.Find("EnemyData/lb_buff").GetComponent<UILabel>();
        m_lbEnemyName = m_transform.Find("EnemyData/lb_name").GetComponent<UILabel>();
        m_lbBuffValue = m_transform.Find("EnemyData/lb_buffValue").GetComponent<UILabel>();
        m_spMarkBackground = m_transform.Find("EnemyData/sp_markBack").GetComponent<UISprite>();
        m_spMarkSymbol = m_transform.Find("EnemyData/sp_markSymbol").GetComponent<UISprite>();
        m_spEnemyIcon = m_transform.Find("EnemyData/sp_back/sp_icon").GetComponent<UISprite>();

        m_btnParty_deck1 = m_transform.Find("MyInfoData/OffenceStat_1/btn_Party").GetComponent<NoblessButton>();
        // The handler is given by name as a string, so the string must match the private method
        // name below.
        m_btnParty_deck1.setMethod(gameObject, "ShowPartyManager_Deck1", string.Empty, string.Empty);

        m_btnParty_deck2 = m_transform.Find("MyInfoData/OffenceStat_2/btn_Party").GetComponent<NoblessButton>();
        m_btnParty_deck2.setMethod(gameObject, "ShowPartyManager_Deck2", string.Empty, string.Empty);

        m_btnBattlePlay = m_transform.Find("btn_play").GetComponent<NoblessButton>();
        m_btnBattlePlay.setMethod(gameObject, "SendGarmunBattlePlay", string.Empty, string.Empty);

        m_spGages = new List<UISprite>();
        // Child names start at "1", so gauge i is found under remainLife/(i+1); i = 0 looks up
        // "EnemyData/remainLife/1".
        for (int i = 0; i < NobDefine.Constant.MAX_GARMUNBATTLE_LIFE; i++)
        {
            UISprite gage = m_transform.Find("EnemyData/remainLife/" + (i + 1)).GetComponent<UISprite>();
            m_spGages.Add(gage);
        }

        m_deckSlots = new List<SlotData>();
        // m_slotDataPrefab is assigned only when the load returns a GameObject.
        GameObject slotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        if (null != slotPrefab)
        {
            m_slotDataPrefab = slotPrefab.GetComponent<SlotData>();
        }

        // Creates player deck 1 slots first, so they get the lowest indices, which DrawMyDeck uses
        // from 0.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            Transform tr = m_transform.Find("MyInfoData/OffenceDeck_1/slot" + i).transform;
            CreateSlot(tr);
        }
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            Transform tr = m_transform.Find("MyInfoData/OffenceDeck_2/slot" + i).transform;
            CreateSlot(tr);
        }

        // Enemy slots come after both player decks, which is why DrawEnemyDeck starts at index 8.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            Transform tr = m_transform.Find("EnemyData/DefenseDeck_1/slot" + i).transform;
            CreateSlot(tr);
        }
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            Transform tr = m_transform.Find("EnemyData/DefenseDeck_2/slot" + i).transform;
            CreateSlot(tr);
        }
    }

    private void CreateSlot(Transform tr)
    {
        // Each clone is parented under its placeholder with zero position and unit scale, then
        // hidden until a draw gives it data.
        Transform trans = UnityEngine.Object.Instantiate(m_slotDataPrefab.transform) as Transform;
        SlotData script = trans.GetComponent<SlotData>();
        m_deckSlots.Add(script);

        trans.parent = tr;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.gameObject.SetActive(false);

        script.Init(true, null, "empty", false);
    }

    /// <summary>
    /// Redraws both sides on every draw, then picks the play button sprite from the battle map
    /// window's state.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        DrawMyDeck();
        DrawEnemyDeck();

        // Reads windowGarmunBattleMap.instance, so that window must exist whenever this one draws.
        m_btnBattlePlay.GetComponent<UISprite>().spriteName = (windowGarmunBattleMap.instance.isBattleAbleState) ? "BTN_023" : "BTN_024";
    }

    public override void Show()
    {
        base.Show();
    }

    void OnDestroy()
    {
        instance = null;
        m_deckSlots = null;
    }

    private void DrawEnemyDeck()
    {
        // Clears and hides all eight enemy slots first, so slots the decks below don't fill stay
        // hidden.
        for (int i = 8; i < 16; i++)
        {
            m_deckSlots[i].Reset();
            m_deckSlots[i].gameObject.SetActive(false);
        }

        PlayerData data = Singleton<WorldData>.Instance.m_enemyData;
        noblesse.Common.GuildBattleRecord record = data.m_guildData.GarmunBattleRecord;

        // Sprite names are built from the record ids; mark_id 3 gives "Background_3".
        m_spMarkBackground.spriteName = Util.CombineString("Background_", record.mark_id.ToString());
        m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", record.symbol_id.ToString());

        // Hides every gauge, then shows the first userHP; with userHP 2, gauges 0 and 1 are
        // visible. userHP must not exceed the gauge count.
        for (int i = 0; i < m_spGages.Count; ++i)
        {
            m_spGages[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP; i++)
        {
            m_spGages[i].gameObject.SetActive(true);
        }

        // If no table row matches the fortress area, the buff label stays empty and the value
        // label keeps UiText_526.
        List<NobTableData.GuildWarBuffData> list = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        m_lbBuff.text = string.Empty;
        m_lbBuffValue.text = LanguageManager.GetText("UiText_526");
        for (int i = 0; i < list.Count; i++ )
        {
            // A row matches when its area equals the fortress area; team decides whether it is
            // shown as an own-team or an enemy buff.
            if (list[i].team == TEAM_TYPE.MYTEAM && list[i].area == data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition)
            {
                //아군지역
                m_lbBuff.color = new Color(0f, 1f, 0.955f);
                m_lbBuff.text = LanguageManager.GetText("UiText_527");

                NobDefine.CHAR_STAT_TYPE statType = NobDefine.CHAR_STAT_TYPE.None;
                float statValue = 0f;
                // Keeps the last non-None entry in dataGroup, unlike the enemy branch below, which
                // stops at the first.
                for (int j = 0; j < list[i].dataGroup.Count; j++)
                {
                    if (NobDefine.CHAR_STAT_TYPE.None != list[i].dataGroup[j].type)
                    {
                        statType = list[i].dataGroup[j].type;
                        statValue = list[i].dataGroup[j].value;
                    }
                }

                string key = string.Empty;
                // For any other stat type the key stays empty, and an empty key is passed to
                // GetText.
                switch(statType)
                {
                    case NobDefine.CHAR_STAT_TYPE.Attack: key = "UiText_528"; break;
                    case NobDefine.CHAR_STAT_TYPE.Defence: key = "UiText_529"; break;
                    case NobDefine.CHAR_STAT_TYPE.Dodge: key = "UiText_530"; break;
                    case NobDefine.CHAR_STAT_TYPE.Critical: key = "UiText_531"; break;
                    case NobDefine.CHAR_STAT_TYPE.Penetarte: key = "UiText_532"; break;
                }

                // The stored value is a fraction shown as a percent; 0.15 is formatted as 15.
                m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_533"), LanguageManager.GetText(key), (statValue * 100f));
            }
            else if (list[i].team == TEAM_TYPE.ENEMY && list[i].area == data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition)
            {
                //적지역
                m_lbBuff.color = Color.red;
                m_lbBuff.text = LanguageManager.GetText("UiText_534");

                float statValue = 0f;
                // Takes the first non-None entry and stops; the stat type itself is not shown for
                // enemy areas.
                for (int j = 0; j < list[i].dataGroup.Count; j++)
                {
                    if (NobDefine.CHAR_STAT_TYPE.None != list[i].dataGroup[j].type)
                    {
                        statValue = list[i].dataGroup[j].value;
                        break;
                    }
                }
                m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_535"), (statValue * 100f));
            }
        }

        // uid 0 marks a fortress with no player. It shows a name built from the area number,
        // clears the icon and keeps all enemy slots hidden.
        if (data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.uid.Equals(0))
        {
            //비어 있는 요새
            m_lbEnemyName.text = string.Format(LanguageManager.GetText("UiText_536"), data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
            m_spEnemyIcon.spriteName = string.Empty;

            for (int i = 8; i < 16; i++)
            {
                m_deckSlots[i].Reset();
                m_deckSlots[i].gameObject.SetActive(false);
            }
        }
        else
        {
            //플레이어 요새
            m_lbEnemyName.text = data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.name;
            // The icon comes from the basePath of the fortress owner's leader character.
            m_spEnemyIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.leaderInfo.item_id).basePath;

            DeckInfo d1 = data.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);
            Dictionary<NobDefine.DECK_POS, int>.Enumerator d1e = d1.CharacterList.GetEnumerator();
            // Enemy deck 1 fills slots from 8 in dictionary enumeration order. Only positions
            // below DECK_MAX use a slot and advance the index.
            int enemySlot1 = 8;
            while (d1e.MoveNext())
            {
                if (NobDefine.DECK_POS.DECK_MAX > d1e.Current.Key)
                {
                    // A value of 0 is an empty position; its slot is cleared and hidden, but it
                    // still uses up a slot index.
                    if (0 == d1e.Current.Value)
                    {
                        m_deckSlots[enemySlot1].Reset();
                        m_deckSlots[enemySlot1].gameObject.SetActive(false);
                    }
                    else
                    {
                        CharData d1ed = data.GetCharByDataIndex(d1e.Current.Value);
                        // The leader flag is true when the deck's DeckLeader equals this
                        // position's character index.
                        m_deckSlots[enemySlot1].SetCharData(d1ed, (d1.DeckLeader == d1e.Current.Value), false, false, false);
                    }

                    enemySlot1++;
                }
            }

            DeckInfo d2 = data.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);
            Dictionary<NobDefine.DECK_POS, int>.Enumerator d2e = d2.CharacterList.GetEnumerator();
            // Enemy deck 2 starts at 12, right after the four enemy deck 1 slots.
            int enemySlot2 = 12;
            while (d2e.MoveNext())
            {
                if (NobDefine.DECK_POS.DECK_MAX > d2e.Current.Key)
                {
                    if (0 == d2e.Current.Value)
                    {
                        m_deckSlots[enemySlot2].Reset();
                        m_deckSlots[enemySlot2].gameObject.SetActive(false);
                    }
                    else
                    {
                        CharData d2ed = data.GetCharByDataIndex(d2e.Current.Value);
                        m_deckSlots[enemySlot2].SetCharData(d2ed, (d2.DeckLeader == d2e.Current.Value), false, false, false);
                    }

                    enemySlot2++;
                }
            }
        }
    }

    private void DrawMyDeck()
    {
        // Player slots 0–7 are cleared before both decks are redrawn.
        for (int k = 0; k < 8; k++)
        {
            m_deckSlots[k].Reset();
            m_deckSlots[k].gameObject.SetActive(false);
        }

        DeckInfo data1 = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);

        Dictionary<NobDefine.DECK_POS, int>.Enumerator itor1 = data1.CharacterList.GetEnumerator();

        float offenceTotalPower1 = 0;
        float defenceTotalPower1 = 0;
        float healthTotalPower1 = 0;
        // Both leader labels start at UiText_489 and change only when a deck's leader has a Leader
        // skill.
        m_lbLeaderEffect_1.text = LanguageManager.GetText("UiText_489");
        m_lbLeaderEffect_2.text = LanguageManager.GetText("UiText_489");

        // These initial dictionaries are replaced for each character by GetBaseStat and
        // GetAddStat.
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> stat = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();

        int i = 0;
        while (itor1.MoveNext())
        {
            // The position check and the i++ below are in the same block, so deck 1 stays in slots
            // 0 upward.
            if (NobDefine.DECK_POS.DECK_MAX > itor1.Current.Key)
            {
                //이 구문을 처리하지 않으면 i값이 DECK_MAX값과 일치하지 않음.
                if (itor1.Current.Value == 0)
                {
                    m_deckSlots[i].Reset();
                    m_deckSlots[i].gameObject.SetActive(false);
                }
                else
                {
                    CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(itor1.Current.Value);

                    stat = charData.GetBaseStat(false);
                    addStat = charData.GetAddStat(stat);
                    // A character with no tableData leaves its slot hidden and adds nothing to the
                    // totals, but still takes up its slot index.
                    if (charData.tableData != null)
                    {
                        m_deckSlots[i].SetCharData(charData, data1.DeckLeader.Equals((itor1.Current.Value)));
                        m_deckSlots[i].GetCharLeaderImage().SetActive(data1.DeckLeader.Equals(itor1.Current.Value));
                        NGUITools.SetActive(m_deckSlots[i].GetCharSlotLockIcon(), false);

                        // Each part is rounded before summing; base 10.4 and bonus 2.4 add 10 + 2
                        // = 12, while rounding the sum 12.8 would give 13.
                        offenceTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
                        defenceTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
                        healthTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

                        // Only the leader's skill text is shown; a leader without a Leader skill
                        // keeps UiText_489.
                        if (data1.DeckLeader.Equals(itor1.Current.Value))
                        {
                            if (!charData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
                            {
                                m_lbLeaderEffect_1.text = LanguageManager.GetText("UiText_489");
                            }
                            else
                            {
                                m_lbLeaderEffect_1.text = charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                            }
                        }
                    }
                }

                i++;
            }
        }

        m_lbTotalAttack_1.text = Util.NumToCommaStr(offenceTotalPower1);
        m_lbTotalDefence_1.text = Util.NumToCommaStr(defenceTotalPower1);
        m_lbTotalVital_1.text = Util.NumToCommaStr(healthTotalPower1);


        // The same accumulators are reset and reused for deck 2, so deck 1's labels must be
        // written first.
        offenceTotalPower1 = 0;
        defenceTotalPower1 = 0;
        healthTotalPower1 = 0;
        DeckInfo data2 = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);
        Dictionary<NobDefine.DECK_POS, int>.Enumerator itor2 = data2.CharacterList.GetEnumerator();

        // Deck 2 fills player slots from 4, after the deck 1 slots.
        int j = 4;
        while (itor2.MoveNext())
        {
            if (NobDefine.DECK_POS.DECK_MAX > itor2.Current.Key)
            {
                //이 구문을 처리하지 않으면 i값이 DECK_MAX값과 일치하지 않음.
                if (itor2.Current.Value == 0)
                {
                    m_deckSlots[j].Reset();
                    m_deckSlots[j].gameObject.SetActive(false);
                }
                else
                {
                    CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(itor2.Current.Value);

                    stat = charData.GetBaseStat(false);
                    addStat = charData.GetAddStat(stat);
                    if (charData.tableData != null)
                    {
                        m_deckSlots[j].SetCharData(charData, data2.DeckLeader.Equals((itor2.Current.Value)));
                        m_deckSlots[j].GetCharLeaderImage().SetActive(data2.DeckLeader.Equals(itor2.Current.Value));
                        NGUITools.SetActive(m_deckSlots[j].GetCharSlotLockIcon(), false);

                        offenceTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
                        defenceTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
                        healthTotalPower1 += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

                        if (data2.DeckLeader.Equals(itor2.Current.Value))
                        {
                            if (!charData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
                            {
                                m_lbLeaderEffect_2.text = LanguageManager.GetText("UiText_489");
                            }
                            else
                            {
                                m_lbLeaderEffect_2.text = charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                            }
                        }
                    }
                }

                j++;
            }
        }
        // Deck 2 totals go to the second set of labels.
        m_lbTotalAttack_2.text = Util.NumToCommaStr(offenceTotalPower1);
        m_lbTotalDefence_2.text = Util.NumToCommaStr(defenceTotalPower1);
        m_lbTotalVital_2.text = Util.NumToCommaStr(healthTotalPower1);
    }

    /// <summary>
    /// Sets deckNum before opening the party screen, so it already names deck 1 when that screen
    /// opens.
    /// </summary>
    private void ShowPartyManager_Deck1()
    {
        deckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleParty);
    }

    /// <summary>
    /// Same as deck 1, but marks deck 2 as the one being edited.
    /// </summary>
    private void ShowPartyManager_Deck2()
    {
        deckNum = NobDefine.DECK_NUM.GARMUN_DECK_2;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleParty);
    }

    /// <summary>
    /// Checks run in order, and the first that fails shows a toast and stops. They check enemy HP
    /// 0, the enemy's battle-able flag, an occupied fortress with an empty deck 1, the player's
    /// empty deck 1, and stamina below 1. Only deck 1 is checked for emptiness on either side.
    /// </summary>
    private void SendGarmunBattlePlay()
    {
        if (0 == Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP)
        {
            CommonMsgBox.ShowToastMessageByStringKey("GuildMsg.001");
            return;
        }

        if (false == Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.isBattleAbleFlag)
        {
            CommonMsgBox.ShowToastMessageByStringKey("GuildMsg.002");
            return;
        }

        // For an empty fortress (uid 0) the enemy deck check is skipped.
        if (false == Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.uid.Equals(0) && Singleton<WorldData>.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.GARMUN_DECK_1))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_537"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.GARMUN_DECK_1))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_538"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Garmun).curCount < 1)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_539"))));
            return;
        }

        // Disables the button's collider so it can't be pressed again while the request is
        // pending. The failure path and the zero-HP path turn it back on; the scene-load path does
        // not.
        m_btnBattlePlay.GetComponent<BoxCollider>().enabled = false;

        noblesse.Req sendPacket = new noblesse.Req();
        sendPacket.protocol = noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START;
        sendPacket.guild_battle_member_combat_start = new noblesse.Packet.GuildBattleMemberCombatStart.Req();
        sendPacket.guild_battle_member_combat_start.event_info = new noblesse.Common.EventQuestAction();
        // Event quest clear entries for guild war ride along with the request; event_update tells
        // whether the list has any.
        List<noblesse.Common.EventQuestAction.UpdateAction> list_update = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_WAR);
        if (0 == list_update.Count)
        {
            sendPacket.guild_battle_member_combat_start.event_info.event_update = false;
        }
        else
        {
            sendPacket.guild_battle_member_combat_start.event_info.event_update = true;
            sendPacket.guild_battle_member_combat_start.event_info.update_list.AddRange(list_update);
        }
        // The target is named by the enemy guild's uid and the fortress area position.
        sendPacket.guild_battle_member_combat_start.target_guild_uid = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_uid;
        sendPacket.guild_battle_member_combat_start.target_pos = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition;
        // ReceiveGarmunBattlePlay is passed for both callback parameters, so one handler covers
        // success and error replies.
        Singleton<NetWork.NetworkManager>.Instance.Send(sendPacket, ReceiveGarmunBattlePlay, ReceiveGarmunBattlePlay, true);
    }

    private void ReceiveGarmunBattlePlay(noblesse.Ack res)
    {
        if(noblesse.Result.tag.SUCCESS == res.result)
        {
            // Runs on every success, before either branch.
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            // When the reply reports target HP 0, the battle is not loaded. A message box opens
            // with the "CloseWindow" callback name, one stamina is spent and the daily point is
            // added. The enemy's HP is set to 0 locally, so the first check in
            // SendGarmunBattlePlay stops any further attempt on it.
            if(0 == res.guild_battle_member_combat_start.target_hp)
            {
                string str = string.Format(LanguageManager.GetText("UiText_540"), Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
                CommonMsgBox.ShowMsgBox(str, null, "CloseWindow", UIWidget.Pivot.Center);
                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Garmun, -1);
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point += res.guild_battle_member_combat_start.daily_point;

                Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP = 0;
                m_btnBattlePlay.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
                Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.GUILD_BATTLE_MODE;
                // The stage id is 9000 plus the area position; area 3 gives 9003. The same id
                // finds the scene name below.
                Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.GUILD_BATTLE_MODE, 9000 + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
                // Stamina is lowered by one locally on both success paths.
                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Garmun, -1);
                string strSceneName = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(9000 + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition).sceneName;
                // Hides the indicator, then starts the coroutine that loads the battle scene.
                Singleton<IndicatorManager>.Instance.show(false);
                StartCoroutine(Singleton<WorldData>.Instance.LoadScene(strSceneName, true));
            }
        }
        else
        {
            // Every failure re-enables the button. Four result codes get their own text, and any
            // other result goes to the network manager's general error handler.
            m_btnBattlePlay.GetComponent<BoxCollider>().enabled = true;

            if(noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR == res.result)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_541"));
            }
            else if (noblesse.Result.tag.INVALID_GUILD_BATTLE_TARGET_UID == res.result)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_542"));
            }
            else if(noblesse.Result.tag.GUILD_BATTLE_TARGET_HP_ZERO == res.result)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_543"));
            }
            else if(noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM == res.result)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_544"));
            }
            else
            {
                Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            }
        }
    }
}
