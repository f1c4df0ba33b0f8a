/*
 * Runs a character enhancement screen. The player sets a target, adds material characters into a
 * fixed row of slots, previews the resulting enhancement level and gold cost, then sends a
 * HERO_ENCHANT request. dic_enchant, keyed by material dbIndex, is the shared state read by
 * registration, removal, slot drawing, exp projection, cost and the request. Init must run once
 * before Draw or Show. Draw resets everything and stores the target's dbIndex in
 * EnchantTargetIndex, which every exp and cost method uses to look the target up. After a
 * successful reply, EventLobbyCharacter runs the strengthen process, and ResultEnchantData clears
 * the materials.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;
using NobTableData;


public class OnCharacterStrengtnen: MonoBehaviour
{

	 	 // main object
	private Transform m_transform;
	/// <summary>
	/// Slot prefab loaded once in Init and instantiated for the two target slots and every material
	/// slot.
	/// </summary>
	UnityEngine.Object objectPath;
	GameObject slotObj;
	 	
	// A character
	private Transform m_beforeInfo;
	/// <summary>
	/// The A slot and stats show the target as it is now.
	/// </summary>
	private SlotData m_targetSlot_A;
	private OnDefaultStat m_beforeStat;
	private UILabel m_lbBeforeName;
	 
	// B character
	private Transform m_afterInfo;
	/// <summary>
	/// The B slot and stats show the target's projected state after the chosen materials.
	/// </summary>
	private SlotData m_targetSlot_B;
	private OnDefaultStat m_afterStat;
	private UILabel m_lbAfterName;

	// include enchant slider 
	private UILabel m_curEnchant_Label;
	private UILabel m_comEnchant_Label;
	
	private SetSlider m_enchantPoint_Slider;
	private UISprite m_enchantSprite;
	private UILabel m_enchantValue;
	
	private NoblessButton m_enchantButton;
	private NoblessButton m_btnAutoRegister;
	private UILabel m_enchantPrice_Label;
	
	// strengthen target info
	private int m_enchantTargetIndex;
	/// <summary>
	/// Material slots in screen order. SetSlotClickPosition fills the first dic_enchant.Count of
	/// them in the dictionary's enumeration order, and EnchantMaterialSlotUpdate hides the rest.
	/// </summary>
	private List<SlotData> m_enchantList = new List<SlotData>();
	/// <summary>
	/// Keyed by dbIndex, so a character can be registered only once; the keys become the request's
	/// material_list.
	/// </summary>
	Dictionary<int , CharData> dic_enchant = new Dictionary<int , CharData>();

    // under info
    private  CharData m_curMaterialChar;
    /// <summary>
    /// Projected enhancement level as a fraction from GetEnchantExp; the slider animates from this
    /// value to the next projection.
    /// </summary>
    private float m_curEnchantExp;

    private NoblessButton m_btnHelp;  // 도움말 버튼

    /// <summary>
    /// Set when the enchant reply arrives and cleared in ResultEnchantData.
    /// </summary>
    private bool m_isEnchantProcess;


    public int EnchantTargetIndex
    {
        get { 
            return m_enchantTargetIndex; 
        }
        set { 
            m_enchantTargetIndex = value; 
        }
    }
    
	public void Init()
	{
        m_transform = transform;
        objectPath = ResourcesLoader.Load("UI/Common/Slot");

		m_curEnchant_Label = m_transform.Find("DefaultWidget/BG_Slider/beforeValue").GetComponent<UILabel>();
		m_comEnchant_Label = m_transform.Find("DefaultWidget/BG_Slider/afterValue").GetComponent<UILabel>();
		
		m_enchantPoint_Slider = m_transform.Find("DefaultWidget/BG_Slider/Slider").GetComponent<SetSlider>();
		m_enchantSprite = m_enchantPoint_Slider.transform.Find("Sprite").GetComponent<UISprite>();
		m_enchantValue = m_enchantPoint_Slider.transform.Find("value").GetComponent<UILabel>();
		
		m_enchantButton = m_transform.Find("Button_Strengthen").GetComponent<NoblessButton>();
		m_enchantButton.IsColorChange = false;
		// The button invokes CheckCharacterEnchant on this object by name.
		m_enchantButton.setMethod(gameObject, "CheckCharacterEnchant");

		m_btnAutoRegister = m_transform.Find("Button_AutoRegister").GetComponent<NoblessButton>();
		// Auto-register clicks go to EventLobbyCharacter, not to this component.
		m_btnAutoRegister.setMethod(EventLobbyCharacter.Instance.gameObject, "AutoSetCharacterEnchant");

		m_enchantPrice_Label = m_transform.Find("CashAmount/LabelValue").GetComponent<UILabel>();

	    // A character
        m_beforeInfo = m_transform.Find("BG_1").transform;	
        slotObj = Instantiate(objectPath) as GameObject;
        slotObj.transform.parent = m_beforeInfo;
        slotObj.transform.localPosition = new Vector3(0,68,0);           
        slotObj.transform.localScale = Vector3.one;          
		m_targetSlot_A = slotObj.GetComponent<SlotData>();
			
		m_targetSlot_A.Init(true, null, "empty");			
		m_beforeStat = m_transform.Find("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
		m_beforeStat.Init();
		m_lbBeforeName = m_transform.Find("BG_1/name").GetComponent<UILabel>();
		
		// B character
        m_afterInfo = m_transform.Find("BG_2").transform;	
        slotObj = Instantiate(objectPath) as GameObject;            
        slotObj.transform.parent = m_afterInfo;
        slotObj.transform.localPosition = new Vector3(0,68,0);           
        slotObj.transform.localScale = Vector3.one; 
		m_targetSlot_B = slotObj.GetComponent<SlotData>();
		m_targetSlot_B.Init(true, null, "empty");	
	
		m_afterStat = m_transform.Find("BG_2/DefaultStat").GetComponent<OnDefaultStat>();
		m_afterStat.Init();
		m_lbAfterName = m_transform.Find("BG_2/name").GetComponent<UILabel>();
		
		// material slot init
        for (int i=0; i<NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{		
			slotObj = Instantiate(objectPath) as GameObject;				
			slotObj.name = "slot_" + i;
			slotObj.transform.parent = m_transform.Find("DefaultWidget(Material)").transform;
            // Slots sit in a row 72 units apart from x -532, so slot 3 lands at -316; each is
            // scaled to 0.65.
            slotObj.transform.localPosition = new Vector3(-532 + (i * 72), -207, 0);			
            slotObj.transform.localScale = Vector3.one * 0.65f;
			
			string slotPath =  "DefaultWidget(Material)/" + "slot_" + i;
			// Looks the slot up again by the name just assigned, so slot names must stay unique
			// under this parent.
			SlotData slotOjb = m_transform.Find(slotPath).GetComponent<SlotData>();
			slotOjb.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", false);	
			
			m_enchantList.Add(slotOjb);		
		}

        m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();  // 도움말 버튼
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        // Starts hidden; Show activates it after drawing.
        NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	public void Draw(CharData charData)
	{		
		// A null target leaves the previous state untouched.
		if(charData == null)
            return;

		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Enchant;
		
		// Reset zeroes EnchantTargetIndex, so the real index must be stored after it, not before.
		Reset();
		
		// save index
		EnchantTargetIndex = charData.dbIndex;		
		EventLobbyCharacter.Instance.EnchantSlotUpdate();

        // With no materials after Reset, this is the target's own progress in levels. For example,
        // str 2, strExp 30 and a per-level cost of 100 give (30 + 200) / 100 = 2.3.
        m_curEnchantExp = GetEnchantExp();
		
		// A character
		m_targetSlot_A.SetCharData(charData);
		m_beforeStat.Set(charData);             
		m_lbBeforeName.text = charData.tableData.name;

		// B char       
		m_targetSlot_B.SetCharData(charData);
		m_afterStat.Set(charData);             
		m_lbAfterName.text = charData.tableData.name;
	
		m_curEnchant_Label.text = "+" + charData.str;
		m_comEnchant_Label.text = "+" + charData.str;

		m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);                
		
		m_enchantPoint_Slider.SetData(Slider_Type.STRENGTHEN, m_curEnchantExp);  
	}
		
	public void Show(CharData charData)
	{
		Draw(charData);
		NGUITools.SetActive(m_transform.gameObject, true);
	}
	
	public Dictionary< int , CharData > GetEnchatMaterialDic()
	{
	    return dic_enchant;
	}

	public void SetEnchantMaterialData(CharData charData , bool autoRegister = false)
	{
        if (charData == null)
            return;

	    // Stored before branching so the confirmation callback can register this character.
	    m_curMaterialChar = charData;

        if (autoRegister == false)
        {
            // Clicking a material that is already registered removes it, making slot clicks a
            // toggle.
            if (dic_enchant.ContainsKey(charData.dbIndex) == true)
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charrelease");
                dic_enchant.Remove(charData.dbIndex);
                // redraw
                EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, false, false);
                
                // Keeps the projection within 0 to 5 after a removal.
                float temp_expCount = GetEnchantExp() < 0f ? 0f : GetEnchantExp() > 5f ? 5f : GetEnchantExp();
                m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);                
                // The slider animates from the old projection to the new one, so m_curEnchantExp
                // is overwritten only afterwards.
                m_enchantPoint_Slider.SetData(Slider_Type.STRENGTHEN, m_curEnchantExp, temp_expCount);   
                m_comEnchant_Label.text = "+" + Mathf.Floor(temp_expCount);
                m_curEnchantExp = temp_expCount;
    
                EnchantMaterialSlotUpdate();

                CharData charData2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);  
                // Writes the projected str onto the live target record so m_afterStat can draw it,
                // then restores the original. The colour is gold when the level is unchanged and
                // green when it rises; for example, str 2 with projection 3.4 shows 3 in green.
                int enchantValue = charData2.str;
                charData2.str = (int)temp_expCount > NobDefine.Constant.MAX_CHAR_ENCHANT ? NobDefine.Constant.MAX_CHAR_ENCHANT : (int)temp_expCount;
                m_afterStat.Set(charData2, (enchantValue == charData2.str ? "EFB720FF" : "2EED1F"));
                charData2.str = enchantValue;

                // The cost uses the material count after the removal.
                m_enchantPrice_Label.text = Util.IntToStrBySpecificCulture(GetEnchantGold(charData2));
            }
            else
            {
                // Adding is refused once the projection already reaches the maximum enhancement.
                if (GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("00126");
                    return;
                }

                // When all slots are full, only a toast is shown and nothing is added.
                if (dic_enchant.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)		//슬롯에 넣을 수 있는 갯수 초과시
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_298"));
                }
                else
                {
                    string strContent = string.Empty;
                    // Enhanced materials, or materials carrying items, need confirmation first.
                    // The str check comes first, so a character with both gets only that message.
                    if (charData.str > 0)
                    {
                        strContent = LanguageManager.GetText("UiText_299");
                        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, strContent, 26, gameObject, "OnRegisterStrengthenCharacter", null, "CloseWindow", UIWidget.Pivot.Center);
                        return;
                    }

                    if (charData.itemDataList.Count > 0)
                    {
                        strContent = LanguageManager.GetText("UiText_300");
                        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, strContent, 26, gameObject, "OnRegisterStrengthenCharacter", null, "CloseWindow", UIWidget.Pivot.Center);
                        return;
                    }
                    RegisterStrengthenCharacter(charData);
                }
            }
        }
        else
        {
            // Auto-registration never asks. It silently stops when the slots are full, and refuses
            // materials of higher grade than the target or already enhanced ones.
            if(GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT)
            {
                CommonMsgBox.ShowToastMessageByStringKey("00126");
                return;
            }

            if (dic_enchant.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)		//슬롯에 넣을 수 있는 갯수 초과시
            {
                return;
            }

            if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex).tableData.value < charData.tableData.value)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_301"));
                return;
            }

            if (charData.str > 0)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_302"));
                return;
            }

            // Passing true suppresses the equip sound.
            RegisterStrengthenCharacter(charData, true);
        }
    }

    void OnRegisterStrengthenCharacter()
    {
        CommonMsgBox.close();

        RegisterStrengthenCharacter(m_curMaterialChar);
    }

    void RegisterStrengthenCharacter(CharData charData, bool autoRegister = false)
    {
        // A duplicate key is not added again, but the preview below still refreshes.
        if( dic_enchant.ContainsKey(charData.dbIndex) == false )
        {
            dic_enchant.Add(charData.dbIndex , charData);
            if(autoRegister == false)
                Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
        }
      
        // The projection is capped at MAX_CHAR_ENCHANT; a projection of 4.7 shows "+4".
        float temp_expCount = GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT ? NobDefine.Constant.MAX_CHAR_ENCHANT : GetEnchantExp();
        m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);                
        m_enchantPoint_Slider.SetData(Slider_Type.STRENGTHEN, m_curEnchantExp, temp_expCount);   
        m_comEnchant_Label.text = temp_expCount > NobDefine.Constant.MAX_CHAR_ENCHANT ? "+" + NobDefine.Constant.MAX_CHAR_ENCHANT : "+" + Mathf.Floor(temp_expCount);
        m_curEnchantExp = temp_expCount;
        EnchantMaterialSlotUpdate();
        CharData charData2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);                
        int enchantValue = charData2.str;
        charData2.str = (int)temp_expCount > NobDefine.Constant.MAX_CHAR_ENCHANT ? NobDefine.Constant.MAX_CHAR_ENCHANT : (int)temp_expCount;                
        m_afterStat.Set(charData2, (enchantValue == charData2.str ? "EFB720FF" : "2EED1F"));
        charData2.str = enchantValue;
        m_enchantPrice_Label.text = Util.IntToStrBySpecificCulture(GetEnchantGold(charData2));
    }

	private void Reset()
	{
	    m_curEnchantExp = 0;

		// Until Draw stores the real index, lookups by EnchantTargetIndex use dbIndex 0.
		EnchantTargetIndex = 0;
		dic_enchant.Clear();

		EnchantMaterialSlotUpdate();

		m_targetSlot_A.Reset();
	    m_targetSlot_B.Reset();
	    EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
	    
        m_curEnchant_Label.text = string.Empty;
        m_comEnchant_Label.text = string.Empty;

        // Clears the slider visuals directly instead of going through SetData.
        m_enchantSprite.fillAmount = 0;
        m_enchantValue.text = "0%";
        m_enchantPrice_Label.text = "0";
	}
	
	/// <summary>
	/// Adds the target's current total exp to each material's contribution and divides by the
	/// target's per-level strExp. A material contributes floor(strExp × (1 + 0.005 × (level − 1)) ×
	/// AddstrExp). For example, strExp 100, level 21 and AddstrExp 1 give 110; against a per-level
	/// cost of 200 that is 0.55 of a level.
	/// </summary>
	public float GetEnchantExp()
	{
		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
        CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

	    Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();
	    float enchantExp = GetCurrentEnchantExp(charData);
		
        while(enumerator.MoveNext() == true)
		{
            CharCostTableData materialCharCostInfo = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(enumerator.Current.Value.tableData.coIndex);
			enchantExp += Mathf.Floor((float)materialCharCostInfo.strExp * (1f + 0.01f * ((float)enumerator.Current.Value.level - 1f) * 0.5f) * materialCharCostInfo.AddstrExp);
		}
		return enchantExp / charCostData.strExp;
	}

    /// <summary>
    /// Folds the enhancement level and its leftover exp into one total: str 3, strExp 40 and a
    /// per-level cost of 100 give 340.
    /// </summary>
    private float GetCurrentEnchantExp(CharData charData)
    {
        CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        
        return charData.strExp + charData.str * charCostData.strExp;
    }
    
    /// <summary>
    /// Cost is the target's strGold times the material count, whatever the materials are; 500 × 4
    /// gives 2000.
    /// </summary>
    private int GetEnchantGold(CharData charData)
    {
        CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        
        return charCostData.strGold * dic_enchant.Count;
    }
	
	/// <summary>
	/// Relies on dic_enchant holding no more entries than there are slots, which the add paths
	/// check before adding.
	/// </summary>
	public void EnchantMaterialSlotUpdate()
	{
		SetSlotClickPosition();		
		for (int i=dic_enchant.Count; i<NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
	        m_enchantList[i].Reset();
			NGUITools.SetActive(m_enchantList[i].gameObject, false);
		}
	}
    
    public void SetSlotClickPosition()
	{
	    Dictionary< int , CharData >.Enumerator enumerator = dic_enchant.GetEnumerator();
		// Clears every check mark in the scroll list, then re-marks each registered material.
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
		int index = 0;
		while(enumerator.MoveNext() == true)
		{
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(enumerator.Current.Key, true);

            m_enchantList[index].SetCharData(enumerator.Current.Value);
            m_enchantList[index].DisenableCharLevel();                
			NGUITools.SetActive(m_enchantList[index].gameObject, true);
			index++;
		}
	}
	
	public bool IsEnchantSlider()
	{
		return m_enchantPoint_Slider.IsCharging();
	}
	
	public void CheckCharacterEnchant()
	{
		// With no materials, only a toast is shown and no request is made.
		if(dic_enchant.Count == 0)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_303"));
		}
		else
		{
		    bool isHighMaterial = false;
            Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();

		    while(enumerator.MoveNext() == true)
            {
                // Any material whose tableData.value is above 3 triggers a confirmation box, which
                // invokes RequestCharacterEnchant by name.
                if(enumerator.Current.Value.tableData.value > 3)
                {
                    isHighMaterial = true;
                    break;
                }
            }

            if(isHighMaterial == true)
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_304"), 26, gameObject, "RequestCharacterEnchant", null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else
            {
                RequestCharacterEnchant();    
            }
		}
	}

    void RequestCharacterEnchant()        
    {
        CommonMsgBox.close();

        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
		// If the cost exceeds the player's gold, the lack-of-goods popup opens. Otherwise the
		// confirmation popup invokes StartCharacterEnchant by name.
		if((ulong)GetEnchantGold(charData) > Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) )
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold; //강화 비용 부족
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty,null, "Close");
		}
		else
		{
            // 강화 확인 팝업 띄우기
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Character_Enchant, false, gameObject, "StartCharacterEnchant", string.Empty, string.Empty, null, "Close");
        }
    }
    
    /// <summary>
    /// The target's exp total taken just before the request; ResultCharacterStrengthen adds
    /// material contributions onto it.
    /// </summary>
    private float pre_exp = 0f;
	public void StartCharacterEnchant()
	{
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
        
        pre_exp = 0;
        pre_exp = GetCurrentEnchantExp(charData);
        
		noblesse.Req acceptReq = new noblesse.Req();
		acceptReq.protocol = noblesse.Protocol.name.HERO_ENCHANT;
		acceptReq.hero_enchant = new noblesse.Packet.HeroEnchant.Req();
        acceptReq.hero_enchant.event_info = new noblesse.Common.EventQuestAction();

        List<noblesse.Common.EventQuestAction.UpdateAction> _updatedlist = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT);
        // Event quest progress is attached only when there is something to report.
        if (_updatedlist.Count == 0)
        {
            acceptReq.hero_enchant.event_info.event_update = false;
        }
        else
        {
            acceptReq.hero_enchant.event_info.event_update = true;                    
            acceptReq.hero_enchant.event_info.update_list.AddRange(_updatedlist);              
        }

		acceptReq.hero_enchant.hero_uid = EnchantTargetIndex;
		// The dic_enchant keys are the material UIDs sent to the server.
		acceptReq.hero_enchant.material_list.AddRange(dic_enchant.Keys);
		Singleton<NetWork.NetworkManager>.Instance.Send(acceptReq, OnCharacterEnchant);
	}
	
    void OnCharacterEnchant(noblesse.Ack res)
	{
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();		
		m_isEnchantProcess = true;
		// A result of 0 means success; anything else goes to the network error handler.
		if (res.result == 0)
		{
			// quest log
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(dic_enchant.Keys.Count);
            
            // User Data apply
		    PlayerData user = Singleton<WorldData>.Instance.m_playerData;
            // Applies the server's level and exp, removes the consumed materials, and subtracts
            // the use_money the server reports rather than the local estimate.
            user.SetCharacterStrengthenData(res.hero_enchant.hero_uid, res.hero_enchant.enchant_lv, res.hero_enchant.enchant_exp);
            for(int i=0; i<res.hero_enchant.material_list.Count; i++)
            {
                user.RemoveCharData(res.hero_enchant.material_list[i]);
            }
            user.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Gold, res.hero_enchant.use_money);

            SetButtonState(false);
            // The material count passed to the process is limited to MAX_ENCHANT_MATERIAL_COUNT.
            int materialCnt = dic_enchant.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : dic_enchant.Count;
            EventLobbyCharacter.Instance.StartStrengthenProcess(m_enchantList, m_targetSlot_B.transform, materialCnt, NobDefine.INVENTORY_TYPE.Character, res.hero_enchant.enchant_lv);
            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
	    }
        else
        {            
            // On error the materials and slots stay registered.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
  	}
	
    /// <summary>
    /// Clears every material slot and the selection after the process. The window closes when the
    /// resulting level reaches MAX_CHAR_ENCHANT.
    /// </summary>
    public void ResultEnchantData(int resultStr)
    {
        for (int i=0; i<m_enchantList.Count; i++)
        {
            m_enchantList[i].Reset();
            NGUITools.SetActive(m_enchantList[i].gameObject, false);
        }
        
        dic_enchant.Clear();
        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
        m_enchantPrice_Label.text = "0";
        
        EventLobbyCharacter.Instance.EnchantSlotUpdate();

        m_isEnchantProcess = false;
        if (resultStr >= NobDefine.Constant.MAX_CHAR_ENCHANT)
        {
            LobbyUIManager.Instance.CloseWindow();
    	}
    }
	
	public void SetButtonState(bool isActive)
	{
		m_enchantButton.GetComponent<BoxCollider>().enabled = isActive;
		// A disabled button is greyed, and its collider is turned off so it takes no clicks.
		m_enchantButton.GetComponent<UISprite>().color = isActive == false ? Color.gray : Color.white;
	}
	
    /// <summary>
    /// Adds one material's exp, using the same formula as GetEnchantExp, onto pre_exp and returns
    /// the whole level reached. For example, 340 plus 110 over a per-level cost of 100 gives 4.
    /// Calls accumulate, so pre_exp must first be seeded by StartCharacterEnchant.
    /// </summary>
    public int ResultCharacterStrengthen(CharData charData)
    {		
		CharData charData2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
        CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData2.tableData.coIndex);
        CharCostTableData materialCharCostInfo = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        
        pre_exp += Mathf.Floor((float)materialCharCostInfo.strExp * (1f + 0.01f * ((float)charData.level - 1f) * 0.5f) * materialCharCostInfo.AddstrExp);
        float res = pre_exp / (float)charCostData.strExp;
        return (int)res;
    }

    // 도움말 팝업 띄우기
    private void ShowHelpUI()
    {
         Util.CafeLinkHelp(3, 2);
    }

    /// <summary>
    /// Stops at the first material that is high grade (returns 1) or enhanced (returns 2), and
    /// returns 0 if there is none. The answer for a mix depends on the dictionary's enumeration
    /// order.
    /// </summary>
    public int HighMaterialCheck()
    {
        Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();
       
        while (enumerator.MoveNext() == true)
        {
            if (enumerator.Current.Value.tableData.value > 3)
            {
                return 1;
            }
            else if (enumerator.Current.Value.str > 0)
            {
                return 2;
            }
        }

        return 0;
    }
}
