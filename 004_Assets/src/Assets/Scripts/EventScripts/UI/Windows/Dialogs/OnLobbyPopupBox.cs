/*
 * Runs one reusable modal popup for the lobby, which can show any of thirteen content widgets
 * together with a center button or a left/right button pair. Init finds every child by a fixed
 * path, initializes each widget once and hides the popup, so it must run before any Open or Close
 * call. Each Open overload follows the same steps: it hides all widgets through Close_Widget,
 * fills one widget, wires the buttons by giving each a target GameObject and a function name, sets
 * the upper and lower message labels, and then plays the open animation in OnPopupBoxScaleUp.
 * Close undoes the button tweens and hides everything again. Two fields carry state between calls:
 * a caller sets m_lack_goodsType before a Lack_Goods open, and that open writes m_naviShopType,
 * which RequestEmptyCurrency reads later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;
using NobDefine;

/// <summary>
/// The popup has only one set of three buttons and two labels, and every overload shares them. An
/// overload must therefore reassign the label, target and function name of each button it shows, or
/// the button keeps the values left by the previous opening.
/// </summary>
public class OnLobbyPopupBox : MonoBehaviour
{
    /// <summary>
    /// Cached in Init and used as the root for every Find, for the open tween, and for activating
    /// and hiding the popup.
    /// </summary>
    protected Transform m_transform;

    /// <summary>
    /// The "BG_Round_100" child, which holds the buttons and message labels. Some overloads switch
    /// its "patton_100" child on again, and the reward list hides it.
    /// </summary>
    protected Transform m_background;

    #region Buttons
    /// <summary>
    /// These buttons are wired only through their target and functionName fields. Every dismiss
    /// action in this class names "Close" on this popup's own GameObject.
    /// </summary>
    protected NoblessButton m_btnLeft;
    protected NoblessButton m_btnCenter;
    protected NoblessButton m_btnRight;
    /// <summary>
    /// The upper and lower message labels. Every overload overwrites both, and an empty string
    /// blanks a label.
    /// </summary>
    protected UILabel m_lbMsg_UP;
    protected UILabel m_lbMsg_Down;
    #endregion

    #region Widgets
    /// <summary>
    /// The parent of every Widget_TypeN child. Close_Widget hides all of its direct children, so at
    /// most the one widget chosen by an overload is visible.
    /// </summary>
    protected Transform m_trPopupWidget;
    protected OnFunctionBoxType1 m_functionType_1;
    protected OnFunctionBoxType2 m_functionType_2;
    protected OnFunctionBoxType3 m_functionType_3;
    protected OnFunctionBoxType4 m_functionType_4;
    protected OnFunctionBoxType5 m_functionType_5;
    protected OnFunctionBoxType6 m_functionType_6;
    protected OnFunctionBoxType7 m_functionType_7;
    protected OnFunctionBoxType8 m_functionType_8;
    protected OnFunctionBoxType9 m_functionType_9;
    /// <summary>
    /// The only public widget. The Purchase_SlotExtend case reads its invenType to choose the
    /// message key, so a caller must set invenType before opening that type.
    /// </summary>
    public OnFunctionBoxType10 inventoryExtendsPopup;
    protected OnFunctionBoxType11 m_functionType_11;
    protected OnFunctionBoxType12 m_functionType_12;
    protected OnFunctionBoxType13 m_functionType_13;
    #endregion

    /// <summary>
    /// Read only by the Lack_Goods case of the confirmation overload, so the caller must assign it
    /// before that call. A value with no matching case falls to the placeholder texts.
    /// </summary>
    public NobDefine.ITEM_TYPE m_lack_goodsType;
    /// <summary>
    /// Written by each Lack_Goods branch and read by RequestEmptyCurrency. SHOP_TYPE.NONE makes
    /// that method log an error and return without doing anything.
    /// </summary>
    public NobDefine.SHOP_TYPE m_naviShopType;

    /// <summary>
    /// Looks up children by hard-coded hierarchy paths. If a prefab child is renamed or moved,
    /// Transform.Find returns null and the chained GetComponent call throws a
    /// NullReferenceException, so the paths and the prefab have to stay in step.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        // NGUI draws panels with a higher depth over those with a lower depth, so this fixed value
        // decides which other lobby panels the popup covers.
        m_transform.GetComponent<UIPanel>().depth = 299;

        // Calling .transform on a Transform returns the same Transform, so this stores the
        // "BG_Round_100" child itself.
        m_background = m_transform.Find("BG_Round_100").transform;

        #region Buttons
        // The buttons and labels sit under BG_Round_100, so hiding that background subtree would
        // hide them as well.
        m_btnLeft = m_transform.Find("BG_Round_100/Btn_Left").GetComponent<NoblessButton>();
        m_btnLeft.IsScaleChange = true;
        m_btnCenter = m_transform.Find("BG_Round_100/Btn_Center").GetComponent<NoblessButton>();
        m_btnCenter.IsScaleChange = true;
        m_btnRight = m_transform.Find("BG_Round_100/Btn_Right").GetComponent<NoblessButton>();
        m_btnRight.IsScaleChange = true;
        m_lbMsg_UP = m_transform.Find("BG_Round_100/msg1").GetComponent<UILabel>();
        m_lbMsg_Down = m_transform.Find("BG_Round_100/msg2").GetComponent<UILabel>();
        #endregion

        #region Widgets
        // Stored so that Close_Widget can walk its children. The widget lookups below use full
        // paths and do not go through this reference.
        m_trPopupWidget = m_transform.Find("Widget").transform;

        // Each widget's Init runs once here. After that the overloads call only Set, so any setup
        // that Set relies on must happen in these Init calls.
        m_functionType_1 = m_transform.Find("Widget/Widget_Type1").GetComponent<OnFunctionBoxType1>();
        m_functionType_1.Init();
        m_functionType_2 = m_transform.Find("Widget/Widget_Type2").GetComponent<OnFunctionBoxType2>();
        m_functionType_2.Init();
        m_functionType_3 = m_transform.Find("Widget/Widget_Type3").GetComponent<OnFunctionBoxType3>();
        m_functionType_3.Init();
        m_functionType_4 = m_transform.Find("Widget/Widget_Type4").GetComponent<OnFunctionBoxType4>();
        m_functionType_4.Init();
        m_functionType_5 = m_transform.Find("Widget/Widget_Type5").GetComponent<OnFunctionBoxType5>();
        m_functionType_5.Init();
        m_functionType_6 = m_transform.Find("Widget/Widget_Type6").GetComponent<OnFunctionBoxType6>();
        m_functionType_6.Init();
        m_functionType_7 = m_transform.Find("Widget/Widget_Type7").GetComponent<OnFunctionBoxType7>();
        m_functionType_7.Init();
        m_functionType_8 = m_transform.Find("Widget/Widget_Type8").GetComponent<OnFunctionBoxType8>();
        m_functionType_8.Init();
        m_functionType_9 = m_transform.Find("Widget/Widget_Type9").GetComponent<OnFunctionBoxType9>();
        m_functionType_9.Init();
        // The type-10 widget goes into the public inventoryExtendsPopup field and not an
        // m_functionType_10 field. Open never calls Set on it; it is only toggled active.
        inventoryExtendsPopup = m_transform.Find("Widget/Widget_Type10").GetComponent<OnFunctionBoxType10>();
        inventoryExtendsPopup.Init();
        m_functionType_11 = m_transform.Find("Widget/Widget_Type11").GetComponent<OnFunctionBoxType11>();
        m_functionType_11.Init();
        m_functionType_12 = m_transform.Find("Widget/Widget_Type12").GetComponent<OnFunctionBoxType12>();
        m_functionType_12.Init();
        m_functionType_13 = m_transform.Find("Widget/Widget_Type13").GetComponent<OnFunctionBoxType13>();
        m_functionType_13.Init();
        #endregion

        // Starts hidden. OnPopupBoxScaleUp is the only place in this class that turns the root on,
        // and Close turns it off again.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    //오픈
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<RewardTableData> datas, string upMsg, string downMsg = "", string title = "UiText_631")
    {
        // Overload for reward table rows. Only Reward_List fills a widget (type 11, with the title
        // key). For any other type no widget shows, but the center close button and both messages
        // are still set and the popup still opens.
        m_background.Find("patton_100").gameObject.SetActive(true);
        // Runs before the switch so that only the widget chosen below stays visible. If it ran
        // after, it would hide the widget that was just filled.
        Close_Widget();

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
                // This only lasts until the next overload that starts by switching "patton_100"
                // on. Overloads that never touch it leave whatever state the last call set.
                m_background.Find("patton_100").gameObject.SetActive(false);
                m_functionType_11.Set(datas, title);
                break;
        }

        // A single acknowledge button. It targets this popup and calls Close, so pressing it only
        // dismisses the popup.
        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";

        // Both side buttons are hidden explicitly because a previous two-button opening may have
        // left them active.
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);

        // The caller's texts are used as given, with no localization lookup. downMsg defaults to
        // empty, which clears the lower label.
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = downMsg;

        // This must be the last step: it activates the root and starts the scale tween only after
        // every label and widget has been filled.
        OnPopupBoxScaleUp();
    }


	/// <summary>
	/// Same layout as the reward-table overload, but it takes server item infos and fills widget
	/// type 8. It also has no title parameter and does not hide "patton_100".
	/// </summary>
	public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<noblesse.Common.ItemInfo> datas, string upMsg, string downMsg = "")
	{
		m_background.Find("patton_100").gameObject.SetActive(true);
		Close_Widget();
		
		switch (type)
		{
		case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
			m_functionType_8.Set(datas);
			break;
		}
		
		m_btnCenter.SetLabelKey("DefaultLocal_34");
		m_btnCenter.target = gameObject;
		m_btnCenter.functionName = "Close";
		
		NGUITools.SetActive(m_btnLeft.gameObject, false);
		NGUITools.SetActive(m_btnRight.gameObject, false);
		NGUITools.SetActive(m_btnCenter.gameObject, true);
		
		m_lbMsg_UP.text = upMsg;
		m_lbMsg_Down.text = downMsg;
		
		OnPopupBoxScaleUp();
	}

	/// <summary>
	/// Same as the item-info overload except that it takes ItemData. Any type other than
	/// Reward_List leaves every widget hidden.
	/// </summary>
	public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<ItemData> datas, string upMsg, string downMsg = "")
	{
		m_background.Find("patton_100").gameObject.SetActive(true);
		Close_Widget();

		switch (type)
		{
		case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
			m_functionType_8.Set(datas);
			break;
		}

		m_btnCenter.SetLabelKey("DefaultLocal_34");
		m_btnCenter.target = gameObject;
		m_btnCenter.functionName = "Close";

		NGUITools.SetActive(m_btnLeft.gameObject, false);
		NGUITools.SetActive(m_btnRight.gameObject, false);
		NGUITools.SetActive(m_btnCenter.gameObject, true);

		m_lbMsg_UP.text = upMsg;
		m_lbMsg_Down.text = downMsg;

		OnPopupBoxScaleUp();
	}

	//오픈
	public void Open(NobDefine.LOBBY_POPUP_TYPE type, int item_id, int Amount, bool isCharacter, string msg1, string msg2 = "")
    {
        // Gift notice. Only Reward_Present fills widget 9. The values are passed as (item_id,
        // isCharacter, Amount), which is not the parameter order of this method, so changes must
        // keep to Set's own signature.
        m_background.Find("patton_100").gameObject.SetActive(true);
        Close_Widget();

        if (type == NobDefine.LOBBY_POPUP_TYPE.Reward_Present)
        {
            m_functionType_9.Set(item_id, isCharacter, Amount);
        }

        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";

        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);

        m_lbMsg_UP.text = msg1;
        m_lbMsg_Down.text = msg2;

        OnPopupBoxScaleUp();
    }

    /// <summary>
    /// 지정된 버튼 활성화 바꾸는 유틸
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, bool isCenterButton, GameObject Target1, string FunctionName1, string msg1 = "", string msg2 = "", GameObject Target2 = null, string FunctionName2 = "Close")
    {
        // Confirmation overload. Each type picks a widget and the text keys. When isCenterButton
        // is true, only a close button shows. Otherwise the right button calls FunctionName1 on
        // Target1, and the left button calls FunctionName2 (default "Close") on Target2, or on
        // this popup when Target2 is null. msg1 and msg2 are read only by Common_Msg. A type with
        // no case shows no widget and empty texts.
        m_background.Find("patton_100").gameObject.SetActive(true);
        Close_Widget();

        // Only the Stamina_Wave and Stamina_PVP branches set this. When it is true, the right
        // button shows its AddEnterStage cost child and its label text is blanked.
        bool isShowBattleFree = false;

        string upMsgText = string.Empty;
        string downMsgText = string.Empty;
        // okButtonText goes to the left button and cancelButtonText to the center button. Both are
        // looked up on every call, even when the chosen layout does not use one of them.
        string okButtonText = LanguageManager.GetText("UiText_637");
        string cancelButtonText = LanguageManager.GetText("UiText_638");
        string rightBtnLabel = string.Empty;

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Character_Enchant:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_639");
                    // The three-way result picks one of three message keys: 1 selects the first, 2
                    // the second, and any other value (0 or a negative number, for example) falls
                    // to the third.
                    int result = EventLobbyCharacter.Instance.m_onCharacterEnchant.HighMaterialCheck();
                    string translate = string.Empty;
                    if (result == 1)
                    {
                        translate = "UiText_640";
                    }
                    else if (result == 2)
                    {
                        translate = "UiText_641";
                    }
                    else
                    {
                        translate = "UiText_642";
                    }
                    upMsgText = LanguageManager.GetText(translate);
                    downMsgText = LanguageManager.GetText("UiText_643");

                    // This is the shared player-data object, not a copy, so the temporary change
                    // to str below is visible to anyone who reads it during Set.
                    CharData curChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterEnchant.EnchantTargetIndex);

                    // str is saved, replaced by the floored enchant experience capped at 5, passed
                    // to the widget, and then restored. For example, an experience of 3.7 floors
                    // to 3, while 6.2 floors to 6 and is clamped to 5. Once Open returns, the
                    // stored character keeps its original str.
                    int originalStr = curChar.str;

                    curChar.str = Mathf.FloorToInt(EventLobbyCharacter.Instance.m_onCharacterEnchant.GetEnchantExp());
                    if (curChar.str >= 5)
                    {
                        curChar.str = 5;
                    }

                    m_functionType_1.Set(curChar);

                    curChar.str = originalStr;
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Character_Transcend:
                {
                    CharData mainChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex);

                    // The same comparison picks both the button key and the message key. A transLv
                    // of NORMAL_TRANSCEND_STEP or higher switches both to the second pair.
                    rightBtnLabel = (mainChar.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP) ? LanguageManager.GetText("UiText_644") : LanguageManager.GetText("UiText_5624");
                    upMsgText = (mainChar.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP) ? LanguageManager.GetText("UiText_645") : LanguageManager.GetText("UiText_5625");
                    downMsgText = string.Empty;
                    m_functionType_2.Set(mainChar);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Character_Combine:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_647");
                    upMsgText = LanguageManager.GetText("UiText_648");
                    downMsgText = LanguageManager.GetText("UiText_649");
                    // Both characters are resolved from indexes that the combine screen stores,
                    // and the widget shows them side by side.
                    CharData mainChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterCombine.MainCombineIndex);
                    CharData subChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex);
                    m_functionType_4.Set(mainChar, subChar);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Character_Evolution:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_650");
                    upMsgText = LanguageManager.GetText("UiText_651");
                    downMsgText = LanguageManager.GetText("UiText_652");
                    CharData evolChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterEvolution.EvolutionIndex);
                    m_functionType_1.Set(evolChar);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Character_Awaken:
                {
                    // Awaken sets only texts and fills no widget, so the widget area stays empty
                    // for this type.
                    rightBtnLabel = LanguageManager.GetText("UiText_653");
                    upMsgText = LanguageManager.GetText("UiText_654");
                    downMsgText = LanguageManager.GetText("UiText_655");
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.BloodStone_Enchant:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_656");
                    // This uses the same 1 / 2 / other mapping as the character enchant, but then
                    // Util.CombineString appends a second text separated by a space. For example,
                    // result 2 produces "<UiText_658 text> <UiText_660 text>".
                    int result = EventLobbyCharacter.Instance.m_trStoneEnchant.HighMaterialCheck();
                    string translate = string.Empty;
                    if (result == 1)
                    {
                        translate = "UiText_657";
                    }
                    else if (result == 2)
                    {
                        translate = "UiText_658";
                    }
                    else
                    {
                        translate = "UiText_659";
                    }
                    upMsgText = LanguageManager.GetText(translate);
                    upMsgText = Util.CombineString(upMsgText, " ", LanguageManager.GetText("UiText_660"));
                    downMsgText = LanguageManager.GetText("UiText_661");
                    ItemData itemData = EventLobbyCharacter.Instance.m_trStoneEnchant.EnchantItemData;
                    // Passes the stone being enchanted together with the enchant screen's stored
                    // m_result_enchant value, so the widget can show the item along with that
                    // result.
                    m_functionType_1.Set(itemData, EventLobbyCharacter.Instance.m_trStoneEnchant.m_result_enchant);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.BloodStone_Evolution:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_662");
                    upMsgText = LanguageManager.GetText("UiText_663");
                    downMsgText = LanguageManager.GetText("UiText_664");
                    // Builds a display item for the table entry named by the current item's
                    // upgradeIndex, and gives it the current item's option list. Because that
                    // assignment shares the list object instead of copying it, the index-0 swap
                    // below also shows through the source item until it is restored.
                    ItemData curEvolItem = new ItemData(EventLobbyCharacter.Instance.m_StoneEvolution.EvolItemData.tableData.upgradeIndex);
                    curEvolItem.optionList = EventLobbyCharacter.Instance.m_StoneEvolution.EvolItemData.optionList;
                    ItemOptionTableData temp = new ItemOptionTableData();
                    temp.tableIndex = 0;
                    temp.statType = curEvolItem.tableData.statType;
                    temp.statValue = curEvolItem.tableData.statValue;

                    ItemOptionTableData originalOption = curEvolItem.optionList[0];
                    curEvolItem.optionList[0] = temp;
                    m_functionType_1.Set(curEvolItem);
                    // Put back right after Set so that the source item's first option is unchanged
                    // once Open returns.
                    curEvolItem.optionList[0] = originalOption;
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Skill_Enchant:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_665");
                    upMsgText = LanguageManager.GetText("UiText_666");
                    downMsgText = LanguageManager.GetText("UiText_667");

                    // GetSkillUpgradeData is called three times, once each for the skill, the gold
                    // cost and the scroll cost. All three reads assume it returns the same data
                    // every time.
                    SkillData oldSkill = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().curSkill;
                    int gold = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().gold;
                    int scroll = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().scroll;
                    m_functionType_3.Set(oldSkill, gold, scroll);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Purchase_ShopItem:
                {
                    // If the shop has no selected data, this logs an error and returns. The
                    // widgets have already been hidden, but the buttons and labels keep their old
                    // values and the open animation does not play.
                    ShopData m_shopData = EventLobbyShop.Instance.GetShopData();
                    if (m_shopData == null)
                    {
                        Debuger.LogError("m_shopData is null");
                        return;
                    }

                    // The local is named CenterButton, but it sets the right button's label.
                    // Mileage purchases get a different key, and only they get an upper message;
                    // all other currencies leave it empty.
                    string CenterButton = m_shopData.tableData.goodsBuyType.Equals(ITEM_TYPE.Mileage) ? "UiText_668" : "UiText_669";
                    rightBtnLabel = LanguageManager.GetText(CenterButton);

                    if (m_shopData.tableData.goodsBuyType.Equals(ITEM_TYPE.Mileage))
                    {
                        upMsgText = LanguageManager.GetText("PopTop.001");
                    }
                    else
                    {
                        upMsgText = string.Empty;
                    }

                    m_functionType_6.Set(m_shopData);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Purchase_SlotExtend:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_669");
                    string slotTextKey = string.Empty;
                    // slotTextKey stays empty for None and for any value without a case. It is
                    // still passed to LanguageManager.GetText.
                    switch (inventoryExtendsPopup.invenType)
                    {
                        case INVENTORY_TYPE.None:
                            break;
                        case INVENTORY_TYPE.Character:
                            slotTextKey = "UiText_670";
                            break;
                        case INVENTORY_TYPE.Item:
                            slotTextKey = "UiText_671";
                            break;
                        case INVENTORY_TYPE.SubItem:
                            slotTextKey = "soulweapon_15";
                            break;
                        default:
                            break;
                    }
                    upMsgText = LanguageManager.GetText(slotTextKey);
                    // This widget is switched on directly instead of through Set. Close also hides
                    // it, and any later Open hides it through Close_Widget.
                    inventoryExtendsPopup.gameObject.SetActive(true);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Skill_Learn:
                {
                    // The skill window is looked up by UI type and cast. If it is not open (null),
                    // no texts are set and no widget is filled.
                    WindowPlayerSkill skillInfo = (WindowPlayerSkill)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.PlayerSkill);
                    if (null != skillInfo)
                    {
                        PlayerSkillInfo playerSkillInfo = skillInfo.PlayerSkillData;
                        SkillData skillData = playerSkillInfo.skillData;
                        int gold = 0;
                        int scroll = 0;

                        // Attack, defence and utility skills use the fixed costs from the table
                        // and describe the skill as it is now. Every other type asks the window
                        // for enchant costs and describes the next level. For example, enchant 2
                        // builds a temporary SkillData at enchant 3, and its description becomes
                        // the upper message.
                        if(playerSkillInfo.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK ||
                            playerSkillInfo.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE ||
                            playerSkillInfo.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.Util)
                        {
                            gold = playerSkillInfo.tableData.GoldAmount;
                            scroll = playerSkillInfo.tableData.ScrollAmount;
                            rightBtnLabel = LanguageManager.GetText("UiText_672");
                            upMsgText = skillData.GetSkillDesc();
                         }
                        else
                        {
                            gold = skillInfo.GetPlayerSkillEnchantNeedGold(playerSkillInfo);
                            scroll = skillInfo.GetPlayerSkillEnchantNeedScroll(playerSkillInfo);
                            rightBtnLabel = LanguageManager.GetText("UiText_5332");

                            int enchant = skillData.enchant + 1;
                            SkillData temp = new SkillData(skillData.tableIndex, enchant);
                            upMsgText = temp.GetSkillDesc();
                        }

                        downMsgText = string.Empty;
                        m_functionType_3.Set(skillData, gold, scroll);
                    }
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Request:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_673");
                    upMsgText = LanguageManager.GetText("UiText_674");
                    // The four friend cases each pass widget 5 a title, the friend name taken from
                    // WindowFriendList, and a message. The title key does not always match the
                    // button key; accept uses different keys for each.
                    m_functionType_5.Set(LanguageManager.GetText("UiText_673"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_675"));
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Reject:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_676");
                    upMsgText = string.Empty;
                    m_functionType_5.Set(LanguageManager.GetText("UiText_676"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_677"));
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Accept:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_678");
                    upMsgText = LanguageManager.GetText("UiText_679");
                    m_functionType_5.Set(LanguageManager.GetText("UiText_680"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_681"));
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Delete:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_682");
                    upMsgText = string.Empty;
                    m_functionType_5.Set(LanguageManager.GetText("UiText_682"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_683"));
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Nickname_Change:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_220");
                    upMsgText = LanguageManager.GetText("UiText_684");
                    m_functionType_7.Set();
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Sell:
                {
                    // The sell screen's SendSellType decides the texts. Character sales get fixed
                    // keys; for any other inventory type the lower message depends on
                    // HighItemCheck.
                    INVENTORY_TYPE type1 = EventLobbyCharacter.Instance.m_OnSell.SendSellType;
                    rightBtnLabel = LanguageManager.GetText("UiText_220");
                    upMsgText = type1 == INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5619") : LanguageManager.GetText("UiText_686");

                    
                    if (type1 == INVENTORY_TYPE.Character)
                    {
                        downMsgText = LanguageManager.GetText("UiText_5633");
                    }
                    else
                    {
                        downMsgText = string.Empty;
                        // HighItemCheck is evaluated up to twice. 1 and 2 choose different
                        // warnings, and any other value leaves the lower message empty.
                        if (EventLobbyCharacter.Instance.m_OnSell.HighItemCheck() == 1)
                        {
                            downMsgText = LanguageManager.GetText("UiText_688");
                        }
                        else if (EventLobbyCharacter.Instance.m_OnSell.HighItemCheck() == 2)
                        {
                            downMsgText = LanguageManager.GetText("UiText_690");
                        }
                    }

                    // This picks the title and message for widget 5 with the same Character test.
                    // The third argument is empty, so the widget's third text is blank.
                    string otherText = EventLobbyCharacter.Instance.m_OnSell.SendSellType == INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5618") : LanguageManager.GetText("UiText_692");
                    string msg2Text = EventLobbyCharacter.Instance.m_OnSell.SendSellType == INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5620") : LanguageManager.GetText("UiText_694");
                    m_functionType_5.Set(otherText, msg2Text, string.Empty);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Lack_Goods:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_695");
                    // Each branch sets the texts and m_naviShopType. Ruby, Gold and Stamina_Story
                    // name a shop. All other branches set NONE, which makes RequestEmptyCurrency
                    // log an error and do nothing.
                    switch (m_lack_goodsType)
                    {
                        case NobDefine.ITEM_TYPE.Ruby:
                            upMsgText = LanguageManager.GetText("UiText_696");
                            downMsgText = LanguageManager.GetText("UiText_697");
                            m_naviShopType = NobDefine.SHOP_TYPE.Ruby;
                            break;
                        case NobDefine.ITEM_TYPE.Gold:
                            upMsgText = LanguageManager.GetText("UiText_698");
                            downMsgText = LanguageManager.GetText("UiText_699");
                            m_naviShopType = NobDefine.SHOP_TYPE.GOLD;
                            break;
                        case NobDefine.ITEM_TYPE.Stamina_Story:
                            // When ContinueManager reports IsContinue, a fixed message replaces
                            // the formatted one.
                            if (Singleton<ContinueManager>.Instance.IsContinue)
                            {
                                upMsgText = LanguageManager.GetText("UiText_700");
                            }
                            else
                            {
                                // The "sys.err.07" template gets an item name inserted through
                                // string.Format, and the result is passed through
                                // JosaTranslator.Translate before it is shown.
                                upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"),LanguageManager.GetText("ItName.11")));
                            }
                            downMsgText = LanguageManager.GetText("UiText_701");
                            m_naviShopType = NobDefine.SHOP_TYPE.ACTIONPOINT;
                            break;
                        case NobDefine.ITEM_TYPE.Stamina_Secret:
                            upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.14")));
                            downMsgText = LanguageManager.GetText("UiText_702");
                            m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            break;
                        case NobDefine.ITEM_TYPE.Stamina_Daily:
                            upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.13")));
                            downMsgText = LanguageManager.GetText("UiText_703");
                            m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            break;
					case NobDefine.ITEM_TYPE.Stamina_Wave:
						upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.16")));
						// Wave and PVP show the restart cost: "sys.err.08" is formatted with an
						// item name and the cost constant, and that constant is also written into
						// the right button's AddEnterStage value label.
						downMsgText = string.Format(LanguageManager.GetText("sys.err.08"), LanguageManager.GetText("ItName.1"), NobDefine.Constant.RESTART_COST_WAVE);
						m_btnRight.transform.Find("AddEnterStage/AddIcon").GetComponent<UISprite>().spriteName = "1";
						m_btnRight.transform.Find("AddEnterStage/AddValue").GetComponent<UILabel>().text = NobDefine.Constant.RESTART_COST_WAVE.ToString();
						m_naviShopType = NobDefine.SHOP_TYPE.NONE;
						// Setting this flag makes the button-wiring block below show the
						// AddEnterStage child and clear the normal label text.
						isShowBattleFree = true;
						break;
					case NobDefine.ITEM_TYPE.Stamina_PVP:
						upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.12")));
						downMsgText = string.Format(LanguageManager.GetText("sys.err.08"), LanguageManager.GetText("ItName.1"), NobDefine.Constant.RESTART_COST_PVP);
						m_btnRight.transform.Find("AddEnterStage/AddIcon").GetComponent<UISprite>().spriteName = "1";
						m_btnRight.transform.Find("AddEnterStage/AddValue").GetComponent<UILabel>().text = NobDefine.Constant.RESTART_COST_PVP.ToString();
						m_naviShopType = NobDefine.SHOP_TYPE.NONE;
						isShowBattleFree = true;
						break;
					case NobDefine.ITEM_TYPE.Stamina_Tower:
						upMsgText = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.17")));
						// Shows a time label followed by the tower stamina's leftTime formatted as
						// minutes and seconds, separated by " : ".
						downMsgText = Util.CombineString(LanguageManager.GetText("sys.err.09"), " : ", Util.GetTimeStringMMSS(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).leftTime));
						m_naviShopType = NobDefine.SHOP_TYPE.NONE;
						break;
                    default:
                            // Fallback for any goods type without a case. It shows literal text
                            // and disables shop navigation.
                            upMsgText = "undefind type";
                            downMsgText = "undefind type";
                            m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            break;
                    }
                    // Runs for every goods type, including the default, so widget 9 always
                    // reflects m_lack_goodsType.
                    m_functionType_9.Set(m_lack_goodsType);
                    break;
                }
            case NobDefine.LOBBY_POPUP_TYPE.Common_Msg:
                {
                    rightBtnLabel = LanguageManager.GetText("UiText_668");
                    // msg1 and msg2 go into the widget, not into the message labels, so both
                    // labels stay empty for this type.
                    m_functionType_5.Set(string.Empty, msg1, msg2);
                    break;
                }
        }

        // In center-button mode Target1 and FunctionName1 are ignored, and the only button simply
        // closes the popup.
        if (isCenterButton)
        {
            m_btnCenter.SetLabel(cancelButtonText);
            m_btnCenter.target = gameObject;
            m_btnCenter.functionName = "Close";
            NGUITools.SetActive(m_btnLeft.gameObject, false);
            NGUITools.SetActive(m_btnRight.gameObject, false);
            NGUITools.SetActive(m_btnCenter.gameObject, true);
        }
        else
        {
            // The right button's text is written to its "Label" child directly and not through
            // SetLabel. When isShowBattleFree is true, the label is blanked and the cost child
            // shows.
            m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(isShowBattleFree ? true : false);
            m_btnRight.transform.Find("Label").GetComponent<UILabel>().text = isShowBattleFree ? string.Empty: rightBtnLabel;
            m_btnRight.target = Target1;
            m_btnRight.functionName = FunctionName1;
            m_btnLeft.SetLabel(okButtonText);
            // A null Target2 falls back to this popup, so with the default FunctionName2 the left
            // button closes it.
            m_btnLeft.target = Target2 == null ? gameObject : Target2;
            m_btnLeft.functionName = FunctionName2;
            NGUITools.SetActive(m_btnLeft.gameObject, true);
            NGUITools.SetActive(m_btnRight.gameObject, true);
            NGUITools.SetActive(m_btnCenter.gameObject, false);
        }

        // Written after the switch. Paths that never assign upMsgText or downMsgText show empty
        // strings, not the caller's msg1 or msg2.
        m_lbMsg_UP.text = upMsgText;
        m_lbMsg_Down.text = downMsgText;

        OnPopupBoxScaleUp();
    }

    /// <summary>
    /// Text-only confirmation. Widget 5 gets the title and the inner messages, and the labels get
    /// the outer ones. A btnCount of 1 shows one center close button; any other value (0, 2, 3)
    /// shows the left/right pair. "patton_100" is not touched here.
    /// </summary>
    public void Open(string str_title, string in_msg1, string in_msg2, string out_msg1, string out_msg2, GameObject Target1, string FunctionName1, int btnCount = 2, GameObject Target2 = null, string FunctionName2 = "Close")
    {
        Close_Widget();

        if (btnCount == 1)
        {
            m_btnCenter.SetLabelKey("UiText_668");
            m_btnCenter.target = gameObject;
            m_btnCenter.functionName = "Close";
        }
        else
        {
            // The cost child is hidden because a previous Lack_Goods opening may have left it
            // visible on this shared button.
            m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(false);
            m_btnRight.SetLabelKey("UiText_668");
            m_btnRight.target = Target1;
            m_btnRight.functionName = FunctionName1;
            m_btnLeft.SetLabelKey("UiText_637");
            m_btnLeft.target = Target2 == null ? gameObject : Target2;
            m_btnLeft.functionName = FunctionName2;
        }

        // The same btnCount test chooses which buttons are active. For example, btnCount 1 shows
        // only the center button, while 2 shows left and right.
        NGUITools.SetActive(m_btnLeft.gameObject, btnCount == 1 ? false : true);
        NGUITools.SetActive(m_btnRight.gameObject, btnCount == 1 ? false : true);
        NGUITools.SetActive(m_btnCenter.gameObject, btnCount == 1 ? true : false);

        m_lbMsg_UP.text = out_msg1;
        m_lbMsg_Down.text = out_msg2;

        m_functionType_5.Set(str_title, in_msg1, in_msg2);

        OnPopupBoxScaleUp();
    }

    /// <summary>
    /// Cost confirmation. The type selects a label, a dialog text, a button text and a cost number,
    /// all shown in widget 12. The left button always closes the popup, and the right button calls
    /// FunctionName1 on Target1. An unknown type logs an error but still opens with empty texts.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, GameObject Target1, string FunctionName1)
    {
        Close_Widget();

        string labelText = string.Empty;
        string dialogText = string.Empty;
        string btnText = string.Empty;
        string textFieldText = string.Empty;

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.ReStart_PVP:
                labelText = LanguageManager.GetText("UiText_704");
                // Inserts the name of a fixed item-table entry into the dialog template through
                // string.Format.
                dialogText = string.Format(LanguageManager.GetText("UiText_705"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(12).name);
                btnText = LanguageManager.GetText("UiText_706");
                textFieldText = NobDefine.Constant.RESTART_COST_PVP.ToString();
                break;
            case NobDefine.LOBBY_POPUP_TYPE.ReStart_WaveDungeon:
                labelText = LanguageManager.GetText("UiText_704");
                dialogText = string.Format(LanguageManager.GetText("UiText_705"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(16).name);
                btnText = LanguageManager.GetText("UiText_706");
                textFieldText = NobDefine.Constant.RESTART_COST_WAVE.ToString();
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Refresh_FierceBattleTarget:
                labelText = LanguageManager.GetText("UiText_707");
                dialogText = LanguageManager.GetText("UiText_708");
                btnText = LanguageManager.GetText("UiText_707");
                textFieldText = NobDefine.Constant.REFRESH_FIERCE_BATTLE_TARGET.ToString();
                break;
            default:
                Debuger.LogError("undefined type : "+type);
                break;
        }

        // The cost is shown inside widget 12, so the right button's own cost child is hidden.
        m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.transform.Find("Label").GetComponent<UILabel>().text = btnText;
        m_btnRight.target = Target1;
        m_btnRight.functionName = FunctionName1;

        m_btnLeft.SetLabelKey("UiText_637");
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";

        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        m_lbMsg_UP.text = string.Empty;
        m_lbMsg_Down.text = string.Empty;
        // Both labels are cleared because all of this popup's text lives inside widget 12.
        m_functionType_12.Set(labelText, dialogText, textFieldText, "1");

        OnPopupBoxScaleUp();
    }

    public void Open(string str_title, CharacterImproveTableData beforeImproveTableData, CharacterImproveTableData afterImproveTableData, GameObject Target, string FunctionName, string upMsg)
    {
        // Improvement comparison. Widget 13 shows the before and after table rows. The right
        // button runs the caller's function and the left button closes the popup.
        Close_Widget();

        m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(false);
        // These buttons use SetLabel with text already looked up, not SetLabelKey.
        m_btnRight.SetLabel(LanguageManager.GetText("00028"));
        m_btnRight.target = Target;
        m_btnRight.functionName = FunctionName;
        m_btnLeft.SetLabel(LanguageManager.GetText("00026"));
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";

        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = string.Empty;

        m_functionType_13.Set(str_title, beforeImproveTableData, afterImproveTableData);
        OnPopupBoxScaleUp();
    }

    public void EventGoodsOpen(ShopData shopData, GameObject Target, string FunctionName)
    {
        // Widgets are hidden before the null check, so a null shopData leaves the widget area
        // empty, logs an error and returns without touching the buttons or opening the popup.
        Close_Widget();

        if (shopData == null)
        {
            Debuger.LogError("m_shopData is null");
            return;
        }

        m_functionType_6.Set(shopData);

        // Uses the same Mileage test as the Purchase_ShopItem case for the right button's key.
        // Both labels are cleared.
        string CenterButton = shopData.tableData.goodsBuyType.Equals(ITEM_TYPE.Mileage) ? "UiText_668" : "UiText_669";
        m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText(CenterButton);
        m_btnRight.target = Target;
        m_btnRight.functionName = FunctionName;
        m_btnLeft.SetLabel(LanguageManager.GetText("UiText_637"));
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";

        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        m_lbMsg_UP.text = string.Empty;
        m_lbMsg_Down.text = string.Empty;

        OnPopupBoxScaleUp();
    }

    public void OpenPlayerSkillChange(string title, PlayerSkillInfo originalSkill, PlayerSkillInfo changeSkill, GameObject Target, string FunctionName)
    {
        // Reuses widget 13 through a Set overload that takes the current and replacement player
        // skills, instead of improve table rows.
        Close_Widget();

        m_functionType_13.Set(title, originalSkill, changeSkill);

        m_btnRight.transform.Find("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_668"); 
        m_btnRight.target = Target;
        m_btnRight.functionName = FunctionName;
        m_btnLeft.SetLabel(LanguageManager.GetText("UiText_637"));
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";

        // The upper message is the "UiText_581" template with one localized text inserted.
        m_lbMsg_UP.text = string.Format(LanguageManager.GetText("UiText_581"), LanguageManager.GetText("00019"));
        m_lbMsg_Down.text = string.Empty;

        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        OnPopupBoxScaleUp();
    }
    #region Open Function Overloading
    /// <summary>
    /// Unlike the RewardTableData Open overload, which fills widget 11, this fills widget 8 and
    /// uses a fixed upper message and a center close button.
    /// </summary>
    public void ShowRewardList(List<RewardTableData> datas)
    {
        m_background.Find("patton_100").gameObject.SetActive(true);
        Close_Widget();

        m_functionType_8.Set(datas);
        
        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";
        
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);
        
        m_lbMsg_UP.text = LanguageManager.GetText("00110");
        m_lbMsg_Down.text = string.Empty;
        
        OnPopupBoxScaleUp();
    }
    #endregion
    //닫기
    public void Close()
    {
        // Every iTween component on each button is collected. They are destroyed and the scale is
        // reset so that no button stays mid-animation at a scale other than one.
        iTween[] tmpLeftTween = m_btnLeft.gameObject.GetComponents<iTween>();
        iTween[] tmpCenterTween = m_btnCenter.gameObject.GetComponents<iTween>();
        iTween[] tmpRightTween = m_btnRight.gameObject.GetComponents<iTween>();

        //기존 이팩트가 동작하고 있을경우 종료 후 초기화
        if (tmpLeftTween.Length != 0)
        {
            // Unity's Destroy takes effect at the end of the frame, so the scale reset below is
            // what fixes the button scale right away.
            for (int i = 0; i < tmpLeftTween.Length; ++i)
            {
                Destroy(tmpLeftTween[i]);
            }
        }

        if (tmpCenterTween.Length != 0)
        {
            for (int i = 0; i < tmpCenterTween.Length; ++i)
            {
                Destroy(tmpCenterTween[i]);
            }
        }

        if (tmpRightTween.Length != 0)
        {
            for (int i = 0; i < tmpRightTween.Length; ++i)
            {
                Destroy(tmpRightTween[i]);
            }
        }
        m_btnLeft.transform.localScale = Vector3.one;
        m_btnCenter.transform.localScale = Vector3.one;
        m_btnRight.transform.localScale = Vector3.one;
        // Hides the whole popup. The next Open call activates it again through OnPopupBoxScaleUp.
        m_transform.gameObject.SetActive(false);
        Singleton<SoundManager>.Instance.PlayUISound("ui_close", 0, 1f);
        // The slot-extend widget is hidden separately here because Purchase_SlotExtend activated
        // it directly.
        if(inventoryExtendsPopup.gameObject.active)
        {
            inventoryExtendsPopup.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the m_naviShopType chosen by the last Lack_Goods opening. With NONE it logs and
    /// returns, leaving the popup open. Otherwise it closes the popup before handing the shop type
    /// to EventLobbyShop.
    /// </summary>
    private void RequestEmptyCurrency()
    {
        if (m_naviShopType == NobDefine.SHOP_TYPE.NONE)
        {
            Debuger.LogError("Not Found is Type :: " + m_naviShopType);
            return;
        }

        // The popup closes first, so it is already hidden when EmptyCurrency runs.
        Close();
        EventLobbyShop.Instance.EmptyCurrency(m_naviShopType);
    }

    //팝업 열기 연출
    private void OnPopupBoxScaleUp()
    {
        // Plays the open sound, activates the root, sets its scale to 0.7 and tweens it in local
        // space to 1 over 0.2 seconds with easeOutQuad. For example, each axis grows from 0.7 to
        // 1.0 within five frames at 25 fps.
        Singleton<SoundManager>.Instance.PlayUISound("ui_open", 0, 1f);

        m_transform.gameObject.SetActive(true);
        // The start scale is reset on every call, so opening again while the popup is already
        // shown replays the animation from 0.7.
        m_transform.localScale = Vector3.one * 0.7f;
        Hashtable tempHash = new Hashtable();
        tempHash.Add("scale", Vector3.one);
        tempHash.Add("islocal", true);
        tempHash.Add("time", 0.2f);
        tempHash.Add("easetype", iTween.EaseType.easeOutQuad);
        iTween.ScaleTo(m_transform.gameObject, tempHash);
    }

    /// <summary>
    /// Deactivates only the direct children of Widget, including inventoryExtendsPopup. It does not
    /// recurse, so the widgets' inner objects keep their own active states.
    /// </summary>
    private void Close_Widget()
    {
        for (int i = 0; i < m_trPopupWidget.childCount; ++i)
        {
            NGUITools.SetActive(m_trPopupWidget.GetChild(i).gameObject, false);
        }
    }
}
