/*
 * Shows a titled, scrollable list of rewards, each entry a slot plus a name and amount label. Init
 * turns the template entry "Goods" into the first pooled entry by giving it a slot named "slot".
 * Set clones the template until the pool covers the data, clears and hides every entry, then fills
 * and shows one entry per reward. The pool only grows, so leftover entries from a longer earlier
 * list stay hidden.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 출석부 보상 팝업, 00-30분 타임패키지, 00-05분 시간보상 주시에 쓰이는 팝업
/// 보상 아이템 리스트와 캐릭터 슬롯으로 이루어짐
/// </summary>
public class OnFunctionBoxType11 : MonoBehaviour
{
    Transform m_transform;

    UIScrollView m_scrollView;
    UIGrid m_grid;
    GameObject m_child;     // 베이스 정보

    List<GameObject> m_goodsDataList;
    
    UILabel m_lbTitle;   // 타이틀...

    public void Init()
    {
        m_transform = transform;
        m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
        m_child = m_grid.transform.Find("Goods").gameObject;

        GameObject slotObj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        // Set finds this child by the name "slot" in every entry, including clones of this
        // template.
        slotObj.name = "slot";
        slotObj.transform.parent = m_child.transform;
        slotObj.transform.localPosition = new Vector3(-150f, 0f, 0f);
        slotObj.transform.localScale = Vector3.one * 0.5f;
        slotObj.GetComponent<SlotData>().Init(true, null, "empty", false);

        m_goodsDataList = new List<GameObject>();
        m_goodsDataList.Add(m_child);

        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();

        m_scrollView.disableDragIfFits = true; // 아이템 개수가 적을 시 드레그 막기.

        NGUITools.SetActive(gameObject, false);
    }
    
    public void Set(List<NobTableData.RewardTableData> datas, string title)
    {
        m_scrollView.SetDragAmount(0f, 0f, false);
        // 슬롯이 부족하면 추가 생성
        if (m_goodsDataList.Count < datas.Count)
        {
            for (int i = m_goodsDataList.Count; i < datas.Count; ++i)
            {
                // The clone copies the template together with its slot child, and the slot is
                // initialized again for the new copy.
                GameObject go = Instantiate(m_child) as GameObject;
                go.transform.parent = m_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.Find("slot").GetComponent<SlotData>().Init(true, null, "empty", false);

                m_goodsDataList.Add(go);
            }
        }
        // The grid is repositioned and the scroll view reset after growing the pool, so the list
        // starts at the top.
        m_grid.Reposition();

        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        // Every pooled entry is cleared and hidden first, so entries past datas.Count do not show
        // old rewards.
        for (int i = 0; i < m_goodsDataList.Count; ++i)
        {
            // 데이터 갱신 전 안보이는 처리.
            m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            m_goodsDataList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < datas.Count; ++i)
        {
            SlotData slot = m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>();
            UILabel lbGoodsValue = m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>();
            string itemName = string.Empty;
            bool isPiece = true;
            // Characters always show the name alone. Items show an amount only when maxAmount is
            // above 1.
            if (datas[i].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {                
                CharData charData = new CharData(datas[i].itemIndex);                
                slot.SetCharData(charData, false, false, false, false);
                itemName = charData.tableData.name;                
                isPiece = false;                
            }
            else
            {                
                ItemData itemData = new ItemData(datas[i].itemIndex);
                itemData.amount = datas[i].maxAmount;
                slot.SetItemData(itemData, false, false, true);
                itemName = itemData.tableData.name;
                isPiece = itemData.amount > 1 ? true : false;
            }

            // Equal amounts give "name 10". A range of 10 to 20 gives "name 10~20".
            if (datas[i].minAmount == datas[i].maxAmount)
            {                
                lbGoodsValue.text = isPiece ? Util.CombineString(itemName, " ", Util.NumToCommaStr(datas[i].maxAmount)) : itemName;
            }
            else
            {                
                lbGoodsValue.text = isPiece ? Util.CombineString(itemName, " ", Util.NumToCommaStr(datas[i].minAmount), "~", Util.NumToCommaStr(datas[i].maxAmount)) : itemName;
            }

            m_goodsDataList[i].gameObject.SetActive(true);
        }

        // title is a language key, not display text.
        m_lbTitle.text = LanguageManager.GetText(title);
        m_scrollView.disableDragIfFits = true; // 아이템 개수가 적을 시 드레그 막기.
        NGUITools.SetActive(gameObject, true);
    }    
}
