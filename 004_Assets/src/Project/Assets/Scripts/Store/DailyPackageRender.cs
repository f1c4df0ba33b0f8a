/*
 * Renders a daily package as a scrolling list of days. Show groups the package's items by day,
 * grows a pool of DailyPackageChildRender rows, and passes each row its items and a day label.
 * Rows are cloned from a loaded prefab and initialised as they are created. Init must run before
 * Show; it also hides the panel until Show activates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyPackageRender : MonoBehaviour
{
	private Transform m_transform;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private DailyPackageChildRender m_child;
	private List<DailyPackageChildRender> childs = new List<DailyPackageChildRender>();


	public void Init()
	{
		m_transform = transform;

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();

		var template = ResourcesLoader.Load("UI/Shop/dailyChild") as GameObject;
		if (template != null)
		{
			m_child = template.GetComponent<DailyPackageChildRender>();
		}

		m_transform.gameObject.SetActive(false);
	}
	public void Show(noblesse.Packet.PurchaseList.Ack.InfoGoods GoodsInfo)
	{
		Dictionary<int, List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>> infoGoodsDic
			= new Dictionary<int, List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>>();

		List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> defClearChar = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>();
		List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> listChar = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>();

		// delivery_value1 holds the number of days, and day i normally gets the items whose
		// delivery_value equals i. For GOODS_DAILY_SAME, day 0 still gets the value-0 items, but
		// every later day gets all items with a nonzero value. Example: with 3 days and items at
		// values 0 and 1, days 1 and 2 both list the value-1 item.
		for (int i = 0; i < int.Parse(GoodsInfo.delivery_value1); i++)
		{
			List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> tmpList = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>();

			foreach (var item in GoodsInfo.item_list)
			{
				if (GoodsInfo.goods_type == noblesse.Define.GoodsType.GOODS_DAILY_SAME)
				{
					if (i == 0)
					{
						if (item.delivery_value == i)
						{
							tmpList.Add(item);
						}
						continue;
					}

					if (item.delivery_value != 0)
					{
						tmpList.Add(item);
					}
					continue;
				}

				if (item.delivery_value == i)
				{
					tmpList.Add(item);
				}
			}
			infoGoodsDic.Add(i, tmpList);
		}

		int count = int.Parse(GoodsInfo.delivery_value1);
		AddSlot(count);

		for (int i = 0; i < count; i++)
		{
			// Day 0 uses a localized text; later days use a formatted day number, so row 2 shows
			// 2.
			if (i == 0)
			{
				childs[i].SetData(infoGoodsDic[i], LanguageManager.GetText("UiText_780"));
			}
			else
			{
				childs[i].SetData(infoGoodsDic[i], string.Format("第{0}天",i));
			}
			childs[i].gameObject.SetActive(true);
		}
		// Resets the scroll position to its start before the panel is shown.
		m_scrollView.SetDragAmount(0, 0, false);
		m_transform.gameObject.SetActive(true);
	}
	private void OnDestroy()
	{
		childs = null;
	}
	private void AddSlot(int count)
	{
		Transform template = m_child.transform;

		for (int i = childs.Count; i < count; ++i)
		{
			Transform go = GameObject.Instantiate(template);
			var child = go.GetComponent<DailyPackageChildRender>();
			child.Init();
			childs.Add(child);
			go.parent = m_grid.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.gameObject.SetActive(false);
		}

		for (int i = count; i < childs.Count; ++i)
		{
			childs[i].gameObject.SetActive(false);
		}

		m_grid.Reposition();
	}


}
