/*
 * Lists the contents of a normal shop package as rows of icon, name and count in a scroll view.
 * Two entry points share one row pool: Show_PurchaseShopData reads items from server goods info,
 * while Show_TableShopData reads a reward list from table data. Each first moves every row under
 * m_storechild, grows the pool, fills rows in order while reparenting each one back under the
 * grid, then hides the leftovers. Init must run first; it takes the grid's existing child as both
 * the template and the first pooled row.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class NormalPackageRender : MonoBehaviour
{
	private Transform m_transform;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	/// <summary>
	/// Row pool. Index 0 is the scene's own template row, and later entries are clones of it.
	/// </summary>
	List<GameObject> childs;

	private GameObject m_child;
	private Transform m_storechild;

	public void Init()
	{
		m_transform = transform;
		childs = new List<GameObject>();

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
		m_child = m_transform.Find("ScrollView/grid/child").gameObject;
		childs.Add(m_child);
		m_transform.gameObject.SetActive(false);
	}
	public void Show_PurchaseShopData(ShopData shopData)
	{
		// Detaching every row first means that only the rows filled below are back under the grid
		// when it repositions.
		for (int i = 0; i < childs.Count; i++)
		{
			childs[i].transform.parent = m_storechild;
		}

		int itemCnt = shopData.GoodsInfo.item_list.Count;
		AddSlot(itemCnt);

		for (int i = 0; i < itemCnt; i++)
		{
			UISprite spIcon = childs[i].transform.Find("ItemIcon").GetComponent<UISprite>();
			UILabel lbName = childs[i].transform.Find("ItemName").GetComponent<UILabel>();
			UILabel lbCnt = childs[i].transform.Find("ItemCnt").GetComponent<UILabel>();

			var item = shopData.GoodsInfo.item_list[i];

			// Heroes use the hero atlas and character table, costumes fill nothing, and every
			// other category uses the item table. A costume row, or one whose lookup fails, is
			// still made visible and keeps its earlier contents.
			if (item.item_category == (int)Define.ItemCategoryType.ITEM_CATEGORY_HERO)
			{
				NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(item.item_idx);
				if (charData != null)
				{
					spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					spIcon.spriteName = charData.basePath;
					lbName.text = charData.name;
					// The count label is "x" joined with the count, so 5 becomes x5 through
					// CombineString.
					lbCnt.text = Util.CombineString("x", item.item_count.ToString());
				}
			}
			else if( item.item_category == (int)Define.ItemCategoryType.ITEM_CATEGORY_COSTUME)
			{
				//1.당장보여줄만한 코스튬데이터가 없음.
			}
			else 
			{
				NobTableData.ItemTableData itemDat = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(item.item_idx);
				if (itemDat != null)
				{
					spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					spIcon.spriteName = itemDat.iconName;
					lbName.text = itemDat.name;
					lbCnt.text = Util.CombineString("x", item.item_count.ToString());
				}
			}

			childs[i].transform.parent = m_grid.transform;
			childs[i].transform.localPosition = Vector3.zero;
			childs[i].transform.localScale = Vector3.one;

			// The grid is repositioned after each row joins it, so earlier rows are laid out again
			// on every pass.
			m_grid.Reposition();
			childs[i].gameObject.SetActive(true);
		}

		for (int i = itemCnt; i < childs.Count; i++)
		{
			childs[i].gameObject.SetActive(false);
		}
		// Sets the scroll position to the middle on the x axis and to the start on the y axis.
		m_scrollView.SetDragAmount(0.5f, 0, false);
		m_transform.gameObject.SetActive(true);
	}

	public void Show_TableShopData(ShopData shopData)
	{
		for (int i = 0; i < childs.Count; i++)
		{
			childs[i].transform.parent = m_storechild;
		}

		// The reward list is fetched again for every row below, so the count and the per-row index
		// both depend on the same rewardIndex.
		int itemCnt = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(shopData.tableData.rewardIndex).Count;

		AddSlot(itemCnt);

		for (int i = 0; i < itemCnt; i++)
		{
			UISprite spIcon = childs[i].transform.Find("ItemIcon").GetComponent<UISprite>();
			UILabel lbName = childs[i].transform.Find("ItemName").GetComponent<UILabel>();
			UILabel lbCnt = childs[i].transform.Find("ItemCnt").GetComponent<UILabel>();

			var reward = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(shopData.tableData.rewardIndex)[i];

			if (reward.category == NobDefine.ITEM_CATEGORY.Character)
			{
				NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(reward.itemIndex);
				if (charData != null)
				{
					spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					spIcon.spriteName = charData.basePath;
					lbName.text = charData.name;
					// Table rewards show maxAmount as the count.
					lbCnt.text = Util.CombineString("x", reward.maxAmount.ToString());
				}
			}
			else if (reward.category == NobDefine.ITEM_CATEGORY.CostumeItem)
			{
				//1.당장보여줄만한 코스튬데이터가 없음.
			}
			else 
			{
				NobTableData.ItemTableData itemDat = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(reward.itemIndex);
				if (itemDat != null)
				{
					spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					spIcon.spriteName = itemDat.iconName;
					lbName.text = itemDat.name;
					lbCnt.text = Util.CombineString("x", reward.maxAmount.ToString());
				}
			}
			childs[i].transform.parent = m_grid.transform;
			childs[i].transform.localPosition = Vector3.zero;
			childs[i].transform.localScale = Vector3.one;

			m_grid.Reposition();
			childs[i].gameObject.SetActive(true);
		}

		for (int i = itemCnt; i < childs.Count; i++)
		{
			childs[i].gameObject.SetActive(false);
		}

		m_scrollView.SetDragAmount(0.5f, 0, false);
		m_transform.gameObject.SetActive(true);
	}

	private void OnDestroy()
	{
		childs = null;
	}

	/// <summary>
	/// Unlike the daily renderers, new clones are parented to m_storechild instead of the grid and
	/// left hidden; the show methods move them under the grid as they fill them. Surplus rows are
	/// not hidden here; the callers hide them.
	/// </summary>
	private void AddSlot(int count)
	{
		Transform template = m_child.transform;

		for (int i = childs.Count; i < count; ++i)
		{
			Transform go = GameObject.Instantiate(template);
			childs.Add(go.gameObject);
			go.parent = m_storechild;
			go.gameObject.SetActive(false);
		}
	}
}
