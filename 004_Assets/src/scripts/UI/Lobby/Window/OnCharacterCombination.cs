/*
 * Shows one table-defined combination recipe, lets the player fill its material slots with owned
 * characters, then sends the combination request and plays a result effect. Init runs once: it
 * caches the widgets, builds six material slots and three goods slots, and creates a hidden
 * highlight effect. After that, SetCombinationData stores the recipe, and Show turns the panel on
 * and calls Draw. Draw fills in the reward, the costs and each slot's requirement, and gives the
 * shared character scroll only the characters that could fill some slot. Character clicks go to
 * OnClickCharSlot, which registers or releases a slot and then calls UpdateButton. The confirm box
 * calls StartCombination by name, and a successful reply updates local player data before a
 * coroutine plays the effect while m_isEffet blocks further input.
 */
using Daltedex.Utility;
using NetWork;
using noblesse;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Init must run before SetCombinationData, Show or any click handler, because every widget
/// reference and both slot lists are created there.
/// </summary>
public class OnCharacterCombination : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// Cached in Init and used as the root for every child lookup.
    /// </summary>
    private UnityEngine.Transform m_transform;
    /// <summary>
    /// The current recipe row, null until SetCombinationData is called. Only Draw checks it for
    /// null; the click and reply handlers read it directly, so they expect Draw to have run with a
    /// recipe set.
    /// </summary>
    private NobTableData.CombinationTableData m_data;
    /// <summary>
    /// True only while StartCombinationEffect runs. OnClickCharSlot and OnClickCombination read it
    /// through IsEffect and return immediately while it is set.
    /// </summary>
    private bool m_isEffet = false;

    // Widget
    private NoblessButton m_combinationButton;
    private UISprite m_rewardFace;
    private UISprite m_rewardGrade;
    private UILabel m_rewardName;
    /// <summary>
    /// Six slots in child order Slot_Mat0 to Slot_Mat5. Index i pairs with ingredientList[i] in
    /// Draw and with slot(i+1)_uid in the server request.
    /// </summary>
    private List<CombinationMaterialSlot> m_matSlots;
    /// <summary>
    /// Three goods widgets. Index i pairs with goodsIndexList[i] and goodsAmountList[i].
    /// </summary>
    private List<UnityEngine.GameObject> m_goodsSlots;
    private UnityEngine.GameObject m_awakenWarningWidget;
    /// <summary>
    /// Instantiated under the reward slot. UpdateButton shows it exactly when the combination
    /// button is enabled.
    /// </summary>
    private UnityEngine.GameObject m_applyEffect;

    /// <summary>
    /// Deactivates the panel first so nothing shows until Show. Each Find assumes the child path
    /// exists in the prefab; a missing child makes GetComponent fail at startup.
    /// </summary>
    public void Init()
    {
        m_transform = this.transform;
        m_transform.gameObject.SetActive(false);

        m_combinationButton = m_transform.Find("Btn_Select").GetComponent<NoblessButton>();
        m_rewardFace = m_transform.Find("SlotWidget/Slot_Reward/Face").GetComponent<UISprite>();
        m_rewardGrade = m_transform.Find("SlotWidget/Slot_Reward/Grade").GetComponent<UISprite>();
        m_rewardName = m_transform.Find("SlotWidget/Slot_Reward/Name").GetComponent<UILabel>();
        m_awakenWarningWidget = m_transform.Find("AwakenWidget").gameObject;

        //Slot
        m_matSlots = new List<CombinationMaterialSlot>(6);
        for (int i = 0; i < 6; i++)
        {
            // Builds the child path from the index, e.g. i = 2 gives "SlotWidget/Slot_Mat2".
            // Init(this) gives each slot a reference back to this panel.
            CombinationMaterialSlot slot = m_transform.Find(Util.CombineString(new string[]{"SlotWidget/Slot_Mat", i.ToString()})).GetComponent<CombinationMaterialSlot>();
            slot.Init(this);
            m_matSlots.Add(slot);
        }

        //Goods
        m_goodsSlots = new List<UnityEngine.GameObject>(3);
        for (int i = 0; i < 3; i++)
        {
            UnityEngine.GameObject slot = m_transform.Find(Util.CombineString(new string[]{"GoodsWidget/Goods", i.ToString()})).gameObject;
            m_goodsSlots.Add(slot);
        }

        // Parented under the reward slot with zero local position and unit scale, so it sits on
        // the reward icon whatever transform the prefab had. It stays hidden until UpdateButton
        // turns it on.
        m_applyEffect = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_satisfaction");
        m_applyEffect.transform.parent = m_transform.Find("SlotWidget/Slot_Reward");
        m_applyEffect.transform.localPosition = UnityEngine.Vector3.zero;
        m_applyEffect.transform.localScale = UnityEngine.Vector3.one;
        m_applyEffect.SetActive(false);
    }

    /// <summary>
    /// Only stores the row and redraws nothing; call Show or Draw afterwards to refresh the panel.
    /// </summary>
    public void SetCombinationData(NobTableData.CombinationTableData data)
    {
        m_data = data;
    }

    /// <summary>
    /// Rebuilds the whole panel from m_data, so it can be called again after the recipe changes. It
    /// sets the shared CharSlotActionType to Combination before it refreshes the shared character
    /// scroll.
    /// </summary>
    public void Draw()
    {
        if (m_data == null)
            return;

        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Combination;

        // Reward Data
        if (m_data.rewardCategory.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            NobTableData.CharTableData charTableData = WorldData.Instance.m_tableLoader.GetCharData(m_data.rewardIndex);
            m_rewardFace.atlas = WorldData.Instance.m_atlasManager.GetAtlas("HeroIcon");
            m_rewardFace.spriteName = charTableData.basePath;
            m_rewardGrade.gameObject.SetActive(true);
            // Awakened characters get a fixed grade sprite. Any other character gets "Rank0" plus
            // its value, e.g. value 4 gives "Rank04". MakePixelPerfect then resizes the widget to
            // the chosen sprite.
            if (charTableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken))
                m_rewardGrade.spriteName = "PVP_Rank06";
            else if (charTableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))
                m_rewardGrade.spriteName = "PVE_Rank06";
            else
                m_rewardGrade.spriteName = Util.CombineString(new string[]{"Rank0", charTableData.value.ToString()});
            m_rewardGrade.MakePixelPerfect();
            // Shows only the text after the last space: "A B" becomes "B", and a name with no
            // space is shown whole.
            int nIndex = charTableData.name.LastIndexOf(" ");
            if (nIndex < 0)
                m_rewardName.text = charTableData.name;
            else
            {
                string strName = charTableData.name.Substring(nIndex + 1, charTableData.name.Length - (nIndex + 1));
                m_rewardName.text = strName;
            }
        }
        else
        {
            // A non-character reward comes from the item table and uses the BloodStone atlas. The
            // grade sprite is hidden because items have none.
            NobTableData.ItemTableData itemTableData = WorldData.Instance.m_tableLoader.GetItemData(m_data.rewardIndex);
            m_rewardFace.atlas = WorldData.Instance.m_atlasManager.GetAtlas("BloodStone");
            m_rewardFace.spriteName = itemTableData.iconName;
            m_rewardGrade.gameObject.SetActive(false);
            m_rewardName.text = itemTableData.name;
        }

        // Goods Data
        for (int i = 0; i < m_data.goodsIndexList.Length; i++)
        {
            // Runs over goodsIndexList, so the list is expected to have at most three entries. An
            // index of 0 hides that widget. Any other index is also the icon's sprite name, e.g. 2
            // gives sprite "2".
            if (m_data.goodsIndexList[i].Equals(0))
            {
                m_goodsSlots[i].gameObject.SetActive(false);
                continue;
            }

            m_goodsSlots[i].gameObject.SetActive(true);
            m_goodsSlots[i].transform.Find("Icon").GetComponent<UISprite>().spriteName = m_data.goodsIndexList[i].ToString();
            // The culture-formatted amount gets an "x" prefix, e.g. 500 is shown as "x" plus the
            // formatted 500.
            String strAmount = Util.IntToStrBySpecificCulture(m_data.goodsAmountList[i]);
            m_goodsSlots[i].transform.Find("Amount").GetComponent<UILabel>().text = Util.CombineString(new string[]{"x", strAmount});
        }

        // Material Data
        for (int i = 0; i < m_matSlots.Count; i++)
        {
            // 배열은 맨 앞에부터 채워진다. 
            // 만약 인덱스 i에 해당되는 값이 0 이면 슬롯 비활성화, 임을 의미한다.
            if (i >= m_data.ingredientList.Length || m_data.ingredientList[i] <= 0)
            {
                // A slot beyond the ingredient list, or with a value of 0 or below, has its
                // requirement cleared. UpdateButton then ignores that slot and it accepts no
                // character.
                m_matSlots[i].SetCombIngreData(null);
            }
            else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
            {
                // In Normal recipes an ingredient value is a row index in the ingredient table,
                // which holds a type, group, grade, origin value and level.
                NobTableData.CombIngreTableData combIngreData = WorldData.Instance.m_tableLoader.GetCombIngreTableData(m_data.ingredientList[i]);
                m_matSlots[i].SetCombIngreData(combIngreData);
            }
            else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
            {
                // In AwakenChange recipes an ingredient value is a character table index, so the
                // slot needs that exact character.
                NobTableData.CharTableData charData = WorldData.Instance.m_tableLoader.GetCharData(m_data.ingredientList[i]);
                m_matSlots[i].SetCharTableData(charData);
            }
        }

        //Make Char List
        Dictionary<int, CharData>.Enumerator charEnumerator = WorldData.Instance.m_playerData.GetCharList().GetEnumerator();
        // Keeps an owned character if it meets at least one slot's requirement. Checking stops at
        // the first match, and registered slots are not excluded here.
        List<CharData> characterList = new List<CharData>();
        while (charEnumerator.MoveNext())
        {
            Boolean isOk = false;
            for (int i = 0; i < m_matSlots.Count; i++)
            {
                if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
                {
                    NobTableData.CombIngreTableData combIngreData = m_matSlots[i].GetMatData();
                    if (combIngreData == null)
                        continue;

                    // Grade and level thresholds are both inclusive. For a grade 3, level 20
                    // requirement, a value 4 level 20 character passes but a value 4 level 19 one
                    // does not.
                    if (combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter))
                    {
                        if (charEnumerator.Current.Value.tableData.value >= combIngreData.ingredientGrade)
                        {
                            if (charEnumerator.Current.Value.level >= combIngreData.ingredientLevel)
                            {
                                isOk = true;
                                break;
                            }
                        }
                    }
                    else if (combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.OriginValueCharacter))
                    {
                        // The same rule as AnyCharacter, except originValue is compared instead of
                        // grade.
                        if (charEnumerator.Current.Value.tableData.originValue >= combIngreData.ingredientOriginValue)
                        {
                            if (charEnumerator.Current.Value.level >= combIngreData.ingredientLevel)
                            {
                                isOk = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Any other ingredient type is treated as a fixed group. The character's
                        // groupIndex must equal the slot's group ID, and the grade and level
                        // thresholds also apply.
                        if (charEnumerator.Current.Value.tableData.groupIndex.Equals(combIngreData.ingredientGroupID))
                        {
                            if (charEnumerator.Current.Value.tableData.value >= combIngreData.ingredientGrade)
                            {
                                if (charEnumerator.Current.Value.level >= combIngreData.ingredientLevel)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
                {
                    NobTableData.CharTableData charTableData = m_matSlots[i].GetCharTableData();
                    if (charTableData == null)
                        continue;

                    // AwakenChange slots accept only a character whose table index matches
                    // exactly.
                    if (charEnumerator.Current.Value.tableIndex.Equals(charTableData.tableIndex))
                    {
                        isOk = true;
                        break;
                    }
                }
            }

            if (isOk)
                characterList.Add(charEnumerator.Current.Value);
        }
        // The scroll calls back on EventLobbyCharacter's object by the method names given, so
        // those names must stay in step with the receiving handlers.
        EventLobbyCharacter.Instance.m_charScrollUI.UpdateSlotData(characterList, 4, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, false, true);

        // The awaken warning appears only for AwakenChange recipes.
        m_awakenWarningWidget.SetActive(m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange));

        // Every slot requirement was just reset, so the button state and effect are recomputed
        // here.
        UpdateButton();
    }

    public void Show()
    {
        // Activates the panel before drawing so the widgets refreshed by Draw are live.
        m_transform.gameObject.SetActive(true);

        Draw();
    }


    #region MaterialSlot
    /// <summary>
    /// Checks run in a fixed order: the effect is playing, the character is in a deck, the
    /// character is locked, the character is already registered (which releases it, so a second
    /// click undoes the first), and only then a free slot is searched for.
    /// </summary>
    public void OnClickCharSlot(CharData charData)
    {
        if (IsEffect())
            return;

        // 덱에 등록된 캐릭터
        if (WorldData.Instance.m_playerData.IsInDeck(charData.dbIndex))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_270"));
            return;
        }

        // 잠금된 캐릭터
        if (charData.isLock)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_271"));
            return;
        }

        // 이미 등록되어 있는 같은 캐릭터를 클릭하면 제거한다.
        for (int i = 0; i < m_matSlots.Count; i++)
        {
            CharData registeredChar = m_matSlots[i].GetCharData();
            // The same character already sits in a slot, so this click removes it instead of
            // adding a second copy.
            if (registeredChar != null && charData.Equals(registeredChar))
            {
                ReleaseCharSlot(m_matSlots[i]);
                return;
            }
        }

        // Stays null if no unregistered slot accepts the character, which ends in the toast below.
        // A recipe type other than the two handled also leaves it null.
        CombinationMaterialSlot slot = null;

        if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
        {
            for (int i = 0; i < m_matSlots.Count; i++)
            {
                // AwakenChange takes the first unregistered slot, in index order, whose required
                // table index equals this character's.
                NobTableData.CharTableData materialCharData = m_matSlots[i].GetCharTableData();
                if (charData == null || materialCharData == null)
                    continue;

                if (m_matSlots[i].IsRegistered())
                    continue;

                if (charData.tableIndex.Equals(materialCharData.tableIndex))
                {
                    slot = m_matSlots[i];
                    break;
                }
            }
        }
        else if(m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
        {
            // Fixed Character를 먼저 찾아본다.
            for (int i = 0; i < m_matSlots.Count; i++)
            {
                // First pass for Normal recipes: fixed-group slots only. A character that fits
                // both a fixed slot and a looser slot goes to the fixed slot, which keeps looser
                // slots free for other characters.
                NobTableData.CombIngreTableData combIngreData = m_matSlots[i].GetMatData();
                if (combIngreData == null
                    || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter)
                    || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.OriginValueCharacter))
                    continue;

                if (m_matSlots[i].IsRegistered())
                    continue;

                // Uses the same inclusive group, grade and level test that Draw uses to filter the
                // list.
                if ( combIngreData.ingredientGroupID.Equals(charData.tableData.groupIndex) 
                    && combIngreData.ingredientGrade <= charData.tableData.value
                    && combIngreData.ingredientLevel <= charData.level)
                {
                    slot = m_matSlots[i];
                    break;
                }
            }

            // 명시된 카드가 앞에 있다. 
            // Fixed Character 를 먼저 체크하여 등록하지 못할 경우 OriginValueCharacter를 체크한다.
            if (null == slot)
            {
                // Second pass: origin-value slots only, tried once no fixed-group slot accepted
                // the character.
                for (int i = 0; i < m_matSlots.Count; i++)
                {
                    NobTableData.CombIngreTableData combIngreData = m_matSlots[i].GetMatData();
                    if (combIngreData == null
                        || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.FixedCharacter)
                        || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter))
                        continue;

                    if (m_matSlots[i].IsRegistered())
                        continue;

                    if (combIngreData.ingredientOriginValue <= charData.tableData.originValue
                        && combIngreData.ingredientLevel <= charData.level)
                    {
                        slot = m_matSlots[i];
                        break;
                    }
                }
            }

            // OriginValueCharacter 를 체크하여 등록하지 못할 경우 아무 카드나 체크한다.
            if (null == slot)
            {
                // Last pass: any-character slots, which need only grade and level.
                for (int i = 0; i < m_matSlots.Count; i++)
                {
                    NobTableData.CombIngreTableData combIngreData = m_matSlots[i].GetMatData();
                    if (combIngreData == null
                        || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.FixedCharacter)
                        || combIngreData.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.OriginValueCharacter))
                        continue;

                    if (m_matSlots[i].IsRegistered())
                        continue;

                    if (combIngreData.ingredientGrade <= charData.tableData.value
                        && combIngreData.ingredientLevel <= charData.level)
                    {
                        slot = m_matSlots[i];
                        break;
                    }
                }
            }
        }

        // Registers the character in the chosen slot and refreshes the button. With no slot found,
        // the player only gets a toast.
        if (null != slot)
        {
            slot.RegistCharacter(charData);
            UpdateButton();
        }
        else
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_272"));
    }

    /// <summary>
    /// Registering null empties the slot. The button is then recomputed, because a required slot
    /// may now be empty.
    /// </summary>
    public void ReleaseCharSlot(CombinationMaterialSlot slot)
    {
        slot.RegistCharacter(null);
        UpdateButton();
    }

    /// <summary>
    /// Enabled only if every slot that has a requirement, of either kind, holds a character; slots
    /// with no requirement are ignored. For example, with requirements in slots 0 to 2 and only 0
    /// and 1 filled, the button is disabled and the effect hidden.
    /// </summary>
    public void UpdateButton()
    {
        Boolean bCombAble = true;
        for (int i = 0; i < m_matSlots.Count; i++)
        {
            if (m_matSlots[i].GetMatData() != null || m_matSlots[i].GetCharTableData() != null)
            {
                if (!m_matSlots[i].IsRegistered())
                {
                    bCombAble = false;
                    break;
                }
            }
           
        }
        m_combinationButton.isEnabled = bCombAble;
        m_applyEffect.SetActive(bCombAble);
    }
    #endregion MaterialSlot

    #region Button

    /// <summary>
    /// Does not read the button state; it checks only the effect flag and the costs. The confirm
    /// box calls "StartCombination" and "CloseWindow" by name on this object, so renaming those
    /// methods breaks the callbacks.
    /// </summary>
    public void OnClickCombination()
    {
        if (IsEffect())
            return;

        if (IsGoodsLack())
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("ToastMsg.0019"));
            return;
        }

        if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_273"), FontManager.LABEL_FONT_SIZE_26, gameObject, "StartCombination", null, "CloseWindow");
        }
        else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_274"), FontManager.LABEL_FONT_SIZE_26, gameObject, "StartCombination", null, "CloseWindow");
        }
    }

    /// <summary>
    /// Checks every goods entry without stopping early and returns true if any owned currency is
    /// below its required amount.
    /// </summary>
    private Boolean IsGoodsLack()
    {
        Boolean isLack = false;

        for (int i = 0; i < m_data.goodsIndexList.Length; i++)
        {
            ulong currency = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency((NobDefine.ITEM_TYPE)m_data.goodsIndexList[i]);
            // The amount is cast to ulong to match the currency type before comparing.
            if (currency < (ulong)m_data.goodsAmountList[i])
                isLack = true;
        }

        return isLack;
    }

    /// <summary>
    /// Closes the confirm box, then sends the recipe index and one character database index per
    /// slot, with 0 for empty slots. The same handler is passed for both reply callbacks.
    /// </summary>
    private void StartCombination()
    {
        CommonMsgBox.close();

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.COMBINATION_HERO;
        req.combination_hero = new noblesse.Packet.CombinationHero.Req();
        req.combination_hero.index = m_data.tableIndex;
        req.combination_hero.slot1_uid = GetSlotCharacterDataIndex(0);
        req.combination_hero.slot2_uid = GetSlotCharacterDataIndex(1);
        req.combination_hero.slot3_uid = GetSlotCharacterDataIndex(2);
        req.combination_hero.slot4_uid = GetSlotCharacterDataIndex(3);
        req.combination_hero.slot5_uid = GetSlotCharacterDataIndex(4);
        req.combination_hero.slot6_uid = GetSlotCharacterDataIndex(5);
        NetworkManager.Instance.Send(req, OnReceiveCombinationCoolTimeList, OnReceiveCombinationCoolTimeList);
    }

    /// <summary>
    /// Returns 0 for an empty slot, e.g. a recipe with four requirements sends 0 for slots five and
    /// six.
    /// </summary>
    private int GetSlotCharacterDataIndex(int index)
    {
        return m_matSlots[index].GetCharData() == null ? 0 : m_matSlots[index].GetCharData().dbIndex;
    }

    /// <summary>
    /// On success the registered slots are left registered on purpose: StartCombinationEffect finds
    /// the slots to animate by IsRegistered, after their characters have already been removed from
    /// player data here.
    /// </summary>
    private void OnReceiveCombinationCoolTimeList(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //서버에서의 삭제

            for (int i = 0; i < m_matSlots.Count; i++)
            {
                if (m_matSlots[i].IsRegistered())
                {
                    // 조합 재료에서의 체크마크를 삭제한다.
                    m_matSlots[i].HideSlotCheck();
                    WorldData.Instance.m_playerData.RemoveCharData(m_matSlots[i].GetCharData().dbIndex);
                }
            }

            if (null != res.combination_hero && null != res.combination_hero.use_item)
            {
                if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
                {
                    for (int i = 0; i < res.combination_hero.use_item.Count; i++)
                    {
                        // For Normal recipes each use_item entry is a currency deduction by item
                        // id and count.
                        WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((NobDefine.ITEM_TYPE)res.combination_hero.use_item[i].item_id, res.combination_hero.use_item[i].item_cnt);
                    }
                }
                else if(m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
                {
                    // For AwakenChange only the first use_item entry is read, and it is turned
                    // into the newly created character, which is added to the player's list.
                    if(null!=res.combination_hero.use_item[0])
                    {
                        CharData newCharData = new CharData(res.combination_hero.use_item[0]);
                        WorldData.Instance.m_playerData.AddCharData(newCharData.dbIndex, newCharData, true);
                    }
                }
            }

            // The window registered under the Combination type is cast to WindowCombination so its
            // cooldown can be refreshed.
            WindowBase window = LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Combination);
            if (null != window)
            {
                ((WindowCombination)window).SetRefreshCoolTime();
            }

            StartCoroutine(StartCombinationEffect());
        }
        else if (res.result == noblesse.Result.tag.DB_EMPTY_HERO)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_275"));
        }
        else if (res.result == noblesse.Result.tag.COMBINATION_COOL_TIME)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_276"));
        }
        else if (res.result == noblesse.Result.tag.DATA_HERO_NOT_FOUND)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_277"));
        }
        else if (res.result == noblesse.Result.tag.MONEY_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_278"));
        }
        else if (res.result == noblesse.Result.tag.SOUL_FRAGMENT_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_279"));
        }
        else if (res.result == noblesse.Result.tag.HERO_GRADE_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_280"));
        }
        else if (res.result == noblesse.Result.tag.LEVEL_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_281"));
        }
        else if(res.result == noblesse.Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED)
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0026");
        }
        else
        {
            // Any result tag not handled above goes to the network manager's generic error
            // handling.
            NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Blocks escape and clicks, then starts each registered slot's own effect toward the reward
    /// icon, 0.3 s apart. Three registered slots give about 0.9 s plus the final 2 s before
    /// OnEndCombinationEffect runs.
    /// </summary>
    IEnumerator StartCombinationEffect()
    {
        LobbyUIManager.Instance.b_ableEscape = false;
        m_isEffet = true;

        for (int i = 0; i < m_matSlots.Count; i++)
        {
            if (m_matSlots[i].IsRegistered())
            {
                StartCoroutine(m_matSlots[i].StartCombinationEffect(m_rewardFace.transform.position));
                yield return new UnityEngine.WaitForSeconds(0.3f);
            }
        }

        yield return new UnityEngine.WaitForSeconds(2f);
        OnEndCombinationEffect();
    }

    /// <summary>
    /// Clears both blocks before closing the window so the lobby accepts input again. It then shows
    /// a one-button result box and flags the present view for refresh.
    /// </summary>
    private void OnEndCombinationEffect()
    {
        LobbyUIManager.Instance.b_ableEscape = true;
        m_isEffet = false;

        LobbyUIManager.Instance.CloseWindow();

        if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_282"), FontManager.LABEL_FONT_SIZE_26, null, "CloseWindow", null, "CloseWindow");
        }
        else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_283"), FontManager.LABEL_FONT_SIZE_26, null, "CloseWindow", null, "CloseWindow");
        }

        EventLobbyPresent.instance.IsRefresh = true;
    }

    #endregion Button


    #region Accessible

    /// <summary>
    /// Used by both click handlers to ignore input while the combination effect plays.
    /// </summary>
    public Boolean IsEffect()
    {
        return m_isEffet;
    }
    #endregion Accessible

}
