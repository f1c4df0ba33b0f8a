/*
 * Runs a lobby popup that strengthens a blood stone item in one of two modes. Basic mode raises
 * enchant_lv. Special mode raises special_enchant_lv and is only accepted for SS-grade items. Init
 * builds the widgets and slots once, Show picks a mode, and that mode's draw method resets the
 * labels and material slots. EventLobbyCharacter supplies the chosen materials through
 * ItemStrengthenSlotUpdate and drives the preview through SetSliderData. The strengthen button
 * runs a warning check, a cost check, a confirm popup and a network request, and the reply updates
 * the item, currency and inventory before ResultEnchantData resets the panel and either reopens or
 * closes it.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;
using System;

public class OnBloodStoneStrengthen : MonoBehaviour
{
    /// <summary>
    /// Guard so the slots and button bindings are built only once; any later call to Init returns
    /// at once.
    /// </summary>
    private bool m_IsInit = false;
    /// <summary>
    /// Static flag that closeWindow sets to true; nothing in this class sets it back to false.
    /// </summary>
    public static bool m_isBloodStoneInven = false;
    // 캐싱용
    private Transform m_transform;

    // 현재 화면
    private NoblessButton m_closeBtn;
    private NoblessButton m_strengthenBtn;
    private NoblessButton m_btnAuto;
    private NoblessButton m_btnSpecialEnchant;
    /// <summary>
    /// The stone being strengthened, set by Show. Many methods here dereference it without a null
    /// check, so they must run only after Show has set it.
    /// </summary>
    public ItemData EnchantItemData
    {
        get;
        set;
    }

    private UILabel m_lbSpecialEnchant;
    private NoblessButton m_btnBasicEnchant;
    private UILabel m_lbBasicEnchant;

    /// <summary>
    /// Must run before Show. It finds the child widgets by path, binds the buttons and creates the
    /// target slot, the preview slot and the row of material slots. It leaves the panel hidden.
    /// </summary>
    public void Init()
    {
        if (m_IsInit)
            return;
        m_transform = transform;
        // One prefab is loaded here and instantiated for the target slot, the preview slot and
        // every material slot.
        UnityEngine.Object slotResource = ResourcesLoader.Load("UI/Common/Slot");

        // EnchantList is first created here, so ClearEnchantList and the draw methods depend on
        // Init having run.
        EnchantList = new List<ItemData>();
        //닫기버튼
        m_closeBtn = m_transform.Find("Btn_X").GetComponent<NoblessButton>();
        // Buttons are bound by method-name strings, so each string must match a method name in
        // this class exactly.
        m_closeBtn.setMethod(gameObject, "Close");
        //강화버튼
        m_strengthenBtn = m_transform.Find("Button_Strengthen").GetComponent<NoblessButton>();
        m_strengthenBtn.setMethod(gameObject, "CheckBloodStoneEnchant");
        //자동등록버튼
        m_btnAuto = m_transform.Find("Button_AutoRegister").GetComponent<NoblessButton>();
        // The auto-register handler is bound to EventLobbyCharacter's game object, not to this
        // panel.
        m_btnAuto.setMethod(EventLobbyCharacter.Instance.gameObject, "AutoSetStoneEnchant");

        m_btnSpecialEnchant = m_transform.Find("Btn_SpecialEnchant").GetComponent<NoblessButton>();
        m_btnSpecialEnchant.setMethod(gameObject, "OnClickSpecialEnchant");
        // Visibility comes from IsContentOpen as read at the single Init call; Init never runs
        // again, so a later change of that flag does not show or hide the button here.
        m_btnSpecialEnchant.gameObject.SetActive(Singleton<WorldData>.Instance.IsContentOpen);
        m_lbSpecialEnchant = m_transform.Find("Btn_SpecialEnchant/Label").GetComponent<UILabel>();
        m_btnBasicEnchant = m_transform.Find("Btn_BasicEnchant").GetComponent<NoblessButton>();
        m_btnBasicEnchant.setMethod(gameObject, "OnClickBasicEnchant");
        m_lbBasicEnchant = m_transform.Find("Btn_BasicEnchant/Label").GetComponent<UILabel>();

        m_lbEnchantGold = m_transform.Find("CashAmount/LabelValue").GetComponent<UILabel>();
        m_lbTargetName = m_transform.Find("BG_1/name").GetComponent<UILabel>();
        m_lbTargetOption = m_transform.Find("BG_1/value").GetComponent<UILabel>();
        m_lbTargetEnchant = m_transform.Find("DefaultWidget/BG_Slider/beforeValue").GetComponent<UILabel>();

        //현재 아이템 
        GameObject insSlot = UnityEngine.Object.Instantiate(slotResource) as GameObject;
        insSlot.transform.parent = m_transform.Find("BG_1").transform;
        // The new slot copies the position and scale of the "Default" child so it sits where the
        // layout placeholder is.
        insSlot.transform.localPosition = m_transform.Find("BG_1/Default").transform.localPosition;
        insSlot.transform.localScale = m_transform.Find("BG_1/Default").transform.localScale;
        m_targetSlotData = insSlot.GetComponent<SlotData>();
        // The target and preview slots get no click receiver, so they only display the item.
        m_targetSlotData.Init(true, null, "empty");

        //강화 후 아이템
        m_lbPreviewName = m_transform.Find("BG_2/name").GetComponent<UILabel>();
        m_lbPreviewOption = m_transform.Find("BG_2/value").GetComponent<UILabel>();
        m_lbPreviewEnchant = m_transform.Find("DefaultWidget/BG_Slider/afterValue").GetComponent<UILabel>();

        insSlot = UnityEngine.Object.Instantiate(slotResource) as GameObject;
        insSlot.transform.parent = m_transform.Find("BG_2").transform;
        insSlot.transform.localPosition = m_transform.Find("BG_2/Default").transform.localPosition;
        insSlot.transform.localScale = m_transform.Find("BG_2/Default").transform.localScale;
        m_previewSlotData = insSlot.GetComponent<SlotData>();
        m_previewSlotData.Init(true, null, "empty");

        //재료아이템
        m_strengthenPointSlider = m_transform.Find("DefaultWidget/BG_Slider/Slider").GetComponent<SetSlider>();
        m_sliderSprite = m_strengthenPointSlider.transform.Find("Sprite").GetComponent<UISprite>();
        m_sliderLabel = m_strengthenPointSlider.transform.Find("value").GetComponent<UILabel>();
        m_strengthenPointSlider.Init(m_sliderSprite, m_sliderLabel);

        // Creates MAX_ENCHANT_MATERIAL_COUNT slots in one row, 72 units apart at y = -207 and
        // scale 0.7. For example, slot 0 sits at x = -532 and slot 3 at x = -316.
        for (int i = 0; i < Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
        {
            insSlot = UnityEngine.Object.Instantiate(slotResource) as GameObject;
            insSlot.name = Util.CombineString("MaterialSlot_" + i);
            insSlot.transform.parent = m_transform.Find("Background_Material/MaterialGroup/Grid").transform;
            insSlot.transform.localPosition = new Vector3(-532 + (i * 72), -207, 0);
            insSlot.transform.localScale = Vector3.one * 0.7f;

            // The slot is found again through the name just given to it, so this path must build
            // exactly the same "MaterialSlot_" + index string.
            string path = Util.CombineString("Background_Material/MaterialGroup/Grid/MaterialSlot_", i.ToString());
            SlotData data = m_transform.Find(path).GetComponent<SlotData>();
            // Clicks on material slots go to OnClickItemSlot on EventLobbyCharacter's object.
            data.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickItemSlot", false);
            // List position equals the slot's index in the row; later code indexes this list
            // directly from 0 up to MAX_ENCHANT_MATERIAL_COUNT - 1.
            m_listMaterialSlot.Add(data);
        }

        SetActive(false);
        m_IsInit = true;
    }

    /// <summary>
    /// Resets the panel for basic mode. It clears the material selection and fills the target and
    /// preview labels with the current enchant_lv, so the preview matches the target until
    /// SetSliderData changes it. It also empties the material slots, zeroes the cost and sets the
    /// bar to the progress toward the next level.
    /// </summary>
    private void Draw(ItemData itemData)
    {
        LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_PVP);
        EventLobbyCharacter.Instance.DisEnableEquipCheckObjSetActive(null);
        EventLobbyCharacter.Instance.CloseStoneInfoBox();
        // ClearEnchantList unchecks the matching scroll-list slots before emptying the shared
        // list.
        ClearEnchantList();

        m_lbTargetName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbTargetEnchant.text = Util.CombineString("+", itemData.enchant_lv.ToString());
        m_lbTargetOption.text = Util.GetMakeStringBloodStone(itemData);

        m_lbPreviewName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbPreviewEnchant.text = Util.CombineString("+", itemData.enchant_lv.ToString());
        m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);

        for (int i = 0; i < m_listMaterialSlot.Count; i++)
        {
            m_listMaterialSlot[i].SetItemData(null, false, false);
        }
        // Both loops cover the same slots, because Init added exactly MAX_ENCHANT_MATERIAL_COUNT
        // of them.
        for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
        {
            m_listMaterialSlot[i].Reset();
        }

        m_lbEnchantGold.text = "0";

        // At the maximum level there is no next level to measure, so the bar is drawn full with a
        // "0%" label.
        if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            m_sliderSprite.fillAmount = 1;
            m_sliderLabel.text = "0%";
        }
        else
        {
            // The fraction is the current exp over the exp needed for level + 1 at this item's
            // grade. For example, 30 of 120 gives 0.25: a quarter-full bar and a label of
            // "25.00%", since "N2" formats with two decimals.
            float enchantPer = itemData.enchant_exp / EventLobbyCharacter.Instance.GetNeedExp((int)(itemData.tableData.grade), itemData.enchant_lv + 1);
            m_sliderSprite.fillAmount = enchantPer;
            m_sliderLabel.text = Util.CombineString((enchantPer * 100).ToString("N2"), "%");
        }
    }

    /// <summary>
    /// RequestBloodStoneEnchant only opens the confirm popup while this is false, so a request
    /// cannot start while the bar is still animating.
    /// </summary>
    public bool GetIsCharging()
    {
        return m_strengthenPointSlider.IsCharging();
    }

    /// <summary>
    /// True from a server reply until ResultEnchantData or a failed reply clears it.
    /// </summary>
    public bool GetIsEnchantProcess()
    {
        return m_isEnchantProcess;
    }

    /// <summary>
    /// Starts the bar animation and builds the preview for level floor(finishValue). It writes that
    /// level into the item's enchant_lv or special_enchant_lv for a moment, reads the stats again,
    /// and restores the saved level at the end of the branch. The "+" amounts shown are GetStat
    /// under the previewed level minus GetStat under the real one.
    /// </summary>
    public void SetSliderData(ItemData itemData, Slider_Type type, float startValue, float finishValue, float speed = 1.0f)
    {
        m_strengthenPointSlider.SetData(type, startValue, finishValue, speed);

        // A finishValue above MAX_ITEM_ENCHANT shows a fixed "+5"; otherwise the value is floored,
        // so 3.7 shows "+3".
        m_lbPreviewEnchant.text = finishValue > Constant.MAX_ITEM_ENCHANT ? "+5" : Util.CombineString("+", Mathf.Floor(finishValue).ToString());
        // Public field holding floor(finishValue), even when that is above the maximum.
        m_result_enchant = (int)Mathf.Floor(finishValue);
        List<float> beforeValue = new List<float>();

        // Takes each option's value at the real level. Percentage stats are rounded to two
        // decimals and the others to whole numbers, so the later differences start from the same
        // rounded figures the labels show.
        for (int i = 0; i < itemData.optionList.Count; ++i)
        {
            float statValue = 0f;
            CHAR_STAT_TYPE type2 = itemData.optionList[i].statType;

            if (Util.IsPercentageStat(type2))
            {
                statValue = itemData.GetStat(i);
                statValue = Util.Round(statValue, 2);
            }
            else
            {
                statValue = itemData.GetStat(i);
                statValue = Mathf.Round(statValue);
            }

            beforeValue.Add(statValue);
        }

        m_lbPreviewOption.text = string.Empty;
        // The real level is saved here so it can be written back after the preview stats are read.
        int previewEnchant = IsSpecialEnchant ? itemData.special_enchant_lv : itemData.enchant_lv;
        if(IsSpecialEnchant)
        {
            // Temporary write. It must be undone before returning, or the item would keep the
            // previewed level.
            itemData.special_enchant_lv = finishValue > Constant.MAX_ITEM_ENCHANT ? 5 : (int)Mathf.Floor(finishValue);
            // If flooring leaves the level unchanged, the plain stat text is shown with no change
            // amounts.
            if(previewEnchant == itemData.special_enchant_lv)
            {
                m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);
            }
            else
            {
                // In special mode only option 0 gets a change amount; every other option shows
                // just its value, coloured by isBestValue.
                float statAmount = 0;
                for (int i = 0; i < itemData.optionList.Count; ++i)
                {
                    statAmount = 0f;
                    if (i > 0)
                        m_lbPreviewOption.text += "\n";

                    string statTitle = Util.GetStatTitleName(itemData.optionList[i].statType);
                    if (Util.IsPercentageStat(itemData.optionList[i].statType))
                    {
                        if (i == 0)
                        {
                            // For example, a value of 12.5 before and 13.75 after gives
                            // "(+1.25%)".
                            statAmount = itemData.GetStat(i) - beforeValue[i];
                            statAmount = Util.Round(statAmount, 2);
                            m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "%[-] ([00FF0C]+", statAmount.ToString(), "%)[-]");
                        }
                        else if (itemData.optionList[i].isBestValue == true)
                        {
                            m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "%[-]");
                        }
                        else
                        {
                            m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "%[-]");
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            statAmount = itemData.GetStat(i) - beforeValue[i];
                            statAmount = Util.Round(statAmount, 2);
                            
                            // For AttackSpeed no "+" is put in front of the amount, so the
                            // number's own sign is shown.
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]", statAmount.ToString(), ")[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]+", statAmount.ToString(), ")[-]");
                            }
                        }
                        else if (itemData.optionList[i].isBestValue == true)
                        {
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "[-]");
                            }
                        }
                        else
                        {
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-]");
                            }
                        }
                    }
                }
            }
            // Restores the saved special level; it runs on both the unchanged and changed paths.
            itemData.special_enchant_lv = previewEnchant;
        }
        else
        {
            // Same temporary write in basic mode. Here every option line gets a change amount, not
            // only the first.
            itemData.enchant_lv = finishValue > Constant.MAX_ITEM_ENCHANT ? 5 : (int)Mathf.Floor(finishValue);
            if (previewEnchant == itemData.enchant_lv)
            {
                m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);
            }
            else
            {
                float statAmount = 0;
                for (int i = 0; i < itemData.optionList.Count; ++i)
                {
                    statAmount = 0f;
                    if (i > 0)
                        m_lbPreviewOption.text += "\n";

                    string statTitle = Util.GetStatTitleName(itemData.optionList[i].statType);
                    if (Util.IsPercentageStat(itemData.optionList[i].statType))
                    {
                        // The change is worked out before choosing the colour branch, because all
                        // three branches print it.
                        statAmount = itemData.GetStat(i) - beforeValue[i];
                        statAmount = Util.Round(statAmount, 2);

                        if (i == 0)
                        {
                            m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "%[-] ([00FF0C]+", statAmount.ToString(), "%)[-]");
                        }
                        else if (itemData.optionList[i].isBestValue == true)
                        {
                            m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "%[-] ([00FF0C]+", statAmount.ToString(), "%)[-]");
                        }
                        else
                        {
                            m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "%[-] ([00FF0C]+", statAmount.ToString(), "%)[-]");
                        }
                    }
                    else
                    {
                        // Non-percentage options get the same change amount; AttackSpeed again
                        // prints it without a forced "+".
                        statAmount = itemData.GetStat(i) - beforeValue[i];
                        statAmount = Util.Round(statAmount, 2);
                        if (i == 0)
                        {
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]", statAmount.ToString(), ")[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]+", statAmount.ToString(), ")[-]");
                            }
                        }
                        else if (itemData.optionList[i].isBestValue == true)
                        {
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "[-] ([00FF0C]", statAmount.ToString(), ")[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [2EED1F]", beforeValue[i].ToString(), "[-] ([00FF0C]+", statAmount.ToString(), ")[-]");
                            }
                        }
                        else
                        {
                            if (itemData.optionList[i].statType == CHAR_STAT_TYPE.AttackSpeed)
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]", statAmount.ToString(), ")[-]");
                            }
                            else
                            {
                                m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitle, "[-] : [E6DFB9]", beforeValue[i].ToString(), "[-] ([00FF0C]+", statAmount.ToString(), ")[-]");
                            }
                        }
                    }
                }
            }
            // Restores the saved basic level so the preview leaves the item as it was.
            itemData.enchant_lv = previewEnchant;
        }
    }

    /// <summary>
    /// The materials chosen for this enchant. ItemStrengthenSlotUpdate replaces the reference with
    /// the caller's list, so ClearEnchantList's Clear empties that same list object.
    /// </summary>
    private List<ItemData> EnchantList;

    /// <summary>
    /// Does nothing for a null item. On a lobby open, an SS item already at the basic maximum
    /// starts in special mode when the content is open; everything else starts in basic mode. On a
    /// reopen (isLobbyOpen false) the current mode is kept if it is special and the content is
    /// open. If the chosen handler refuses because the level is already at the maximum, it only
    /// shows a toast, and the rest of Show still runs.
    /// </summary>
    public void Show(ItemData itemData, bool isLobbyOpen)
    {
        if (itemData == null)
            return;

        // 튜토리얼 체크
        Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.BloodstoneStrengthen);

        EnchantItemData = itemData;
        // Marks the lobby as being in strengthen mode; OnDisable and closeWindow set it back to
        // INVEN.
        EventLobbyCharacter.Instance.Type_ItemAction = ItemActionType.STRENGTHEN;

        if (isLobbyOpen)
        {
            if (EnchantItemData.tableData.grade == ITEM_GRADE.SS)
            {
                if (EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT &&
                    Singleton<WorldData>.Instance.IsContentOpen)
                {
                    OnClickSpecialEnchant();
                }
                else
                {
                    OnClickBasicEnchant();
                }
            }
            else
            {
                OnClickBasicEnchant();
            }
        }
        else
        {
            if (IsSpecialEnchant && Singleton<WorldData>.Instance.IsContentOpen)
                OnClickSpecialEnchant();
            else
                OnClickBasicEnchant();
        }
        // Target and preview slots are given the same ItemData object.
        m_targetSlotData.SetItemData(EnchantItemData, false, false);

        m_previewSlotData.SetItemData(EnchantItemData, false, false);
        m_lbEnchantGold.text = "0";

        SetActive(true);
    }

    /// <summary>
    /// Linear search by dataIndex; returns true if that item is already chosen as a material.
    /// </summary>
    public bool IncludeMaterial(int dataIndex)
    {
        for (int i = 0; i < EnchantList.Count; i++)
        {
            if (EnchantList[i].dataIndex == dataIndex)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the live list, so changes made by the caller affect this panel.
    /// </summary>
    public List<ItemData> GetEnchatMaterialList()
    {
        return EnchantList;
    }

    /// <summary>
    /// Runs whenever the panel is hidden. Clearing IsSpecialEnchant here means a later Show with
    /// isLobbyOpen false starts in basic mode.
    /// </summary>
    void OnDisable()
    {
        // Instance is checked for null before being used.
        if (EventLobbyCharacter.Instance != null)
        {
            EventLobbyCharacter.Instance.Type_ItemAction = ItemActionType.INVEN;
        }
        IsSpecialEnchant = false;
    }

    void SetActive(bool b)
    {
        // Hiding through NGUITools deactivates the whole object, which triggers OnDisable.
        NGUITools.SetActive(gameObject, b);
    }

    /// <summary>
    /// Leaves strengthen mode. An unequipped stone (equipedCharDbIndex 0) is passed to AddItemData;
    /// then the scroll list is refreshed, the panel is hidden and EventLobbyCharacter switches to
    /// the BloodStone_Info view. It reads EnchantItemData, so Show must have run first.
    /// </summary>
    public void closeWindow()
    {
        m_isBloodStoneInven = true;
		EventLobbyCharacter.Instance.Type_ItemAction = ItemActionType.INVEN;
        if (EnchantItemData.equipedCharDbIndex.Equals(0))
        {
            Singleton<WorldData>.Instance.m_playerData.AddItemData(EnchantItemData);
        }
        EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);
        SetActive(false);
        EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.BloodStone_Info);
    }

    /// <summary>
    /// Name-bound target for the X button, the confirm popup's close callback and
    /// ResultEnchantData.
    /// </summary>
    private void Close()
    {
        closeWindow();
    }
    private UILabel m_lbEnchantGold;
    private SlotData m_targetSlotData;
    private UILabel m_lbTargetName;
    private UILabel m_lbTargetOption;
    private UILabel m_lbTargetEnchant;
    private SlotData m_previewSlotData;
    private UILabel m_lbPreviewName;
    private UILabel m_lbPreviewOption;
    private UILabel m_lbPreviewEnchant;
    private SetSlider m_strengthenPointSlider;
    private UISprite m_sliderSprite;
    private UILabel m_sliderLabel;
    public int m_result_enchant = 0;

    /// <summary>
    /// Chooses which level, draw method and request protocol are used. The two click handlers set
    /// it and OnDisable clears it.
    /// </summary>
    public bool IsSpecialEnchant;
    private bool m_isEnchantProcess;
    /// <summary>
    /// Material slot components created by Init; each one's index is its position in the row.
    /// </summary>
    List<SlotData> m_listMaterialSlot = new List<SlotData>();

    /// <summary>
    /// Takes a new material list from the caller. The strengthen button is clickable and white only
    /// when the list is not empty. The cost is the per-grade price times the number of materials:
    /// for example, three materials at a price of 100 give 300, and a grade not listed in the
    /// switch leaves the cost at 0. The slots are then refilled and the cost label is updated.
    /// </summary>
    public void ItemStrengthenSlotUpdate(List<ItemData> itemList)
    {
        EnchantList = itemList;
        // With no materials left, the info popup shown beside the slots is closed.
        if (EnchantList.Count == 0)
            EventLobbyCharacter.Instance.CloseStoneInfoBox();

        m_strengthenBtn.GetComponent<BoxCollider>().enabled = EnchantList.Count > 0 ? true : false;
        m_strengthenBtn.GetComponent<UISprite>().color = EnchantList.Count > 0 ? Color.white : Color.gray;
        
        int money = 0;
        switch (EnchantItemData.tableData.grade)
        {
            case ITEM_GRADE.D:
                money = PriceConstant.ITEM_ENCHANT_GRADE_D * EnchantList.Count;
                break;
            case ITEM_GRADE.C:
                money = PriceConstant.ITEM_ENCHANT_GRADE_C * EnchantList.Count;
                break;
            case ITEM_GRADE.B:
                money = PriceConstant.ITEM_ENCHANT_GRADE_B * EnchantList.Count;
                break;
            case ITEM_GRADE.A:
                money = PriceConstant.ITEM_ENCHANT_GRADE_A * EnchantList.Count;
                break;
            case ITEM_GRADE.S:
                money = PriceConstant.ITEM_ENCHANT_GRADE_S * EnchantList.Count;
                break;
            case ITEM_GRADE.SS:
                money = PriceConstant.ITEM_ENCHANT_GRADE_SS * EnchantList.Count;
                break;
        }

        // Fills the slots below EnchantList.Count and re-marks the scroll-list selection.
        SetSlotClickPosition();

        // Slots from EnchantList.Count up to the maximum are reset and hidden; slots below the
        // count keep what SetSlotClickPosition put in them.
        for (int n = EnchantList.Count; n < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; n++)
        {
            m_listMaterialSlot[n].Reset();
            NGUITools.SetActive(m_listMaterialSlot[n].gameObject, false);
        }

        m_lbEnchantGold.text = Util.IntToStrBySpecificCulture(money);
        // The label turns red when the player's Gold is below the cost; the value is cast to ulong
        // to match GetCurrency.
        m_lbEnchantGold.color = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) >= (ulong)money ? Color.white : Color.red;
        for (int n = EnchantList.Count; n < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; n++)
        {
            m_listMaterialSlot[n].Reset();
        }
    }

    /// <summary>
    /// Clears every selection mark in the scroll list, then for each material fills the next slot,
    /// opens its info box at that slot and marks the item selected again. It stops once every slot
    /// is used, so extra materials stay in EnchantList and in the cost but are not shown.
    /// </summary>
    public void SetSlotClickPosition()
    {
        int matIndex = 0;
        EventLobbyCharacter.Instance.m_ItemScrollList.RemoveSelectedSlotAll();
        for (int n = 0; n < EnchantList.Count; n++)
        {
            if (matIndex >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
                break;
            m_listMaterialSlot[matIndex].SetItemData(EnchantList[n], false, false);
            // 강화 버튼 슬롯의 좌표에 팝업
            EventLobbyCharacter.Instance.ShowStoneInfoBoxPosition(m_listMaterialSlot[matIndex].gameObject, EnchantList[n]);
            EventLobbyCharacter.Instance.m_ItemScrollList.AddSelectedSlot(EnchantList[n]);
            matIndex++;
        }
    }

    /// <summary>
    /// Entry point for the strengthen button. With no target or no materials it only shows a toast;
    /// otherwise it looks for materials graded above B.
    /// </summary>
    private void CheckBloodStoneEnchant()
    {
        if ((EnchantItemData == null) || (EnchantList.Count == 0))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_265"));
            return;
        }

        #region 상위 등급 아이템 체크 정보

        // 강화재료에 상위 등급의 아이템을 체크하는 부분
        // 상위 등급의 아이템이 체크된 경우에는 강화 전에 경고창 팝업
        bool isHigherMaterial = false;

        for (int i = 0; i < EnchantList.Count; i++)
        {
            // The grade test compares the enum's integer values, so it relies on ITEM_GRADE being
            // declared from low to high.
            if ((int)(EnchantList[i].tableData.grade) > (int)ITEM_GRADE.B)
            {
                isHigherMaterial = true;
                break;
            }
        }

        #endregion

        if (isHigherMaterial)
        {
            // Two-button box whose confirm calls RequestBloodStoneEnchant by name; the cancel
            // callback is the string "CloseWindow".
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_266"), 26, gameObject, "RequestBloodStoneEnchant", null, "CloseWindow");
        }
        else
        {
            RequestBloodStoneEnchant();
        }
    }

    /// <summary>
    /// Closes the message box first, since it may be the warning box that called this method. If
    /// the cost check passes and the bar is not animating, it opens the confirm popup, whose
    /// confirm calls SendBloodStoneEnchant. While the bar is animating nothing happens and no
    /// message is shown.
    /// </summary>
    private void RequestBloodStoneEnchant()
    {
        CommonMsgBox.close();

        if (EnchantPriceCheck() == true)
        {
            if(GetIsCharging() == false)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.BloodStone_Enchant, false, this.gameObject, "SendBloodStoneEnchant", string.Empty, string.Empty, null, "Close");
            }
        }
        else
        {
            // Too little currency: shows a toast whose format text is filled with a currency name
            // and passed through JosaTranslator.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
        }
    }

    #region 강화 비용을 계산하는 메서드 목록

    /// <summary>
    /// Returns false for a null or empty list. It works out the same per-grade cost as
    /// ItemStrengthenSlotUpdate and passes when the cost is no more than the Point_PVP balance; a
    /// balance of 300 against a cost of 300 passes.
    /// </summary>
    private bool EnchantPriceCheck()
    {
        if (EnchantList == null || EnchantList.Count == 0) return false;

        int money = 0;

        switch (EnchantItemData.tableData.grade)
        {
            case ITEM_GRADE.D:
                money = PriceConstant.ITEM_ENCHANT_GRADE_D * EnchantList.Count;
                break;
            case ITEM_GRADE.C:
                money = PriceConstant.ITEM_ENCHANT_GRADE_C * EnchantList.Count;
                break;
            case ITEM_GRADE.B:
                money = PriceConstant.ITEM_ENCHANT_GRADE_B * EnchantList.Count;
                break;
            case ITEM_GRADE.A:
                money = PriceConstant.ITEM_ENCHANT_GRADE_A * EnchantList.Count;
                break;
            case ITEM_GRADE.S:
                money = PriceConstant.ITEM_ENCHANT_GRADE_S * EnchantList.Count;
                break;
            case ITEM_GRADE.SS:
                money = PriceConstant.ITEM_ENCHANT_GRADE_SS * EnchantList.Count;
                break;
        }

        if ((ulong)money > Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Point_PVP))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds one request: EQUIP_ENCHANT_MAIN in special mode or ENCHANT_EQUIP_ITEM in basic mode.
    /// Each request carries the cleared event-quest list for equip enchant, and event_update is
    /// true only when that list is not empty. Materials are sent by dataIndex. The same method
    /// handles both the success and the error callback, and it checks res.result.
    /// </summary>
    private void SendBloodStoneEnchant()
    {
        List<int> tempMatList = new List<int>();

        noblesse.Req req = new noblesse.Req();
        if (IsSpecialEnchant)
        {
            req.protocol = noblesse.Protocol.name.EQUIP_ENCHANT_MAIN;
            req.equip_enchant_main = new noblesse.Packet.EquipEnchantMain.Req();
            req.equip_enchant_main.event_info = new noblesse.Common.EventQuestAction();
            var result = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT);
            if (result.Count == 0)
                req.equip_enchant_main.event_info.event_update = false;
            else
            {
                req.equip_enchant_main.event_info.event_update = true;
                req.equip_enchant_main.event_info.update_list.AddRange(result);
            }

            tempMatList.Clear();
            for (int i = 0; i < EnchantList.Count; i++)
            {
                tempMatList.Add(EnchantList[i].dataIndex);
            }

            // Unequipped stone: type 2 with target_uid set to the item's own dataIndex. Equipped
            // stone: type 1 with the character's db index and the equip slot.
            if (EnchantItemData.equipedCharDbIndex == 0)
            {
                req.equip_enchant_main.type = 2;
                req.equip_enchant_main.target_uid = EnchantItemData.dataIndex;
                req.equip_enchant_main.material_list.AddRange(tempMatList);
            }
            else
            {
                req.equip_enchant_main.type = 1;
                req.equip_enchant_main.target_uid = EnchantItemData.equipedCharDbIndex;
                req.equip_enchant_main.slot = EnchantItemData.slot;
                req.equip_enchant_main.material_list.AddRange(tempMatList);
            }
            Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveBloodStoneEnchantMainOption, ReceiveBloodStoneEnchantMainOption);
        }
        else
        {
            req.protocol = noblesse.Protocol.name.ENCHANT_EQUIP_ITEM;
            req.enchant_equip_item = new noblesse.Packet.EnchantEquipItem.Req();
            req.enchant_equip_item.event_info = new noblesse.Common.EventQuestAction();
            var result = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT);
            if (result.Count == 0)
                req.enchant_equip_item.event_info.event_update = false;
            else
            {
                req.enchant_equip_item.event_info.event_update = true;
                req.enchant_equip_item.event_info.update_list.AddRange(result);
            }

            tempMatList.Clear();
            for (int i = 0; i < EnchantList.Count; i++)
            {
                tempMatList.Add(EnchantList[i].dataIndex);
            }

            if (EnchantItemData.equipedCharDbIndex == 0)
            {
                req.enchant_equip_item.type = 2;
                req.enchant_equip_item.target_uid = EnchantItemData.dataIndex;
                req.enchant_equip_item.material_list.AddRange(tempMatList);
            }
            else
            {
                req.enchant_equip_item.type = 1;
                req.enchant_equip_item.target_uid = EnchantItemData.equipedCharDbIndex;
                req.enchant_equip_item.slot = EnchantItemData.slot;
                req.enchant_equip_item.material_list.AddRange(tempMatList);
            }
            Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveBloodStoneEnchant, ReceiveBloodStoneEnchant);
        }
    }

    /// <summary>
    /// Handles the basic-mode reply. It closes the popup and sets the process flag. On success it
    /// copies the new level and exp, subtracts use_honor from Point_PVP, removes every material
    /// from the inventory, locks the button and starts the strengthen animation. On failure it
    /// clears the flag and shows a toast or passes the reply to the network error handler.
    /// </summary>
    private void ReceiveBloodStoneEnchant(noblesse.Ack res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        m_isEnchantProcess = true;
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Reports the material count to the event-quest manager before the list is used for
            // removal.
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(EnchantList.Count);
            EnchantItemData.enchant_lv = res.enchant_equip_item.enchant_lv;
            EnchantItemData.enchant_exp = res.enchant_equip_item.enchant_exp;
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Point_PVP, res.enchant_equip_item.use_honor);

            for (int i = 0; i < EnchantList.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.SubtractItemData(INVENTORY_TYPE.Item, EnchantList[i].dataIndex);
            }
            SetButtonState(false);

            // Caps the count at the slot count: with more materials than slots, only the slot
            // count is animated.
            int materialCount = EnchantList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : EnchantList.Count;
            EventLobbyCharacter.Instance.StartStrengthenProcess(m_listMaterialSlot, m_previewSlotData.transform, materialCount, INVENTORY_TYPE.Item, res.enchant_equip_item.enchant_lv, null);
        }
        else
        {
            m_isEnchantProcess = false; 
            switch (res.result)
            {
                case noblesse.Result.tag.CASH_LACK:
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
                    break;
                case noblesse.Result.tag.HONOR_POINT_LACK:
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
                    break;
                default:
                    // 잘못된 패킷에 대한 처리
                    Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                    break;
            }
        }
    }

    /// <summary>
    /// Same flow as the basic-mode reply, but it writes special_enchant_lv and special_enchant_exp
    /// from the equip_enchant_main reply.
    /// </summary>
    private void ReceiveBloodStoneEnchantMainOption(noblesse.Ack res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        m_isEnchantProcess = true;
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(EnchantList.Count);
            EnchantItemData.special_enchant_lv = res.equip_enchant_main.enchant_lv;
            EnchantItemData.special_enchant_exp = res.equip_enchant_main.enchant_exp;
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Point_PVP, res.equip_enchant_main.use_honor);

            for (int i = 0; i < EnchantList.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.SubtractItemData(INVENTORY_TYPE.Item, EnchantList[i].dataIndex);
            }
            SetButtonState(false);

            int materialCount = EnchantList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : EnchantList.Count;
            EventLobbyCharacter.Instance.StartStrengthenProcess(m_listMaterialSlot, m_previewSlotData.transform, materialCount, INVENTORY_TYPE.Item, res.equip_enchant_main.enchant_lv, null);
        }
        else
        {
            m_isEnchantProcess = false;
            switch (res.result)
            {
                case noblesse.Result.tag.CASH_LACK:
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
                    break;
                case noblesse.Result.tag.HONOR_POINT_LACK:
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
                    break;
                default:
                    // 잘못된 패킷에 대한 처리
                    Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                    break;
            }
        }
    }

    /// <summary>
    /// Resets the panel after an enchant. It empties the materials, zeroes the cost, unlocks the
    /// button, hides every material slot, refreshes the scroll list and redraws the stones of an
    /// equipped item. An SS item closes the panel only when both levels are at the maximum; any
    /// other grade closes at the basic maximum. Otherwise it calls Show with isLobbyOpen false,
    /// which keeps the current mode.
    /// </summary>
    public void ResultEnchantData()
    {
        ClearEnchantList();
        m_lbEnchantGold.text = "0";
        SetButtonState(true);

        for (int i = 0; i < m_listMaterialSlot.Count; i++)
        {
            m_listMaterialSlot[i].Reset();
            NGUITools.SetActive(m_listMaterialSlot[i].gameObject, false);
        }
        
        EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);

        if (EnchantItemData.equipedCharDbIndex != 0)
        {
            EventLobbyCharacter.Instance.DrawEquipBloodStone(EnchantItemData.equipedCharDbIndex);
        }
        // The process flag is cleared before Show or Close run.
        m_isEnchantProcess = false;
        if (EnchantItemData.tableData.grade == ITEM_GRADE.SS)
        {
            if(EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT && 
                EnchantItemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                Close();
            }
            else
            {
                Show(EnchantItemData, false);
            }
        }
        else
        {
            if (EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                Close();
            }
            else
            {
                Show(EnchantItemData, false);
            }
        }
    }

    /// <summary>
    /// 선택된 강화재료 중에 강화된 재료가 있거나 상위 등급의 재료가 존재하는지를 검사하는 메서드
    /// </summary>
    /// <returns>검사결과 타입</returns>
    public int HighMaterialCheck()
    {
        for (int i = 0; i < EnchantList.Count; i++)
        {
            if ((int)EnchantList[i].tableData.grade > (int)ITEM_GRADE.A) return 1;
            if (EnchantList[i].enchant_lv > 0) return 2;
        }
        return 0;
    }

    #endregion 강화 비용을 계산하는 메서드 목록

    /// <summary>
    /// Turning the collider off blocks clicks; the grey tint only shows the locked state.
    /// </summary>
    public void SetButtonState(bool isActive)
    {
        m_strengthenBtn.GetComponent<BoxCollider>().enabled = isActive;
        m_strengthenBtn.GetComponent<UISprite>().color = !isActive ? Color.gray : Color.white;
    }

    /// <summary>
    /// Switches to basic mode unless enchant_lv is already at the maximum, in which case it shows a
    /// toast and changes nothing. BTN_012 with a black label marks the selected tab and BTN_011
    /// with a white label the other tab.
    /// </summary>
    private void OnClickBasicEnchant()
    {
        if(EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }
 
        m_btnSpecialEnchant.GetComponent<UISprite>().spriteName = "BTN_011";
        m_lbSpecialEnchant.color = Color.white;
        m_btnBasicEnchant.GetComponent<UISprite>().spriteName = "BTN_012";
        m_lbBasicEnchant.color = Color.black;

        IsSpecialEnchant = false;
        // Runs after the mode flag is set and before the panel is redrawn.
        EventLobbyCharacter.Instance.SetCurrentEnchantExp();
        Draw(EnchantItemData);
    }

    /// <summary>
    /// Switches to special mode. Items below SS and items whose special level is already at the
    /// maximum get a toast and no change.
    /// </summary>
    private void OnClickSpecialEnchant()
    {
        if((int)EnchantItemData.tableData.grade < (int)ITEM_GRADE.SS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("00206"));
            return;
        }

        if (EnchantItemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }

        m_btnSpecialEnchant.GetComponent<UISprite>().spriteName = "BTN_012";
        m_lbSpecialEnchant.color = Color.black;
        m_btnBasicEnchant.GetComponent<UISprite>().spriteName = "BTN_011";
        m_lbBasicEnchant.color = Color.white;

        IsSpecialEnchant = true;
        EventLobbyCharacter.Instance.SetCurrentEnchantExp();
        SpecialDraw(EnchantItemData);
    }

    /// <summary>
    /// Special-mode version of Draw. It uses special_enchant_lv and special_enchant_exp, and
    /// GetSpecialNeedExp takes only the next level, not the grade. It does not call
    /// DisEnableEquipCheckObjSetActive.
    /// </summary>
    private void SpecialDraw(ItemData itemData)
    {
        LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_PVP);
        EventLobbyCharacter.Instance.CloseStoneInfoBox();
        ClearEnchantList();

        m_lbTargetName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbTargetEnchant.text = Util.CombineString("+", itemData.special_enchant_lv.ToString());
        m_lbTargetOption.text = Util.GetMakeStringBloodStone(itemData);

        m_lbPreviewName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbPreviewEnchant.text = Util.CombineString("+", itemData.special_enchant_lv.ToString());
        m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);

        for (int i = 0; i < m_listMaterialSlot.Count; i++)
        {
            m_listMaterialSlot[i].SetItemData(null, false, false);
        }
        for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
        {
            m_listMaterialSlot[i].Reset();
        }

        m_lbEnchantGold.text = "0";

        if (itemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            m_sliderSprite.fillAmount = 1;
            m_sliderLabel.text = "0%";
        }
        else
        {
            // For example, 45 of 180 special exp gives a quarter-full bar labelled "25.00%".
            float enchantPer = itemData.special_enchant_exp / EventLobbyCharacter.Instance.GetSpecialNeedExp(itemData.special_enchant_lv + 1);
            m_sliderSprite.fillAmount = enchantPer;
            m_sliderLabel.text = Util.CombineString((enchantPer * 100).ToString("N2"), "%");
        }
    } 

    /// <summary>
    /// Unchecks each material's slot in the scroll list, skipping materials that no longer have a
    /// slot there, then empties the list. The list is the object last passed to
    /// ItemStrengthenSlotUpdate, so that caller's list is emptied too.
    /// </summary>
    private void ClearEnchantList()
    {
        for (int i = 0; i < EnchantList.Count; i++)
        {
            SlotData slotData = EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(EnchantList[i].dataIndex);
            if (null == slotData)
                continue;
            EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(EnchantList[i].dataIndex).SetCheck(false);
        }

        EnchantList.Clear();
    }
}
