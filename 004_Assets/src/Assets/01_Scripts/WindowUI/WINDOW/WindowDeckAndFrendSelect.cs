/*
 * Shows the screen a player sees just before entering a dungeon and turns the "enter" press into a
 * server start request, then into a scene load. Show reads the current mode and its recent map
 * info from the shared stage data and fills in the title, energy cost, story text, the buff
 * toggles and the continue toggle. MoveDungeon checks the deck, the gold for the chosen buffs, the
 * stamina and the free inventory slots for that mode, then sends a mode-specific request. Each
 * success handler spends the gold and stamina locally, updates quest counters and stores the scene
 * name. It then starts a chain of iTween callbacks, OnDungeonMoveSlideIn → OnDungeonMoveSlideOut →
 * LoadScene. The enter button's collider is disabled while a request is in flight and re-enabled
 * on the failure paths, and the ContinueManager flags drive automatic re-entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using login.StaticData.Protocols;
using SimpleJSON;
using word.StaticData;
using word.Define;
using Game;
using static noblesse.Define;
using noblesse;
using static noblesse.Common;
using Spine;
using grabfail.StaticData;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// 던전 덱과 친구선택 UI
/// </summary>
public class WindowDeckAndFrendSelect : WindowBase {
    /// <summary>
    /// Set to the most recently initialized window in UiInit, so other code can reach this window
    /// without a reference.
    /// </summary>
    public static WindowDeckAndFrendSelect instance;

    GameObject m_Deck;

    TeamSelectComponent m_teamWidget;
    UILabel m_lbEnergyCount;
    UILabel m_lbTitle;
    UISprite m_SpEnergyImage;
    BuffWidget m_buffWidget;
    NoblessButton m_btnEnterStage;

    public UIToggle m_btnContiStart;
    public Transform m_contiWindow;

    Transform m_showDialogueObj;
    UISprite m_showDialogueSpr;

    GameObject m_Friend;
    GameObject m_dark;
    FriendSelectWidget m_friendSelectWidget;

    /// <summary>
    /// Captured in Show from the current mode's RecentInfo. MoveDungeon, MoveTutorialDungeon and
    /// the response handlers read tableIndex, energyUse and sceneName from it, so Show must run
    /// before any of them. Show skips its label block when it is null.
    /// </summary>
    NobTableData.MapInfoData m_mapInfo = null;
    /// <summary>
    /// Captured in Show and used by the toggle logic. MoveDungeon re-reads CurMode from the stage
    /// data instead of using this copy.
    /// </summary>
    DungeonMode m_CurMode;

    UILabel m_lbStageTitle;
    UILabel m_lbStageStory;
    UILabel m_lbClearedTower;
    /// <summary>
    /// Written by each success handler and read by LoadScene when the slide animation finishes, so
    /// it carries the target scene across the iTween callbacks.
    /// </summary>
    string m_storeSceneName;

    NoblessButton m_toggle1;
    NoblessButton m_toggle2;
    NoblessButton m_toggle3;

    /// <summary>
    /// Caches child widgets by hierarchy path. Transform.Find returns null when a path is missing,
    /// so renaming a child in the prefab makes the chained GetComponent call throw here.
    /// </summary>
    public override void UiInit() {
        instance = this;

        m_lbTitle = transform.Find("Background/LabelTitle").GetComponent<UILabel>();

        m_Deck = transform.Find("Deck").gameObject;

        m_teamWidget = m_Deck.transform.Find("DeckWidget").GetComponent<TeamSelectComponent>();
        m_lbEnergyCount = m_Deck.transform.Find("btnEnterStage/usePoint/Label").GetComponent<UILabel>();
        m_SpEnergyImage = m_Deck.transform.Find("btnEnterStage/usePoint/Sprite").GetComponent<UISprite>();
        m_buffWidget = m_Deck.transform.Find("BuffItemWidget").GetComponent<BuffWidget>();

        m_buffWidget.Init();

        m_btnEnterStage = m_Deck.transform.Find("btnEnterStage").GetComponent<NoblessButton>();
        // The enter button is bound by the method name "MoveDungeon", so renaming that method must
        // be matched in this string.
        m_btnEnterStage.setMethod(this.gameObject, "MoveDungeon");

        m_btnContiStart = m_Deck.transform.Find("btnContiStart").GetComponent<UIToggle>();
        // NGUI's EventDelegate resolves OnClickContiStart by name on this component. It runs on
        // every value change of the toggle, on or off.
        m_btnContiStart.onChange.Add(new EventDelegate(this, "OnClickContiStart"));
        // The toggle starts out mirroring whether a continue run is already active.
        m_btnContiStart.value = Singleton<ContinueManager>.Instance.IsContinue;

        m_Friend = transform.Find("Friend").gameObject;
        // Label under the friend list. Show turns it on in every mode except story.
        m_dark = m_Friend.transform.Find("FriendList/Lb").gameObject;
        m_friendSelectWidget = m_Friend.transform.Find("FriendList").GetComponent<FriendSelectWidget>();
        m_friendSelectWidget.Init();

        m_lbStageTitle = transform.Find("Story/lbTitle").GetComponent<UILabel>();
        m_lbStageStory = transform.Find("Story/lbValue").GetComponent<UILabel>();
        m_lbClearedTower = transform.Find("Story/lbTowerCleared").GetComponent<UILabel>();

        m_contiWindow = transform.Find("ContiWindow");

        m_showDialogueObj = transform.Find("Story/ShowDialogue");
        m_showDialogueSpr = transform.Find("Story/ShowDialogue/Toggle/Check").GetComponent<UISprite>();

        m_toggle1 = m_contiWindow.Find("Toggle1").GetComponent<NoblessButton>();
        m_toggle2 = m_contiWindow.Find("Toggle2").GetComponent<NoblessButton>();
        m_toggle3 = m_contiWindow.Find("Toggle3").GetComponent<NoblessButton>();

        // The continue-settings panel starts hidden and opens only through OnClickContiStart.
        CloseContiWindow();

        // The base initialization runs last, after every cached field is assigned.
        base.UiInit();
    }

    /// <summary>
    /// The team widget is put into the mode that is current in the stage data at draw time, then
    /// the friend list redraws.
    /// </summary>
    protected override void Draw() {
        m_teamWidget.SetMode(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode);
        m_friendSelectWidget.Draw();

        base.Draw();
    }

    /// <summary>
    /// Picks the stamina type and title text per mode, fills in the labels from m_mapInfo, and sets
    /// up the dialogue and continue toggles. If a continue run is active, it either stops that run
    /// at the play limit or schedules the next entry.
    /// </summary>
    public override void Show() {
        m_CurMode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
        m_mapInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;

        // Set to false only for friend-battle PVP, and passed to the buff widget at the end of
        // Show.
        bool bStaminaBarActive = true;

        NobDefine.ITEM_TYPE itemType = NobDefine.ITEM_TYPE.NONE;

        string sTitle = string.Empty;
        // Default top-menu text. Story mode replaces it when map info exists.
        string sEnterButtonText = LanguageManager.GetText("UiText_911");

        // The guarded PVP case must stay above the plain PVP case: C# checks cases in order, so
        // friend battles take the first one and other PVP entries fall to the second. Modes
        // without a case keep ITEM_TYPE.NONE and an empty title.
        switch (m_CurMode) {
            case DungeonMode.DAILY_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Daily;
                    sTitle = LanguageManager.GetText("UiText_912");
                }
                break;
            case DungeonMode.PVP_MODE when Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_PVP;
                    sTitle = LanguageManager.GetText("UiText_913");
                    bStaminaBarActive = false;
                }
                break;
            case DungeonMode.RAID_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Raid;
                    sTitle = LanguageManager.GetText("UiText_914");
                }
                break;
            case DungeonMode.PVP_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_PVP;
                    sTitle = LanguageManager.GetText("UiText_915");
                }
                break;
            case DungeonMode.SECRET_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Secret;
                    sTitle = LanguageManager.GetText("UiText_916");
                }
                break;
            case DungeonMode.STORY_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Story;

                    if (m_mapInfo != null) {
                        // Fills the localized format with group and stage, so group 3, stage 5
                        // puts 3 and 5 into its placeholders.
                        sTitle = string.Format(LanguageManager.GetText("UiText_917"), m_mapInfo.groupIndex, m_mapInfo.stageIndex);
                        sEnterButtonText = LanguageManager.GetText("UiText_918");

                        // The selected story stage is kept in memory and also saved under the
                        // prefs key "storySelctedIndex", so it survives a restart.
                        Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = m_mapInfo.tableIndex;
                        BetterPlayerPrefs.SetInt("storySelctedIndex", m_mapInfo.tableIndex);
                    }
                }
                break;
            case DungeonMode.TOWER_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Tower;

                    sTitle = LanguageManager.GetText("UiText_919");
                }
                break;
            case DungeonMode.WAVE_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Wave;

                    sTitle = LanguageManager.GetText("UiText_920");
                }
                break;
            case DungeonMode.CHAOS_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Chaos;

                    sTitle = LanguageManager.GetText("UiText_921");
                }
                break;
            case DungeonMode.EVENT_MODE: {
                    itemType = NobDefine.ITEM_TYPE.Stamina_Story;

                    sTitle = LanguageManager.GetText("EventText_13");
                }
                break;
        }

        // The icon is looked up even when itemType is still NONE, for modes without a case above.
        m_SpEnergyImage.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData((int)itemType).iconName;

        if (m_mapInfo != null) {
            // Shown as a negative cost, so an energyUse of 6 displays "-6".
            m_lbEnergyCount.text = "-" + m_mapInfo.energyUse.ToString();

            m_lbTitle.text = sTitle.ToString();



            m_lbStageTitle.text = m_mapInfo.stageTitle;
            // Story text stores line breaks as the two characters backslash and n, and this
            // converts them to real newlines.
            m_lbStageStory.text = m_mapInfo.stageStory.Replace("\\n", "\n");

            if (m_CurMode.Equals(DungeonMode.TOWER_MODE) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(m_mapInfo)) {
                // Derived from the stat rate constant: a rate of 0.8 gives (1 - 0.8) * 100 = 20,
                // and "N0" formats it with no decimals, so "20" goes into the message.
                string sbMessage = string.Format(LanguageManager.GetText("UiText_999"), ((1 - NobDefine.Constant.CLEARED_TOWERMONSTER_STATRATE) * 100).ToString("N0"));
                m_lbClearedTower.text = sbMessage;
            }
            else {
                m_lbClearedTower.text = string.Empty;
            }
        }

        // The top menu shows the currency that matches this mode's stamina type.
        LobbyUIManager.Instance.topMenu.SetMode(itemType);

        // The dialogue toggle and its check start hidden. Only the story/tower branch below can
        // show the toggle again.
        NGUITools.SetActive(m_showDialogueObj.gameObject, false);
        NGUITools.SetActive(m_showDialogueSpr.gameObject, false);

        // Active for every mode except story.
        m_dark.SetActive(!m_CurMode.Equals(DungeonMode.STORY_MODE));

        // Story and tower need map info to decide the toggle's state, while wave always offers
        // continue and every other mode hides it.
        if ((m_CurMode.Equals(DungeonMode.STORY_MODE) || m_CurMode.Equals(DungeonMode.TOWER_MODE)) && m_mapInfo != null) {
            // A stage index beyond the mode's LastIdx cannot be continued. With LastIdx 12, stage
            // 13 gets a gray toggle forced off, while stage 12 stays white.
            if (m_mapInfo.tableIndex > Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx) {
                // A 0.01 second tween makes the gray color change effectively immediate.
                TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.gray);
                m_btnContiStart.Set(false);
            }
            else {
                TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.white);
                m_btnContiStart.enabled = true;


                // The dialogue option appears only when the stage has a start or end dialogue, and
                // its check is shown off.
                if (m_mapInfo.startDialogue > 0 || m_mapInfo.endDialogue > 0) {
                    NGUITools.SetActive(m_showDialogueObj.gameObject, true);
                    NGUITools.SetActive(m_showDialogueSpr.gameObject, false);
                };
            }

            // The toggle becomes visible in both branches above, grayed or not.
            m_btnContiStart.gameObject.SetActive(true);

            // Refreshes the label color after the toggle's state may have changed.
            m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
        else if (m_CurMode.Equals(DungeonMode.WAVE_MODE)) {
            TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.white);
            m_btnContiStart.enabled = true;
            m_btnContiStart.gameObject.SetActive(true);

            m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
        else {
            // Continue is not offered in any other mode.
            m_btnContiStart.gameObject.SetActive(false);
        }

        base.Show();

        // The top-menu title shows the enter-button text chosen above ("UiText_911" by default,
        // "UiText_918" for story).
        LobbyUIManager.Instance.topMenu.m_lbTitle.text = sEnterButtonText;

        // During a continue run, the buff toggles come from the flag saved by ContinueManager
        // instead of the player's last BuffFlag.
        if (Singleton<ContinueManager>.Instance.IsContinue) {
            m_buffWidget.SetToggleByFlag(Singleton<ContinueManager>.Instance.BuffFlag, bStaminaBarActive);

            // Once the play limit is reached, the run ends and the toggle is cleared, so no
            // further entry is scheduled.
            if (Singleton<ContinueManager>.Instance.MaxPlayCount()) {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, true, null, string.Empty, LanguageManager.GetText("UiText_106"), string.Empty, null, "Close");
                Singleton<ContinueManager>.Instance.EndContinue();

                m_btnContiStart.value = false;
            }
            else {
                // Auto-entry after 2 seconds through Unity's Invoke by method name.
                // MonvDungeonByContinue checks IsContinue again, so ending the run within the
                // delay cancels the entry.
                Invoke("MonvDungeonByContinue", 2.0f);
            }
        }
        else {
            // With no continue run, the toggle is forced off, its panel is closed, and the buffs
            // restore from the player's last stored BuffFlag, which MoveDungeon writes.
            m_btnContiStart.Set(false);
            m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();

            CloseContiWindow();
            m_buffWidget.SetToggleByFlag(Singleton<WorldData>.Instance.m_playerData.BuffFlag, bStaminaBarActive);
        }
    }

    public override void Close() {
        base.Close();
    }

    /// <summary>
    /// Sets the character screen's selection type to PartyManager before opening the Character UI.
    /// </summary>
    void OpenDeckSetting() {
        EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
    }

    /// <summary>
    /// Called by name from the "inventory full" popups. It closes that popup first, then opens the
    /// character screen in Character_Info mode.
    /// </summary>
    void OpenCharacterWindow() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.Character_Info;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
    }

    /// <summary>
    /// Target of the delayed Invoke in Show. The recheck stops auto-entry if the continue run ended
    /// during the wait.
    /// </summary>
    void MonvDungeonByContinue() {
        if (Singleton<ContinueManager>.Instance.IsContinue) {
            MoveDungeon();
        }
    }

    /// <summary>
    /// First step of the transition after a successful start. It closes any popup, blocks escape,
    /// shows the loading indicator, then tweens the usePoint node for 0.3 s. The node is first
    /// snapped to zero and then tweened to zero, so this step moves nothing and only delays the
    /// slide-out by 0.3 s.
    /// </summary>
    void OnDungeonMoveSlideIn() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        LobbyUIManager.Instance.b_ableEscape = false;

        Singleton<IndicatorManager>.Instance.show(true);
        m_Deck.transform.Find("btnEnterStage/usePoint").transform.localPosition = Vector3.zero;
        Hashtable p1 = new Hashtable();
        p1.Add("position", Vector3.zero);
        p1.Add("islocal", true);
        p1.Add("time", 0.3f);
        p1.Add("easetype", iTween.EaseType.easeOutQuad);
        p1.Add("oncompletetarget", this.gameObject);
        // iTween calls OnDungeonMoveSlideOut by name on this object when the tween ends, so
        // renaming it breaks the chain.
        p1.Add("oncomplete", "OnDungeonMoveSlideOut");

        iTween.MoveTo(m_Deck.transform.Find("btnEnterStage/usePoint").gameObject, p1);
    }

    /// <summary>
    /// Second step: the usePoint node eases upward 60 units in local space over 0.3 s, and
    /// LoadScene runs by name when the tween finishes.
    /// </summary>
    void OnDungeonMoveSlideOut() {
        Hashtable p1 = new Hashtable();
        p1.Add("position", new Vector3(0, 60f, 0));
        p1.Add("islocal", true);
        p1.Add("time", 0.3f);
        p1.Add("easetype", iTween.EaseType.easeInQuad);
        p1.Add("oncompletetarget", this.gameObject);
        p1.Add("oncomplete", "LoadScene");

        iTween.MoveTo(m_Deck.transform.Find("btnEnterStage/usePoint").gameObject, p1);
    }

    /// <summary>
    /// Entry point for the enter button and for continue runs. It runs the common checks (deck,
    /// buff gold), stores the buff choice, then per mode checks stamina and inventory room and
    /// sends the start request.
    /// </summary>
    public void MoveDungeon() {
        // Blocks repeated taps while the request is pending. Every early return below re-enables
        // it, and on success it stays off into the scene load.
        m_btnEnterStage.GetComponent<BoxCollider>().enabled = false;
        
        // Chooses the popup style. Continue runs get plain message popups and end the run, while
        // manual entries get popups that link to the character screen or the shop.
        var isContinue = Singleton<ContinueManager>.Instance.IsContinue;

        //편성 여부 확인
        if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty()) {
            if (isContinue) {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_922"), null, "CloseWindow");
                Singleton<ContinueManager>.Instance.EndContinue();

                m_btnContiStart.value = false;
            }
            else {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_923"), null, "CloseWindow");
            }

            m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
            return;
        }

        int nCost = 0;
        NobDefine.Buff_Flag flag = NobDefine.Buff_Flag.None;

        // Reads the gold cost and flag of the buffs currently selected in the buff widget.
        m_buffWidget.GetCost(out nCost, out flag);

        // The cost is cast to ulong to compare with the gold balance, so a negative nCost would
        // wrap to a huge value and fail this check.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)nCost) {
            if (isContinue) {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                    true,
                    null,
                    "",
                    LanguageManager.GetText("UiText_924"),
                    LanguageManager.GetText("UiText_925"),
                    null,
                    "Close");

                Singleton<ContinueManager>.Instance.EndContinue();

                m_btnContiStart.value = false;
            }
            else {
                // The lacking-goods type is set before Open, and the popup's callback
                // "RequestEmptyCurrency" is invoked on the popup's own object.
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,
                    false,
                    LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                    "RequestEmptyCurrency",
                    "",
                    "",
                    null,
                    "Close");
            }

            m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
            return;
        }

        // The buff choice is stored before any request. Success handlers deduct BuffCost as gold,
        // GetBuyWaveStamina reuses it, and Show restores BuffFlag next time.
        Singleton<WorldData>.Instance.m_playerData.BuffCost = nCost;
        Singleton<WorldData>.Instance.m_playerData.BuffFlag = flag;

        // Entering through this window always clears the friend-battle flag.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;
        var cur_mode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
        switch (cur_mode) {
            case DungeonMode.DAILY_MODE: {
                    // Daily entry needs at least one stamina point, and unlike story and tower it
                    // does not compare against energyUse.
                    if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount <= 0) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Daily;
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true,
                            null,
                            "",
                            "",
                            "", null,
                            "Close");

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
                        return;
                    }

                    // Daily needs room for one more item in each of three inventories. With a max
                    // of 50, 49 characters passes (50 > 50 is false) and 50 characters is blocked
                    // (51 > 50).
                    if (Singleton<WorldData>.Instance.m_playerData.GetCharCount() + 1 > Singleton<WorldData>.Instance.m_playerData.MaxCharCount) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("UiText_926"),
                            LanguageManager.GetText("UiText_927"),
                            null,
                            "Close");

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxItemCount) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("UiText_928"),
                            LanguageManager.GetText("UiText_929"),
                            null,
                            "Close");

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("soulweapon_18"),
                            LanguageManager.GetText("UiText_929"),
                            null,
                            "Close");

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    // The start request carries the stage table index and the buff gold. Failures
                    // go to OnFailDaily.
                    Req packet = new Req();
                    packet.protocol = noblesse.Protocol.name.START_DAILY_DUNGEON;
                    packet.start_daily_dungeon = new noblesse.Packet.StartDailyDungeon.Req();
                    packet.start_daily_dungeon.dungeon_id = m_mapInfo.tableIndex;
                    packet.start_daily_dungeon.buff_gold = nCost;

                    Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveDaily, OnFailDaily);
                    break;
                }
            case DungeonMode.STORY_MODE: {
                    // Story stamina must cover energyUse unless the account has the
                    // FreeActionPoint_Story buff.
                    if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount < m_mapInfo.energyUse &&
                        !Singleton<WorldData>.Instance.m_playerData.HasAccountBuff(NobDefine.AccountBuffIndex.FreeActionPoint_Story)
                            ) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Story;
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,
                            false,
                            LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                            "RequestEmptyCurrency",
                            "",
                            "",
                            null,
                            "Close");

                        if (isContinue) {
                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
                        return;
                    }

                    // Story needs room for MAX_REWARD_ITEM new entries per inventory. With a
                    // constant of 3 and a max of 50, 47 characters passes (50) and 48 is blocked
                    // (51).
                    if (Singleton<WorldData>.Instance.m_playerData.GetCharCount() + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxCharCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("UiText_926"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("UiText_926"),
                                LanguageManager.GetText("UiText_927"),
                                null,
                                "Close");
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxItemCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("UiText_928"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("UiText_928"),
                                LanguageManager.GetText("UiText_929"),
                                null,
                                "Close");
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("soulweapon_18"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("soulweapon_18"),
                                LanguageManager.GetText("UiText_929"),
                                null,
                                "Close");
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    Req packet = new Req();
                    packet.protocol = noblesse.Protocol.name.START_STORY_STAGE;
                    packet.start_story_stage = new noblesse.Packet.StartStoryStage.Req();
                    packet.start_story_stage.stage_id = m_mapInfo.tableIndex;
                    packet.start_story_stage.buff_gold = nCost;

                    // Only a success handler is passed. OnReciveStory handles non-success results
                    // itself through OnResultFailed.
                    Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveStory);
                    break;
                }
            case DungeonMode.WAVE_MODE: {
                    // Wave checks its own stamina and may offer a ruby purchase, so the buff cost
                    // is passed along for the later request.
                    IntoWave(nCost);

                    break;
                }
            case DungeonMode.TOWER_MODE: {
                    // Tower compares stamina to energyUse with no account-buff exemption. A manual
                    // entry gets a toast instead of a shop popup.
                    if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount < m_mapInfo.energyUse) {

                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("UiText_930"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.17"))));
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
                        return;
                    }
                    Req packet = new Req();
                    packet.protocol = Protocol.name.START_TOWER_DUNGEON;
                    packet.start_tower_dungeon = new Packet.StartTowerDungeon.Req();
                    // The event-quest block is always present. event_update is true only when
                    // there is at least one quest to report, and the list is appended in that
                    // case.
                    packet.start_tower_dungeon.event_info = new EventQuestAction();

                    //등반중인 이벤트 퀘스트가 있는지 확인
                    List<EventQuestAction.UpdateAction> climbingList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN);
                    if (climbingList.Count == 0) {
                        packet.start_tower_dungeon.event_info.event_update = false;
                    }
                    else {
                        packet.start_tower_dungeon.event_info.event_update = true;
                        packet.start_tower_dungeon.event_info.update_list.AddRange(climbingList);
                    }

                    packet.start_tower_dungeon.stage_id = m_mapInfo.tableIndex;
                    packet.start_tower_dungeon.buff_gold = nCost;

                    Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveTower);
                    break;
                }
            case DungeonMode.PVP_MODE: {
                    // PVP entry does not use the buff cost.
                    IntoPvp();
                    break;
                }
            case DungeonMode.EVENT_MODE: {
                    // Event stages check inventory room first and then story stamina, sharing the
                    // story stamina pool, which Show also uses for the event icon.
                    if (Singleton<WorldData>.Instance.m_playerData.GetCharCount() + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxCharCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("UiText_926"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("UiText_926"),
                                LanguageManager.GetText("UiText_927"),
                                null,
                                "Close");
                        }


                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxItemCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("UiText_928"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("UiText_928"),
                                LanguageManager.GetText("UiText_929"),
                                null,
                                "Close");
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount) {
                        if (isContinue) {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                true,
                                null,
                                "",
                                LanguageManager.GetText("soulweapon_18"),
                                LanguageManager.GetText("UiText_925"),
                                null,
                                "Close");

                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }
                        else {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                                NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                                false,
                                base.gameObject,
                                "OpenCharacterWindow",
                                LanguageManager.GetText("soulweapon_18"),
                                LanguageManager.GetText("UiText_929"),
                                null,
                                "Close");
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;

                        return;
                    }

                    if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount < m_mapInfo.energyUse &&
                        !Singleton<WorldData>.Instance.m_playerData.HasAccountBuff(NobDefine.AccountBuffIndex.FreeActionPoint_Story)
                            ) {
                        LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Story;
                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,
                            false,
                            LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                            "RequestEmptyCurrency",
                            "",
                            "",
                            null,
                            "Close");

                        if (isContinue) {
                            Singleton<ContinueManager>.Instance.EndContinue();

                            m_btnContiStart.value = false;
                        }

                        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
                        return;
                    }


                    {
                        Req packet = new Req();
                        packet.protocol = noblesse.Protocol.name.EVENT_STAGE_START;
                        packet.event_stage_start = new noblesse.Packet.EventStageStart.Req();
                        packet.event_stage_start.dungeon_id = m_mapInfo.tableIndex;
                        packet.event_stage_start.buff_gold = nCost;

                        // The same handler receives success and failure, and it branches on the
                        // result code.
                        Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveEventMap, OnReciveEventMap);
                    }

                    break;
                }
            default:
                // Modes that Show handles but that have no entry path here, such as RAID_MODE,
                // SECRET_MODE and CHAOS_MODE, end in this toast.
                CommonMsgBox.ShowToastMessage("undefined type : " + cur_mode);
                break;
        }

    }

    /// <summary>
    /// Starts the tutorial stage with no buffs and forces story mode, using the stage index from
    /// m_mapInfo set by a prior Show. The reward box ids are copied into a list and stored on the
    /// player data before sending; with no arguments the stored list is empty.
    /// </summary>
    public void MoveTutorialDungeon(params int[] rewardBoxs) {
        Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
        Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.STORY_MODE;

        Req packet = new Req();
        packet.protocol = noblesse.Protocol.name.TUTORIAL_STAGE_START;
        packet.tutorial_stage_start = new noblesse.Packet.TutorialStageStart.Req();
        packet.tutorial_stage_start.stage_id = m_mapInfo.tableIndex;
        List<int> tempBox = new List<int>();

        for (int i = 0; i < rewardBoxs.Length; i++) {
            tempBox.Add(rewardBoxs[i]);
        }

        Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(tempBox);

        Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveTutorialDungeon);
    }

    /// <summary>
    /// With wave stamina above zero the run starts without ruby. Otherwise a continue run ends, or
    /// a manual entry gets a restart popup that calls GetBuyWaveStamina on confirm.
    /// </summary>
    void IntoWave(int cost) {
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave).curCount > 0) {
            WaveIn(false, cost);
        }
        else {
            if (Singleton<ContinueManager>.Instance.IsContinue) {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                    true,
                    null,
                    "",
                    LanguageManager.GetText("UiText_986"),
                    LanguageManager.GetText("UiText_925"),
                    null,
                    "Close");

                Singleton<ContinueManager>.Instance.EndContinue();

                m_btnContiStart.value = false;
            }
            else {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.ReStart_WaveDungeon,
                    gameObject,
                    "GetBuyWaveStamina"
                );
            }

            m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Confirm callback of the restart popup. It closes the popup and starts with ruby, reading the
    /// cost back from BuffCost stored by MoveDungeon.
    /// </summary>
    void GetBuyWaveStamina() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        WaveIn(true, Singleton<WorldData>.Instance.m_playerData.BuffCost);
    }

    void WaveIn(bool useRuby, int cost) {
        GetStartWave(useRuby, cost);
    }

    /// <summary>
    /// Builds the wave start request, attaching pending wave event quests the same way the tower
    /// request does. The ruby choice goes into is_cash.
    /// </summary>
    void GetStartWave(bool useRuby, int cost) {
        Req packet = new Req();
        packet.protocol = Protocol.name.START_WAVE_DUNGEON;
        packet.start_wave_dungeon = new Packet.StartWaveDungeon.Req();
        packet.start_wave_dungeon.event_info = new EventQuestAction();

        //이벤트 퀘스트 있는지 확인
        List<EventQuestAction.UpdateAction> waveList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN);
        if (waveList.Count == 0) {
            packet.start_wave_dungeon.event_info.event_update = false;
        }
        else {
            packet.start_wave_dungeon.event_info.event_update = true;
            packet.start_wave_dungeon.event_info.update_list.AddRange(waveList);
        }

        packet.start_wave_dungeon.buff_gold = cost;
        packet.start_wave_dungeon.is_cash = useRuby;

        // Both callbacks are OnReciveWave, which branches on the result code.
        Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveWave, OnReciveWave);
    }

    /// <summary>
    /// With PVP stamina the match starts without ruby. Otherwise the restart popup offers a
    /// purchase through GetBuyPvpStamina, and the collider is re-enabled while that popup is open.
    /// </summary>
    void IntoPvp() {
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_PVP).curCount > 0) {
            PvpIn(false);
        }
        else {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                NobDefine.LOBBY_POPUP_TYPE.ReStart_PVP,
                gameObject,
                "GetBuyPvpStamina");

            m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// pvp스테미너 구매
    /// </summary>
    void GetBuyPvpStamina() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        PvpIn(true);
    }

    /// <summary>
    /// 서버에 입장에 대한 패킷 보냄
    /// </summary>
    void PvpIn(bool useRuby) {
        GetStartPvp(useRuby);
    }

    /// <summary>
    /// Builds the PVP start request with any pending PVP-entry event quests, and sends the ruby
    /// choice as cash_flag.
    /// </summary>
    void GetStartPvp(bool useRuby) {
        Req packet = new Req();
        packet.protocol = Protocol.name.START_PVP;
        packet.start_pvp = new Packet.StartPVP.Req();
        packet.start_pvp.event_info = new EventQuestAction();

        //이벤트 퀘스트 여부 확인
        List<EventQuestAction.UpdateAction> pvpList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN);
        if (pvpList.Count == 0) {
            packet.start_pvp.event_info.event_update = false;
        }
        else {
            packet.start_pvp.event_info.event_update = true;
            packet.start_pvp.event_info.update_list.AddRange(pvpList);
        }

        packet.start_pvp.cash_flag = useRuby;

        Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnReciveStartPvp, OnReciveStartPvp);
    }

    /// <summary>
    /// On success it records the quests, takes the ticket count and timer from the server, deducts
    /// ruby if any was spent, loads the opponent's data, and starts the transition. It spends no
    /// buff gold and does not set IsContinue.
    /// </summary>
    void OnReciveStartPvp(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            //이벤트를 TUTOLIAL QUEST_TYPE_PVP_IN 값 저장
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN, 1);

            PlayerData myPlayerData = Singleton<WorldData>.Instance.m_playerData;
            PlayerData enemyPlayerData = Singleton<WorldData>.Instance.m_enemyData;

            myPlayerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_PVP, res.start_pvp.total_ticket, res.start_pvp.ticket_time);
            if (res.start_pvp.use_cash > 0) {
                Singleton<SDKManager>.Instance.LogSpendCredits("PVP", "BuyTicket", res.start_pvp.use_cash);
                myPlayerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, res.start_pvp.use_cash);
            }

            enemyPlayerData.SetPlayerPvpData(res.start_pvp);

            // 상대는 항상 첫번째 덱이 선택되었다고 가정
            enemyPlayerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN);

            Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;

            // The PVP scene comes from the current mode's LastInfo rather than from m_mapInfo.
            string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;
            m_storeSceneName = sceneName;

            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    /// <summary>
    /// Wave success: any ruby spent is logged and deducted, the quests are counted, the continue
    /// choice is committed, and the buff gold plus the used tickets are subtracted locally before
    /// the transition.
    /// </summary>
    void OnReciveWave(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            CommonMsgBox.close();

            if (res.start_wave_dungeon.use_cash > 0) {
                Singleton<SDKManager>.Instance.LogSpendCredits("Wave", "BuyTicket", res.start_wave_dungeon.use_cash);
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, res.start_wave_dungeon.use_cash);
            }

            //이벤트를 TUTOLIAL QUEST_TYPE_WAVE_DUNGEON_IN 값 저장
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN, 1);

            // The continue state is committed only once the server accepts the start, taken from
            // the toggle's current value.
            Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);
            // use_ticket is negated because UpdateActionPointData is given a signed change, so 1
            // ticket becomes -1.
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave, -res.start_wave_dungeon.use_ticket);

            m_storeSceneName = m_mapInfo.sceneName;

            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    /// <summary>
    /// Daily success counts the entry, and also a friend summon when a dungeon friend was chosen
    /// (UID above 0), then deducts the buff gold and starts the transition.
    /// </summary>
    void OnReciveDaily(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_IN, 1);

            if (Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID > 0) {
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON, 1);
            }

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);
            
            m_storeSceneName = m_mapInfo.sceneName;

            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    /// <summary>
    /// Listed errors show a message with the result formatted as a number by "{1:d}", so an enum
    /// value of 7 appears as "...-7", and the collider is re-enabled. Any other code goes to the
    /// network manager's generic handler.
    /// </summary>
    void OnFailDaily(Ack res) {
        if (res.result == Result.tag.ACCESS_TIME_ERROR || res.result == Result.tag.PREVIOUS_STAGE_ERROR || res.result == Result.tag.SAME_CHARACTER_GROUP || res.result == Result.tag.ACCESS_TIME_ERROR) {
            CommonMsgBox.ShowMsgBox(
                string.Format("{0}-{1:d}",
                LanguageManager.GetText("UiText_935"),
                res.result
                ), null, "CloseWindow");

            m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
        } else Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
    }

    /// <summary>
    /// Used for both success and failure of the event-stage request.
    /// </summary>
    void OnReciveEventMap(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            PlayerData myPlayerData = Singleton<WorldData>.Instance.m_playerData;
            Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;

            myPlayerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);
            // Story stamina is overwritten with the server's total and remaining time, then a
            // local energy notification is rescheduled.
            myPlayerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, res.event_stage_start.total_energy, res.event_stage_start.remain_time);
            LocalPushShooter.ShootEnergy(NobDefine.ITEM_TYPE.Stamina_Story);

            m_storeSceneName = m_mapInfo.sceneName;

            OnDungeonMoveSlideIn();
        }
        else if (res.result == Result.tag.ACCESS_TIME_ERROR) {
            OnFailDaily(res);   //일일 던전과 동일하게 처리
        }
        else if (res.result == Result.tag.ALL_CHAR_CLOSED) {   //파티를 구성하는 모든 케릭터가 봉인
            // OnResultFailed has no branch for ALL_CHAR_CLOSED, so this code ends in its generic
            // network-error branch without re-enabling the collider.
            OnResultFailed(res);
        }
        else Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
    }

    /// 스토리 
    void OnReciveStory(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            PlayerData myPlayerData = Singleton<WorldData>.Instance.m_playerData;

            myPlayerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_IN, 1);

            Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;
            myPlayerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);

            // The server decides whether stamina was spent. When use_energy_flag is false, the
            // local stamina is left unchanged.
            if (res.start_story_stage.use_energy_flag) {
                myPlayerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, res.start_story_stage.total_energy, res.start_story_stage.remain_time);
            }

            // The reward boxes returned by the server replace the stored story reward list before
            // the scene loads.
            myPlayerData.SetStoryRewardList(res.start_story_stage.box_list);
            LocalPushShooter.ShootEnergy(NobDefine.ITEM_TYPE.Stamina_Story);
            m_storeSceneName = m_mapInfo.sceneName;

            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    /// <summary>
    /// The result is not inspected, so the transition starts for any response.
    /// </summary>
    void OnReciveTutorialDungeon(Ack res) {
        m_storeSceneName = m_mapInfo.sceneName;

        OnDungeonMoveSlideIn();
    }

    /// <summary>
    /// Tower success records the event quest and entry count, commits the continue choice, deducts
    /// buff gold and stamina, and loads the scene chosen for this map.
    /// </summary>
    void OnReciveTower(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            //이벤트 퀘스트를 위해 저장
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN, 1);

            Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);

            // Two ways of lowering stamina: at a local count of exactly 5 it is set with
            // use_energy subtracted and 1800 passed as the timer value (5 and 1 give 4), and at
            // any other count it is only decreased by use_energy.
            if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount == 5) {
                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount - res.start_tower_dungeon.use_energy, 1800);
            }
            else {
                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower, -res.start_tower_dungeon.use_energy);
            }

            // The tower scene name comes from the stage data for this map, not from
            // m_mapInfo.sceneName.
            string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetTowerDungeonSceneName(m_mapInfo);
            m_storeSceneName = sceneName;
            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    /// <summary>
    /// Same ending as the other success handlers, with only the buff gold deducted and no stamina
    /// or quest updates.
    /// </summary>
    void ForceInto(Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);
            m_storeSceneName = m_mapInfo.sceneName;

            OnDungeonMoveSlideIn();
        }
        else {
            OnResultFailed(res);
        }
    }

    void OnClickClose() {
        LobbyUIManager.Instance.CloseWindow();
    }

    /// <summary>
    /// If the stage is beyond the mode's LastIdx (outside wave mode), it shows a toast and forces
    /// the toggle off and gray. Otherwise it opens the settings panel when no run is active, or
    /// plays a cancel sound when one is. IsContinue itself changes only in the success handlers.
    /// </summary>
    void OnClickContiStart() {
        if (!m_CurMode.Equals(DungeonMode.WAVE_MODE) && m_mapInfo.tableIndex > Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx) {
            string str = LanguageManager.GetText("ToastMsg.0003");
            CommonMsgBox.ShowToastMessage(str);

            m_btnContiStart.Set(false);
            TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.gray);
        }
        else {
            if (Singleton<ContinueManager>.Instance.IsContinue == false) {
                OpenContiWindow();
                m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
            }
            else {
                Singleton<SoundManager>.Instance.PlayUISound("ui_cancel");
            }
        }
    }

    /// <summary>
    /// Flips the check sprite and mirrors its visibility into the stage data's m_showDialogue flag.
    /// </summary>
    void OnClickShowDialogue() {
        NGUITools.SetActive(m_showDialogueSpr.gameObject, !m_showDialogueSpr.gameObject.activeSelf);

        Singleton<WorldData>.Instance.m_playerData.m_StageData.m_showDialogue = m_showDialogueSpr.gameObject.activeSelf;
    }

    /// <summary>
    /// Opens the continue-settings panel and syncs its three checks with the current
    /// ContinueManager flags.
    /// </summary>
    void OpenContiWindow() {
        NGUITools.SetActive(m_contiWindow.gameObject, true);

        UpdateToggle();
    }

    public void CloseContiWindow() {
        NGUITools.SetActive(m_contiWindow.gameObject, false);
    }

    /// <summary>
    /// Each check mark shows one ContinueManager stop condition, so this must run after any of them
    /// changes.
    /// </summary>
    void UpdateToggle() {
        m_toggle1.transform.Find("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndMaxLevel);
        m_toggle2.transform.Find("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndLose);
        m_toggle3.transform.Find("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndVibrate);
    }

    /// <summary>
    /// Each toggle handler flips one flag in ContinueManager and then redraws all three checks.
    /// </summary>
    void OnClickContinueToggle1() {
        Singleton<ContinueManager>.Instance.EndMaxLevel = !Singleton<ContinueManager>.Instance.EndMaxLevel;

        UpdateToggle();
    }

    void OnClickContinueToggle2() {
        Singleton<ContinueManager>.Instance.EndLose = !Singleton<ContinueManager>.Instance.EndLose;

        UpdateToggle();
    }

    void OnClickContinueToggle3() {
        Singleton<ContinueManager>.Instance.EndVibrate = !Singleton<ContinueManager>.Instance.EndVibrate;

        UpdateToggle();
    }

    /// <summary>
    /// Last step of the transition. It hides the indicator and runs the WorldData scene-load
    /// coroutine on this component, so the load stops if this object is deactivated or destroyed
    /// before it finishes.
    /// </summary>
    void LoadScene() {
        Singleton<IndicatorManager>.Instance.show(false);

        StartCoroutine(Singleton<WorldData>.Instance.LoadScene(m_storeSceneName, true));
    }

    /// <summary>
    /// Maps known failure codes to a popup or toast and then re-enables the enter button. Unknown
    /// codes go to the network manager's generic handler and return early, leaving the button
    /// disabled.
    /// </summary>
    void OnResultFailed(Ack res) {
        Result.tag result = res.result;
        if (result == Result.tag.CASH_LACK) {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,
                false,
                LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                "RequestEmptyCurrency",
                "",
                "",
                null,
                "Close");
        }
        else if (result == Result.tag.TICKET_LACK) {
            // The localized format is filled with the item name, then passed through
            // JosaTranslator before being shown.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.16"))));
        }
        else if (result == Result.tag.PREVIOUS_STAGE_ERROR) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_934"));
        }
        else if (result == Result.tag.TUTORIAL_ERROR) {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5701");
        }
        else if (result == Result.tag.INVEN_MAX_HERO) {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("UiText_926"),
                            LanguageManager.GetText("UiText_927"),
                            null,
                            "Close");
        }
        else if (result == Result.tag.INVEN_MAX_BLOODSTONE) {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("UiText_928"),
                            LanguageManager.GetText("UiText_929"),
                            null,
                            "Close");
        }
        else if (result == Result.tag.INVEN_MAX_SOULWEAPON) {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                            NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
                            false,
                            base.gameObject,
                            "OpenCharacterWindow",
                            LanguageManager.GetText("soulweapon_18"),
                            LanguageManager.GetText("UiText_929"),
                            null,
                            "Close");
        }
        else if (result == Result.tag.EVENT_STAGE_ENTER_OVER) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_932"));
        }
        else {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }

        m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Closes the popup and asks the shop to handle the action-point currency.
    /// </summary>
    void OpenShop() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
    }
}
