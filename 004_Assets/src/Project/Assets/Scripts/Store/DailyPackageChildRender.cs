/*
 * Renders one day of a daily package as a day label plus a grid of reward slots cloned from a
 * loaded prefab. SetData grows the slot pool to the reward count, hides every slot, then fills and
 * shows one slot per reward, choosing hero or item table data by category. Init must run first,
 * because it finds the grid and label and loads the slot template.
 */
using System.Collections.Generic;
using UnityEngine;
using noblesse;

public class DailyPackageChildRender : MonoBehaviour
{
	private Transform m_transform;
	private UIGrid m_grid;
	private UILabel m_lbRewardDayCount;
	/// <summary>
	/// Slot pool that only grows; slots past the current reward count stay hidden.
	/// </summary>
	private List<GameObject> childs = new List<GameObject>();

	private GameObject m_child;

	public void Init()
	{
		m_transform = transform;
		m_grid = m_transform.Find("grid").GetComponent<UIGrid>();
		m_lbRewardDayCount = m_transform.Find("Sprite/Label").GetComponent<UILabel>();
		m_lbRewardDayCount.text = string.Empty;

		var template = ResourcesLoader.Load("UI/Shop/dailyGoods") as GameObject;
		if (template != null)
		{
			m_child = template.gameObject;
		}
	}

	public void SetData(List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> RewardList , string text)
	{
		int itemCnt = RewardList.Count;
		AddSlot(itemCnt);

		m_lbRewardDayCount.text = text;

		for (int i = 0; i < childs.Count; i++)
		{
			childs[i].SetActive(false);
		}

		if (RewardList != null)
		{
			for (int i = 0; i < RewardList.Count; i++)
			{
				UISprite spIcon = childs[i].transform.Find("Sprite").GetComponent<UISprite>();
				UILabel lbName = childs[i].transform.Find("Label").GetComponent<UILabel>();

				if (RewardList[i].item_category == (int)Define.ItemCategoryType.ITEM_CATEGORY_HERO)
				{
					NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(RewardList[i].item_idx);
					if (charData != null)
					{
						spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
						spIcon.spriteName = charData.basePath;
						// A count of 1 or less shows the plain name; a count of 3 has "3" joined
						// to the name through CombineString.
						lbName.text = (RewardList[i].item_count <= 1) ? charData.name : Util.CombineString(charData.name, RewardList[i].item_count.ToString());
					}
				}
				else
				{
					NobTableData.ItemTableData itemDat = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(RewardList[i].item_idx);
					if (itemDat != null)
					{
						spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
						spIcon.spriteName = itemDat.iconName;
						lbName.text = (RewardList[i].item_count <= 1) ? itemDat.name : Util.CombineString(itemDat.name, RewardList[i].item_count.ToString());
					}
				}

				// The slot is shown even when the table lookup fails, and then keeps whatever icon
				// and name it had from an earlier call.
				childs[i].SetActive(true);
			}
		}
	}
	private void OnDestroy()
	{
		childs = null;
	}

	/// <summary>
	/// Clones the template for each slot still needed, parents it to the grid at zero offset and
	/// unit scale, and repositions the grid. For example, with 2 slots pooled and a count of 5,
	/// three are added.
	/// </summary>
	private void AddSlot(int count)
	{
		Transform template = m_child.transform;

		for (int i = childs.Count; i < count; ++i)
		{
			Transform go = GameObject.Instantiate(template);
			childs.Add(go.gameObject);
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
