/*
 * Runs a costume shop tab: it builds one entry per costume shop row whose rewards include a
 * costume found in the costume table, marks costumes the player already owns as not buyable, lists
 * the entries in a scroll view and shows the selected costume on a lobby character model with its
 * stat options. Init must run first, and it fills the labels before SetCostumeShopData, which
 * already selects and draws the first entry. bfirst stays true until Init finishes, so that
 * automatic selection sends no purchase request, while later clicks on buyable slots do. After a
 * purchase response, UpdateCostumeShopData marks the bought costume and refreshes the slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Tap_CostumeShop : MonoBehaviour
{
    Transform m_transform;

    CostumeShopInvenScrollUI m_CostumeShopInvenScrollUI;	

    UILabel m_lbCharName;

    Transform	m_CostumeOptionBox;
    List<UILabel> m_lbCostumeOptions;
    List<UILabel> m_lbCostumeValues;
    List<GameObject> m_lbCostumeOptions_Back;

    NoblessButton m_Btn_NormalCostume;

    Dictionary<int, CostumeShopData> m_DicCostumeShopData;	// ShopTable 의 tableIndex 로 packing
    readonly int Max_Costume_Option_Count = 3;

	CostumeShopData m_CurCostumeSlotData = null;	// 현재 선택된 Slot Data
	NobTableData.CharTableData m_CurCharTabledata = null; // 보여지는 캐릭터 테이블 데이터.

    public void Init()
    {
    	// Set before SetCostumeShopData so its automatic SlotClick does not request a purchase.
    	bfirst = true;
        m_transform = this.transform;
        // Labels and option rows must be found before SetCostumeShopData, because its first
        // selection calls ShowCostumeModel, which writes to them.
        m_lbCharName = m_transform.Find("CharInfos/lb_name").GetComponent<UILabel>();

        m_CostumeOptionBox = m_transform.Find("CostumeOptionBox").transform;
		m_lbCostumeOptions	= new List<UILabel>();
		m_lbCostumeValues	= new List<UILabel>();
        m_lbCostumeOptions_Back = new List<GameObject>();
        // Option row i uses the children suffixed i + 1, so rows 0 to 2 map to lb_option_1 to
        // lb_option_3.
        for(int i = 0 ; i < Max_Costume_Option_Count ; ++i)
        {
        	m_lbCostumeOptions.Add( m_transform.Find("CostumeOptionBox/lb_option_"+(i+1).ToString()).GetComponent<UILabel> () );
        	m_lbCostumeValues.Add( m_transform.Find("CostumeOptionBox/lb_value_"+(i+1).ToString()).GetComponent<UILabel> () );
            m_lbCostumeOptions_Back.Add(m_transform.Find("CostumeOptionBox/Back_" + (i+1)).gameObject);
        }

        m_CostumeShopInvenScrollUI	= m_transform.Find("CostumeInvenScrollUI").GetComponent<CostumeShopInvenScrollUI>();
        m_CostumeShopInvenScrollUI.Init();

        SetCostumeShopData();
        
		// Btns
        m_Btn_NormalCostume = transform.Find("Btn_Panel/Btn_NormalCostume").GetComponent<NoblessButton>();
        m_Btn_NormalCostume.setMethod( gameObject, "OnNormalCostumeClick", string.Empty, string.Empty );

        ResetData();
        bfirst = false;
    }

    void RefreshTest()
    {
		CostumeShopData resCostumeShopData = new CostumeShopData(3001);
    	CostumeShopData costumeShopData = new CostumeShopData(3001);
    
    	CostumeShopData responseCostumeShopData = UpdateCostumeShopData(costumeShopData);
    }

    // 성공적인 구매 요청 응답 시
    public CostumeShopData UpdateCostumeShopData(CostumeShopData resCostumeShopData)
    {
        int ShopIdx = resCostumeShopData.tableIndex;
        int CostumeIdx = resCostumeShopData.costumeIdx;

		// Matching is by costume index, not shop index; every entry with that costume is made
		// unbuyable, and the response gets the grade, costume index and period type of the last
		// match.
		foreach(var ele in m_DicCostumeShopData)
		{
			if(ele.Value.costumeIdx == CostumeIdx)
			{
				ele.Value.isBuyAble = false;	// Slot Data	// 구매 불가능.
				resCostumeShopData.isBuyAble = false;

                resCostumeShopData.grade = ele.Value.grade;
                resCostumeShopData.costumeIdx = ele.Value.costumeIdx;
                resCostumeShopData.periodType = ele.Value.periodType;
			}
		}
		// The scroll view is refreshed from the whole dictionary so the slots show the new buyable
		// state.
		m_CostumeShopInvenScrollUI.UpdataeSlot(m_DicCostumeShopData);
        return resCostumeShopData;
    }

    public void SetCostumeShopData()
    {
        // 코스튬 샵테이블 및 관련 보상테이블(*) 받아오기.
        List<NobTableData.ShopTableData> allCostumeShopTableData = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataListByShopType(NobDefine.SHOP_TYPE.COSTUMESHOP);

        List<NobTableData.ShopTableData> listCostumeShopTableData = new List<NobTableData.ShopTableData>();	// 기존 캐릭터샵 테이블을 건드리지 않게 새로. 생성해줌.
        listCostumeShopTableData.AddRange(allCostumeShopTableData);

        Debuger.Log("(코스튬샵) ShopTable allShopTable.Count  :  " + listCostumeShopTableData.Count);

        // ShopIdx 별로 보상테이블 GET
        Dictionary<int, List<NobTableData.RewardTableData>> dicRewardTable = new Dictionary<int, List<NobTableData.RewardTableData>>();	// <기존 상점테이블에 있던 tableINdex> <리워드테이블>
        if(listCostumeShopTableData.Count > 0)
        {
            for(int i = 0 ; i < listCostumeShopTableData.Count ; ++i)
            {
            	// Add throws if two costume shop rows share a tableIndex.
            	dicRewardTable.Add(listCostumeShopTableData[i].tableIndex, Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(listCostumeShopTableData[i].rewardIndex));
            }
        }
        Debuger.Log("(코스튬샵) RewardTable dicRewardTable.Count  :  " + dicRewardTable.Count);
	
	    // 각 보상 테이블별로 CostumeIdx 확보
        Dictionary<int, NobTableData.CostumeTableData> dicCostumeTable = new Dictionary<int, NobTableData.CostumeTableData>(); // <상점테이블Index, 코스튬테이블>
        if(dicRewardTable.Count > 0)
        {
            foreach(var RewardTableIndex in dicRewardTable.Keys)
            {
                 // <기존의 SHOP tableIndex, 코스튬테이블> 로 표기되어야 됨.
                List<NobTableData.RewardTableData> RewardTableList = dicRewardTable[RewardTableIndex];
                for(int jj = 0 ; jj < RewardTableList.Count ; ++jj)
                {
                    NobTableData.RewardTableData RewardTable = RewardTableList[jj];
                    // Only CostumeItem rewards count; a shop row without one gets no entry.
                    if(RewardTable.category == NobDefine.ITEM_CATEGORY.CostumeItem)	// 코스튬인 경우
                    {
                        int ShopIdx = RewardTableIndex;
                        int CostumeIdx = RewardTable.itemIndex;

                        NobTableData.CostumeTableData CostumeTable = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(CostumeIdx);

                        // Keyed by shop index, so a shop row whose rewards hold two costume items
                        // makes Add throw on the repeated key.
                        dicCostumeTable.Add(ShopIdx, CostumeTable);
                    }else continue;
                }
            }
        }       
        Debuger.Log("(코스튬샵) CostumeTable dicCostumeTable.Count  :  " + dicCostumeTable.Count);
        // 코스튬샵에서는 2가지 정보를 바탕으로 해야함.
        // Shop_TableData's tableIndex
        // CostumeTableData's tableIndex (costumeIdxNum)

        // Shop Table's tableIndex to CostumeTabledata.


        m_DicCostumeShopData	= new Dictionary<int, CostumeShopData>();

        // 현재 케릭터를 갖고있는지 여부를 판단하기 위해 [PlayerData On Local] 을 활용.        	
        List<CostumeShopData> ownCostumeData = Singleton<WorldData>.Instance.m_playerData.OwnCostumeList;	// 소유목록 및 만료기간만료된 코스튬 제거용
		
		List<int> listOnLocalCostumeIdx = new List<int>();
        for(int i = 0 ; i < ownCostumeData.Count ; ++i)
        {
        	listOnLocalCostumeIdx.Add(ownCostumeData[i].costumeIdx);
        }
        Debuger.Log("(코스튬샵) 소유한코스튬 ownCostumeData.Count  :  " + ownCostumeData.Count);

        // 코스튬샵용 CharShopData 생성.
        foreach (var costumeTablePair in dicCostumeTable)
        {
            // Costume lookups that returned null are skipped, so their shop rows never appear.
            if(costumeTablePair.Value != null)
            {
                int shopIdx = costumeTablePair.Key;

                int costumeIdx = costumeTablePair.Value.tableIndex;	// idxNum

            	Debuger.Log("dicCostumeTable_shopIdx  :  " + shopIdx + " , dicCostumeTable_costumeIdx  :  " + costumeIdx);

                CostumeShopData costumeShopData = new CostumeShopData(shopIdx);
                costumeShopData.costumeIdx = costumeIdx;
                costumeShopData.isBuyAble = true;

                // An owned costume with the same index makes the entry unbuyable, and one
                // occurrence of that index is removed from the local list.
                for(int j = 0 ; j < listOnLocalCostumeIdx.Count ; ++j)
                {
                    if(listOnLocalCostumeIdx[j] == costumeIdx)
                    {
                    	costumeShopData.isBuyAble = false;
                    	listOnLocalCostumeIdx.Remove(costumeIdx);
                    }
                    else continue;
                }
                // Period type and grade come from the costume table row, not the shop row.
                costumeShopData.periodType = dicCostumeTable[shopIdx].type;
                costumeShopData.grade = dicCostumeTable[shopIdx].grade;
                
                m_DicCostumeShopData.Add(shopIdx, costumeShopData); // 구입가능여부 체크하여 코스튬샵에 들어가야됨.
            }
        }    
        Debuger.Log("(코스튬샵) 가공된 코스튬샵데이터 m_DicCostumeShopData.Count  :  " + m_DicCostumeShopData.Count);

        // Selects the first entry in dictionary enumeration order; within Init bfirst is true, so
        // this shows the model without requesting a purchase.
        if(m_DicCostumeShopData.Count > 0 && m_DicCostumeShopData.Values.ToList()[0] != null)
        {
            m_CurCostumeSlotData = m_DicCostumeShopData.Values.ToList()[0];
            SlotClick(m_CurCostumeSlotData, true);
        }
    }

    public void Draw()
    {
    	// Slots are created on each Draw and report clicks to OnSlotClick.
    	m_CostumeShopInvenScrollUI.CreateSlot(m_DicCostumeShopData, this.gameObject, "OnSlotClick", true);

        NobTableData.CostumeTableData costumeTableData = null;

        // The model is redrawn from the stored selection, so reopening the tab shows the last
        // chosen costume.
        if(m_CurCostumeSlotData != null)
        {
            costumeTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData (m_CurCostumeSlotData.costumeIdx);
    		ShowCostumeModel( Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData (m_CurCostumeSlotData.costumeIdx) );
        }
		
		if(costumeTableData != null) ShowCostumeModel(costumeTableData);
    }

	public void Close()
	{
		m_CostumeShopInvenScrollUI.Close();
		ResetData();

		// 캐릭터 모델 끄기.
		LobbyUIManager.Instance.characterObjectManager.SetActive(false);
	}

	private void ResetData()
	{
	}

	/// <summary>
	/// Hides the model whenever the component is disabled, even without Close.
	/// </summary>
	void OnDisable( )
	{
        // 캐릭터 모델 끄기.
		LobbyUIManager.Instance.characterObjectManager.SetActive(false);
	}

	private void OnSlotClick(GameObject obj)
	{
		var clickSlot	= obj.GetComponent<CostumeShopSlot>();
		if(clickSlot.CostumeShopDatas == null)		return;

        // Owned costumes pass isBuyAble false, so clicking them only previews the model.
        SlotClick(clickSlot.CostumeShopDatas, clickSlot.CostumeShopDatas.isBuyAble);
        m_CostumeShopInvenScrollUI.SetClickedSlot(clickSlot);
	}
    bool bfirst = true;
    
	/// <summary>
	/// Stores the selection for the shop event view and for this tab, may request a purchase, then
	/// shows the model; m_CurCostumeSlotData must be set before the request, which receives it.
	/// </summary>
	void SlotClick(CostumeShopData costumeShopData, bool isBuyAble = true)
	{   
        // 전용 이벤트_뷰에서 참조할 SlotData 정보. // 재화부족 이벤트시 활용.
        EventLobbyShop.Instance.SetShopData(costumeShopData);
        
        // 컨트롤에서 참조할 정보.
    	m_CurCostumeSlotData = costumeShopData;

		// JOIN 시에는 요청안함. 슬롯을 클릭했을 경우에만 아래 함수 이벤트 발생.
		if(!bfirst &&isBuyAble == true)
		{
		    EventLobbyShop.Instance.onPurchaseItemRequest(m_CurCostumeSlotData); // 모델 출력 전 구매를 요청해야 됨.
		}
		
		ShowCostumeModel( Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData (m_CurCostumeSlotData.costumeIdx) );
	}
	


	private void OnNormalCostumeClick()
	{
    	// Shows the base outfit only when a character is loaded and the selected costume belongs
    	// to its group; otherwise it returns without any change.
    	NobTableData.CostumeTableData costumeData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CurCostumeSlotData.costumeIdx);

        // 만약 클릭했을 때 기본 모습과, 현재 모습이 같은 그룹이면 return
        if (m_CurCharTabledata == null || costumeData.equipGroupIndex != m_CurCharTabledata.groupIndex)  return;
        
        // Integer division drops the last digit: 3027 / 10 * 10 gives 3020, whose costume row
        // supplies the shown name.
        int genderIndex = m_CurCostumeSlotData.costumeIdx/10 * 10;  // Ex> 3001 / 10 * 10 = 3000 == Normal_Costume_Man
        NobTableData.CostumeTableData costumeDataForName = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(genderIndex);

        m_lbCharName.text = costumeDataForName.name;

        Vector3 scale = new Vector3(-200, -200, 0);
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_CurCharTabledata, scale
			, new Vector3(1f, 1f, 1f), 0); //매칭되는 코스튬테이블 인덱스를 0으로하면 기본 캐릭터 의상

		LobbyUIManager.Instance.characterObjectManager.SetActive(true);
	}


	void ShowCostumeModel(NobTableData.CostumeTableData costumeTabledata)
	{
		if(costumeTabledata == null) return;
        m_lbCharName.text = costumeTabledata.name;

		// Reads the ability at position j in dictionary value order for j from 0 to 2, so the
		// costume needs at least three abilities or ToList()[j] throws.
		for(int j = 0; j < m_lbCostumeOptions.Count; ++j)
        {
            bool statTypeableOver = ( (int)(costumeTabledata.costumeAbilityDic.Values.ToList()[j].statType) > 0 );
            
            if (statTypeableOver)   // StatType 1 이상인 친구들만 넣어주겠다.
            {
                m_lbCostumeOptions[j].text  = Util.GetStatTitleName(costumeTabledata.costumeAbilityDic.Values.ToList()[j].statType);
                m_lbCostumeValues[j].text   = "+" + costumeTabledata.costumeAbilityDic.Values.ToList()[j].value;
            }

            // Rows whose stat type is 0 or lower are hidden together with their backs; their old
            // text is left as it was.
            NGUITools.SetActive(m_lbCostumeOptions[j].gameObject, statTypeableOver);
            NGUITools.SetActive(m_lbCostumeValues[j].gameObject, statTypeableOver);
            NGUITools.SetActive(m_lbCostumeOptions_Back[j].gameObject, statTypeableOver);
        }
		

		// Stored for OnNormalCostumeClick, which compares its group index with the selected
		// costume's group.
		m_CurCharTabledata = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupDataAsWaken(costumeTabledata.equipGroupIndex);
       
        // With no matching character the option rows are still updated but the model is not
        // reloaded, and the normal costume button then does nothing.
        if (m_CurCharTabledata == null) return;

        Vector3 scale = new Vector3(-200, -200, 0);
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_CurCharTabledata, scale
			, new Vector3(1f, 1f, 1f), costumeTabledata.tableIndex); // 매칭되는 코스튬테이블 인덱스를 tableIndex로 하면 해당 코스튬적용 캐릭터

		LobbyUIManager.Instance.characterObjectManager.SetActive(true);
	}
}
