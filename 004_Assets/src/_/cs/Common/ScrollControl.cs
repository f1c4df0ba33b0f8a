/*
 * Builds and refreshes a scrollable grid of costume shop slots from a dictionary of shop items.
 * Slots pair with items by position in the dictionary's value order. CreateSlot instantiates slots
 * only for entries beyond the current slot count, so repeated calls append rather than rebuild.
 * UpdataeSlot rewrites the existing slots in place, and SetClickedSlot highlights by tableIndex.
 * Init must run first, since it creates the slot list and finds the scroll view and grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CostumeShopInvenScrollUI : MonoBehaviour 
{
	#region CostumeSHopInven
	private Transform	 m_transform = null;
	public  UIScrollView m_scrollView = null;
	private Transform 	 m_grid;
	private List<CostumeShopSlot> m_slotDataList;
	public List<CostumeShopSlot> SlotDataList{
		get {return m_slotDataList;}
	}
	private bool m_isInit = true;

	//상점에서 받아온 코스튬아이템들
	Dictionary<int, CostumeShopData> m_CostumeShopGoods;
	public Dictionary<int, CostumeShopData> CostumeShopGoods{
		get { return m_CostumeShopGoods;}
		set{ m_CostumeShopGoods = value;}
	}
	#endregion

	#region init
	public void Init(){
		m_transform = this.transform;
		m_slotDataList = new List<CostumeShopSlot>();
		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid       = m_transform.Find("ScrollView/Grid").transform;
	}

	public void CreateSlot(Dictionary<int, CostumeShopData> costumeGoodsList, GameObject target, string functionName, bool IsScrollReset = false)
	{
		m_scrollView.gameObject.SetActive(true);
		if(costumeGoodsList != null)
		{
			m_CostumeShopGoods = costumeGoodsList;
			
			CostumeShopSlot slotInit = null;
			UnityEngine.Object org = ResourcesLoader.Load("UI/CostumeShop/Child_CostumeShop");
			// Creation starts after the existing slots. For example, with 3 slots and 5 goods,
			// only i=3 and i=4 are created, numbered 4 and 5.
			int nModifiedCount = m_slotDataList.Count;
			for(int i =nModifiedCount; i < m_CostumeShopGoods.Count; ++i)
			{
				GameObject go = Instantiate(org) as GameObject;
				go.AddComponent<UIDragScrollView>();
				NoblessButton btn = go.GetComponent<NoblessButton>();
				btn.IsScaleChange = false;
				// Every slot's button calls functionName on the given target, not on this
				// component.
				btn.setMethod(target, functionName);

				// Local position and scale are reset after parenting so each slot starts at the
				// grid origin at unit scale.
				go.transform.parent = m_grid.transform;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				
				CostumeShopSlot cosShopSlot = go.GetComponent<CostumeShopSlot>();
				cosShopSlot.Init ();
				cosShopSlot.SlotNum = i + 1;
				// The i-th dictionary value goes to the i-th slot; the values list is rebuilt on
				// each pass.
				cosShopSlot.SetData(m_CostumeShopGoods.Values.ToList()[i]);
				
				// Only a slot created at index 0 becomes the initial selection. If slots already
				// existed, slotInit stays null and SetClickedSlot leaves the highlight unchanged.
				if(i == 0){
					slotInit = cosShopSlot;
				}
				
				m_slotDataList.Add(cosShopSlot);
			}
            SetClickedSlot(slotInit);
		}

		if(IsScrollReset)
		{
			ScrolRePostion();
		}
	}

	public void UpdataeSlot(Dictionary<int, CostumeShopData> costumeGoodsList)
	{
		if(costumeGoodsList != null)
		{
			m_CostumeShopGoods = costumeGoodsList;
			
			int nDataCount = m_slotDataList.Count;
			// Only existing slots are refreshed, so the new dictionary needs at least as many
			// entries as there are slots. Extra entries get no slot here.
			for(int i =0; i < nDataCount; ++i)
			{
				CostumeShopSlot cosShopSlot = m_slotDataList[i].GetComponent<CostumeShopSlot>();
				
				cosShopSlot.SetData(m_CostumeShopGoods.Values.ToList()[i]);
			}
		}
		ScrolRePostion();
	}

	public void Close()
	{
		ScrolRePostion();
	}

	/// <summary>
	/// Zeroes the drag amount and then resets the scroll view, returning the list to its start.
	/// </summary>
	private void ScrolRePostion()
	{
		m_scrollView.SetDragAmount(0,0,false);
		m_scrollView.ResetPosition();
	}

    /// <summary>
    /// Every slot whose tableIndex equals the given slot's is highlighted, and all others are
    /// unhighlighted.
    /// </summary>
    public void SetClickedSlot(CostumeShopSlot slot)
    {
		if(slot == null)
		{
			return;
		}

        foreach (CostumeShopSlot data in m_slotDataList)
        {
            if (data.CostumeShopDatas.tableIndex == slot.CostumeShopDatas.tableIndex)
            {
                data.Clicked(true);
            }
            else
            {
                data.Clicked(false);
            }
        }
    }
	#endregion


}
