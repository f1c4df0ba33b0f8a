/*
 * Shows the amount and refill timer of one stamina type in the lobby top menu, and uses a
 * drop-down of per-type buttons to send the player to the content that spends it. Init caches the
 * children and binds the main, plus and dark-background buttons. It also initialises every
 * TopMenuBtnItemActionPoint under "Object" with OnClickItem as their callback, and subscribes to
 * action point changes so that Draw reruns. Picking an item sets m_CurType; if the content is
 * available, it clears the lobby UI, sets the stage mode and opens the matching screens. For
 * daily, PVP, wave and tower, a failed requirement restores the previous type and shows a toast.
 */
using UnityEngine;
using static noblesse.Define;

public class TopMenuActionPoint : MonoBehaviour
{
    private Transform m_tDropDown;
    private TopMenuBtnItemActionPoint[] m_btns;

    private UISprite m_spIcon;
    private UILabel m_lbAmount;
    private UILabel m_lbTime;

    private NoblessButton m_btn;
    private NoblessButton m_btnPlus;
    private NoblessButton m_Dark;

    private ActionPointInfo m_curData;

    /// <summary>
    /// The selected stamina type. Draw reads it and OnClickItem changes it; it starts as story
    /// stamina.
    /// </summary>
    public NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;
    
    public void Init()
    {
        m_spIcon = transform.Find("Sprite").GetComponent<UISprite>();
        m_lbAmount = transform.Find("Text").GetComponent<UILabel>();
        m_lbTime = transform.Find("LabelTime").GetComponent<UILabel>();

        m_btn = transform.GetComponent<NoblessButton>();
        // Handler names are passed as strings, so the compiler does not check them against the
        // private methods below.
        m_btn.setMethod(gameObject, "OnClickMenu", string.Empty, string.Empty);

        m_btnPlus = transform.Find("btnPlus").GetComponent<NoblessButton>();
        m_btnPlus.setMethod(gameObject, "OnClickPlusBtn", string.Empty, string.Empty);
        m_btnPlus.IsScaleChange = false;

        m_tDropDown = transform.Find("Object");
        m_Dark = m_tDropDown.Find("spDark").GetComponent<NoblessButton>();
        m_Dark.setMethod(gameObject, "Close", string.Empty, string.Empty);
        // Passing true also finds item buttons on inactive objects, which matters once the
        // drop-down is hidden.
        m_btns = m_tDropDown.GetComponentsInChildren<TopMenuBtnItemActionPoint>(true);

        foreach (TopMenuBtnItemActionPoint btnItem in m_btns)
            btnItem.init(gameObject, "OnClickItem");

        m_tDropDown.gameObject.SetActive(false);

        // Paired with the removal in OnDestroy, so the action point data does not keep calling a
        // destroyed menu.
        WorldData.Instance.m_playerData.m_ActionPointData.OnChange += OnChange;
        Draw();
    }

    void OnDestroy()
    {
        // Unsubscribes only while the WorldData singleton reports isInit and player data is
        // non-null, so teardown does not touch a missing instance.
        if (Singleton<WorldData>.isInit && WorldData.Instance.m_playerData != null)
            WorldData.Instance.m_playerData.m_ActionPointData.OnChange -= OnChange;
    }

    /// <summary>
    /// The changed type is ignored, so a change to any stamina type redraws the selected one.
    /// </summary>
    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        Draw();
    }

    private void OnClickMenu()
    {
        // While fierce battle matching is active, the drop-down cannot open and a toast is shown
        // instead.
        if (LobbyUIManager.Instance.IsActiveFierceBattleMatching())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5735"));
            return;
        }

        // Refreshes every item's count before the list is shown. Items also redraw themselves
        // through their own change subscription.
        foreach (TopMenuBtnItemActionPoint btnItem in m_btns)
            btnItem.DrawImage();

        m_tDropDown.gameObject.SetActive(!m_tDropDown.gameObject.activeSelf);
    }

    private void OnClickItem(GameObject obj) {
        m_tDropDown.gameObject.SetActive(false);

        TopMenuBtnItemActionPoint btn = obj.GetComponent<TopMenuBtnItemActionPoint>();

        NobDefine.ITEM_TYPE beforeType = m_CurType;

        // If the clicked object has no item component, m_CurType stays as it was and the switch
        // runs for the current type.
        if (btn != null)
            m_CurType = btn.m_type;

        switch (m_CurType)
        {
            case NobDefine.ITEM_TYPE.Stamina_Daily:

                // Daily needs a level at or above its content level. Tower, further down, needs a
                // level strictly above.
                if (WorldData.Instance.m_playerData.Level >= NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.DAILY_MODE;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                }
                else
                {
                    m_CurType = beforeType;
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_604"));
                }

                break;

            case NobDefine.ITEM_TYPE.Stamina_PVP:

                // PVP and wave are gated on having cleared a stage, not on player level.
                if (WorldData.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.PVP_MODE;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
                }
                else
                {
                    m_CurType = beforeType;
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_602"));
                }

                break;

            case NobDefine.ITEM_TYPE.Stamina_Raid:

                // A RegisterGuild of 0 is treated as no guild: a toast is shown and the Garmun
                // screen opens without clearing the UI. Otherwise the UI is cleared and IsRaidMove
                // is set before the same screen opens.
                if (WorldData.Instance.m_playerData.m_guildData.RegisterGuild == 0) //가입한 길드 없을 때
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_802"));
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
                }
                else
                {
                    LobbyUIManager.Instance.ClearUI();

                    EventLobbyGarmun.IsRaidMove = true;

                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
                }

                break;

            // Secret has no requirement and always opens.
            case NobDefine.ITEM_TYPE.Stamina_Secret:
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.SECRET_MODE;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                break;

            // Story opens SelectAct and StoryStageInfo instead of the extra-mode screens the other
            // types use.
            case NobDefine.ITEM_TYPE.Stamina_Story:
                LobbyUIManager.Instance.ClearUI();

                WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.STORY_MODE;
                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
                break;

            case NobDefine.ITEM_TYPE.Stamina_Wave:

                if (WorldData.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.WAVE_MODE;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                }
                else
                {
                    m_CurType = beforeType;
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_603"));
                }

                break;

            case NobDefine.ITEM_TYPE.Stamina_Tower:

                if (WorldData.Instance.m_playerData.Level > NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = DungeonMode.TOWER_MODE;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
                }
                else
                {
                    m_CurType = beforeType;
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_606"));
                }

                break;
            case NobDefine.ITEM_TYPE.Stamina_Chaos:

                // Chaos needs IsContentOpen and CheckEnterFierceBattle to both pass. When content
                // is not open, a fixed message box is shown instead of a localized toast.
                if (Singleton<WorldData>.Instance.IsContentOpen)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.CheckEnterFierceBattle())
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.CHAOS_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
                    }
                    else
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_5762");
                    }
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow", UIWidget.Pivot.Center);
                }

                break;

            case NobDefine.ITEM_TYPE.Stamina_Garmun:

                if (WorldData.Instance.m_playerData.m_guildData.RegisterGuild == 0) // 가입한 길드 없을 때
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_803"));
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
                }
                else
                {
                    LobbyUIManager.Instance.ClearUI();

                    EventLobbyGarmun.IsGuildBattleMove = true;

                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
                }

                break;
            // Power warfare opens its screens without setting a stage mode.
            case NobDefine.ITEM_TYPE.Stamina_PowerWarfare:

                if(WorldData.Instance.IsContentOpen)
                {
                    LobbyUIManager.Instance.ClearUI();

                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareInfo);
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow", UIWidget.Pivot.Center);
                }

                break;

            case NobDefine.ITEM_TYPE.Stamina_WorldBoss:
                if (WorldData.Instance.IsContentOpen)
                {
                    // World boss requires the stage WORLD_BOSS_ABLE_STATE_IDX to be cleared. Its
                    // data is reset before the WorldBoss screen opens.
                    bool sevretClear = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(
                        NobDefine.Constant.WORLD_BOSS_ABLE_STATE_IDX
                    );

                    if (sevretClear)
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.WORLD_BOSS_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);

                        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.ResetData();

                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.WorldBoss);
                    }
                    else
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_958"));
                    }
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow", UIWidget.Pivot.Center);
                }
            break;
                    
        }
    }

    public void Draw() {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so a late
        // change callback does nothing.
        if (this == null)
            return;

        // Assumes the item table has an entry for the current type; a missing entry would fail on
        // iconName.
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;
        // The plus button is shown only for story stamina.
        m_btnPlus.gameObject.SetActive(m_CurType == NobDefine.ITEM_TYPE.Stamina_Story ? true : false);

        m_curData = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_CurType);

        // Secret stamina shows only its current count; every other type shows "current / max".
        if(m_CurType == NobDefine.ITEM_TYPE.Stamina_Secret)
            m_lbAmount.text = Util.IntToStrBySpecificCulture(m_curData.curCount);                
        else
            m_lbAmount.text = Util.IntToStrBySpecificCulture(m_curData.curCount) + " / " +
                Util.IntToStrBySpecificCulture(m_curData.maxCount);

        ActionPointInfo data = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_CurType);
        // A leftTime above zero is shown as minutes and seconds; otherwise the label is cleared.
        m_lbTime.text = data.leftTime > 0 ? Util.GetTimeStringMMSS(data.leftTime) : string.Empty;
    }

    /// <summary>
    /// Bound to the dark background so that a click outside the list closes it.
    /// </summary>
    private void Close()
    {
        m_tDropDown.gameObject.SetActive(false);
    }

    private void OnClickPlusBtn()
    {
        // The action point shop opens only while b_ableEscape is true.
        if (LobbyUIManager.Instance.b_ableEscape)
        {
            EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
        }
    }
}
