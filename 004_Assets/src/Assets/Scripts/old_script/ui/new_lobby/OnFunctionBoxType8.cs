/*
 * Lists reward entries in a scrollable grid, reusing a pool of rows. Init takes the grid's
 * existing "Goods" row as a template, attaches a half-scale slot named "slot" to it and makes that
 * row the first pooled entry. Each Set overload grows the pool by cloning the template, then
 * resets and hides every row. It then fills and shows one row per input entry and shows the panel.
 * The three overloads differ only in input type, name text and title key.
 */
using UnityEngine;
using noblesse;
using System.Collections.Generic;

/// <summary>
/// 보상받기 UI
/// </summary>
public class OnFunctionBoxType8 : MonoBehaviour
{
    private Transform m_transform;

    private UIScrollView m_scrollView;			//!<구매상품 스크롤
    private UIGrid m_grid;						//!<구매상품 배치
    /// <summary>
    /// Template row; it stays in the pool as entry 0, so it is also the row used for the first
    /// item.
    /// </summary>
    private GameObject m_child;					//!<개별 상품 슬롯
    /// <summary>
    /// The pool only grows: after a call with 5 entries it holds 5 rows, and a later call with 2
    /// keeps all 5 and hides the last 3.
    /// </summary>
    private List<GameObject> m_goodsDataList;	//!<상품 데이터 리스트
    private UILabel m_lbTitle;					//!<제목

    public void Init()
    {
        m_transform = transform;

        m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
        m_child = m_grid.transform.Find("Goods").gameObject;

        GameObject go = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        go.name = "slot";
        go.transform.parent = m_child.transform;
        go.transform.localPosition = new Vector3(-150f, 0f, 0f);
        go.transform.localScale = Vector3.one * 0.5f;
        go.GetComponent<SlotData>().Init(true, null, "empty");
        // The slot gets the "HighUI" layer while on the template, so rows cloned from it later
        // carry the same layers.
        LayerManager.ChangeLayers(go, "HighUI");

        m_goodsDataList = new List<GameObject>();
        m_goodsDataList.Add(m_child);

        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_scrollView.disableDragIfFits = true;

        NGUITools.SetActive(transform.gameObject, false);
    }

    public void Set(List<noblesse.Common.ItemInfo> datas)
    {
        if (m_goodsDataList.Count < datas.Count)
        {
            // Each clone copies the template, including its "slot" child, and that slot is
            // initialized again before the row joins the pool.
            for (int i = m_goodsDataList.Count; i < datas.Count;i++ )
            {
                GameObject go = UnityEngine.Object.Instantiate(m_child) as GameObject;
                go.transform.parent = m_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.Find("slot").GetComponent<SlotData>().Init(true, null, "empty");

                m_goodsDataList.Add(go);
            }
        }

        // Grid layout and scroll position are reset before the rows are toggled, so the list opens
        // at its start.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        // Every pooled row is cleared and hidden first, so rows beyond the new entry count keep
        // nothing from an earlier call.
        for (int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            m_goodsDataList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < datas.Count; i++)
        {
            SlotData slotData = m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>();
            UILabel name = m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>();

            string strName = string.Empty;
            // Characters and items are shown differently: is_character builds a CharData,
            // otherwise an ItemData, both from item_id.
            if (datas[i].is_character)
            {
                CharData data = new CharData(datas[i].item_id);
                slotData.SetCharData(data, false, false, false);

                strName = data.tableData.name;
            }
            else
            {
                
                ItemData data = new ItemData(datas[i].item_id);
                // This ItemData is built only for display and its amount is zeroed; the quantity
                // appears in the row label instead.
                data.amount = 0;
                slotData.SetItemData(data, false, false, true);

                strName = data.tableData.name;
            }

            // A count of 0 or 1 shows the bare name; a count of 3 shows the name, " x " and the
            // formatted 3.
            name.text = datas[i].item_cnt <= 1 ? strName : Util.CombineString(new string[] { strName, " x ", Util.NumToCommaStr(datas[i].item_cnt) });
            m_goodsDataList[i].gameObject.SetActive(true);
        }

        // An empty list leaves every row hidden but still sets the title and shows the panel.
        m_lbTitle.text = LanguageManager.GetText("UiText_631");
        m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(transform.gameObject, true);
    }

    public void Set(List<ItemData> datas)
    {
        if (m_goodsDataList.Count < datas.Count)
        {
            for (int i = m_goodsDataList.Count; i < datas.Count; i++)
            {
                GameObject go = UnityEngine.Object.Instantiate(m_child) as GameObject;
                go.transform.parent = m_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.Find("slot").GetComponent<SlotData>().Init(true, null, "empty");

                m_goodsDataList.Add(go);
            }
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        for (int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            m_goodsDataList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < datas.Count; i++)
        {
            SlotData slotData = m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>();
            UILabel name = m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>();
            // In this overload the quantity is always appended, even for an amount of 1.
            ItemData data = new ItemData(datas[i].tableIndex);
            data.amount = 0;

            slotData.SetItemData(data, false, false, true);

            name.text = Util.CombineString(new string[] { data.tableData.name, " x ", Util.NumToCommaStr(datas[i].amount) });
            m_goodsDataList[i].gameObject.SetActive(true);
        }

        m_lbTitle.text = LanguageManager.GetText("UiText_636");
        m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(transform.gameObject, true);
    }

    public void Set(List<NobTableData.RewardTableData> datas)
    {
        if (m_goodsDataList.Count < datas.Count)
        {
            for (int i = m_goodsDataList.Count; i < datas.Count; i++)
            {
                GameObject go = UnityEngine.Object.Instantiate(m_child) as GameObject;
                go.transform.parent = m_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.Find("slot").GetComponent<SlotData>().Init(true, null, "empty");

                m_goodsDataList.Add(go);
            }
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        for (int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            m_goodsDataList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < datas.Count; i++)
        {
            SlotData slotData = m_goodsDataList[i].transform.Find("slot").GetComponent<SlotData>();
            UILabel name = m_goodsDataList[i].transform.Find("lbGoodsValue").GetComponent<UILabel>();
            // The reward's itemIndex is looked up in the item table, and that entry's tableIndex
            // builds the display item; its name is followed by " X" and maxAmount.
            ItemData data = new ItemData(Singleton<WorldData>.Instance.m_tableLoader.GetItemData(datas[i].itemIndex).tableIndex);
            data.amount = 0;

            slotData.SetItemData(data, false, false, true);

            name.text = Util.CombineString(new string[] { data.tableData.name, " X", Util.NumToCommaStr(datas[i].maxAmount) });
            m_goodsDataList[i].gameObject.SetActive(true);
        }

        m_lbTitle.text = LanguageManager.GetText("UiText_636");
        m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(transform.gameObject, true);
    }
}
