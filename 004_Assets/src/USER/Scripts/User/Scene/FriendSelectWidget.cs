/*
 * Builds the scrollable friend list used before entering a stage and tracks which member slot is
 * picked. Init collects the row renderers under the grid and creates a hidden preview slot. Draw
 * clears the selection, keeps friends with state 1 and may append a dummy entry from the current
 * map. It then grows the row pool, sorts the entries and fills the rows. OnClickItemRendererSlot
 * moves the cover sprites onto the picked slot and writes the friend uid and character into player
 * data. Init must run before Draw, and the grid needs at least one row because new rows are cloned
 * from the first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendSelectWidget : MonoBehaviour
{
	private Transform m_transform;

	private UIScrollView m_scrollView;

	private UIGrid m_grid;

	/// <summary>
	/// Holds the picked character; its data is what gets written to DungeonFriend.
	/// </summary>
	private SlotData m_NowCharSlot;

	/// <summary>
	/// Clicking this same slot again clears the selection.
	/// </summary>
	private SlotData m_selectedSlot;

	private Transform m_spSlotCover;

	private UISprite m_spItemCover;

	private List<FriendSelectItemRenderer> m_items;

	public void Init()
	{
		this.m_transform = base.transform;
		this.m_spSlotCover = this.m_transform.Find("SlotCover");
		this.m_spItemCover = this.m_transform.Find("ItemCover").GetComponent<UISprite>();
		this.m_scrollView = this.m_transform.GetComponent<UIScrollView>();
		this.m_grid = this.m_transform.Find("Grid").GetComponent<UIGrid>();
		this.m_items = new List<FriendSelectItemRenderer>(this.m_grid.transform.GetComponentsInChildren<FriendSelectItemRenderer>(true));
		this.m_items.ForEach(delegate(FriendSelectItemRenderer item)
		{
			item.Init(new Action<SlotData>(this.OnClickItemRendererSlot));
		});
		UnityEngine.Object original = ResourcesLoader.Load("UI/Common/Slot");
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		gameObject.transform.position = base.transform.Find("Pos").position;
		gameObject.transform.parent = base.transform.parent;
		// Scaled to zero so it is not visible; it still carries the picked character that
		// OnClickItemRendererSlot reads back.
		gameObject.transform.localScale = Vector3.zero;
		this.m_NowCharSlot = gameObject.transform.GetComponent<SlotData>();
		this.m_NowCharSlot.Init(true, null, "empty", false);
		this.m_NowCharSlot.SetActive(true);
		this.m_NowCharSlot.SetCharData(null, false, false, false, false);
	}

	private void AddItems(int count)
	{
		// New rows are clones of the first row, so m_items must not be empty. The pool only grows;
		// rows beyond the needed count are hidden by Draw instead of destroyed.
		FriendSelectItemRenderer friendSelectItemRenderer = this.m_items[0];
		Transform transform = friendSelectItemRenderer.transform;
		for (int i = this.m_items.Count; i < count; i++)
		{
			Transform transform2 = UnityEngine.Object.Instantiate<Transform>(transform);
			FriendSelectItemRenderer component = transform2.GetComponent<FriendSelectItemRenderer>();
			this.m_items.Add(component);
			transform2.parent = this.m_grid.transform;
			transform2.localScale = Vector3.one;
			// Each clone needs its own Init, so its slots report clicks to this widget.
			component.Init(new Action<SlotData>(this.OnClickItemRendererSlot));
		}
		this.m_grid.Reposition();
		this.m_scrollView.ResetPosition();
	}

	public void Draw()
	{
		// Passing null clears any earlier pick and sets DungeonFriendUID back to 0 before the list
		// is rebuilt.
		this.OnClickItemRendererSlot(null);
		List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList();
		List<FriendInfo> list2 = new List<FriendInfo>();
		foreach (FriendInfo current in list)
		{
			if (current.state.Equals(1))
			{
				list2.Add(current);
			}
		}
		NobTableData.MapInfoData recentInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
		// A dummy entry is added only when the current map defines a nonzero dummyLevel.
		if (recentInfo != null && !recentInfo.dummyLevel.Equals(0))
		{
			FriendInfo friendInfo = new FriendInfo();
			// uid -1 marks the generated entry.
			friendInfo.friend_uid = -1;
			friendInfo.last_login = 0;
			friendInfo.lv = 1;
			friendInfo.state = 1;
			friendInfo.is_dummyChar = true;
			// The stored value is tick counts of the last use. Zero means never used, so the entry
			// is available. Otherwise it is available only when that day-of-year differs from
			// today's: a use on day 40 locks it on day 40 and frees it on day 41.
			long lastUseTicks = BetterPlayerPrefs.GetLong(PlayerPrefsDefine.prefixUseEventChar + 1);
			DateTime dateTime = new DateTime(lastUseTicks);
			bool summon_flag;
			if (!lastUseTicks.Equals(0L))
			{
				int dayOfYear = dateTime.DayOfYear;
				summon_flag = !dayOfYear.Equals(DateTime.Now.DayOfYear);
			}
			else
			{
				summon_flag = true;
			}
			friendInfo.summon_flag = summon_flag;
			friendInfo.hero_info = new List<noblesse.Common.ItemInfo>();
			foreach (int num in recentInfo.dummyList)
			{
				noblesse.Common.ItemInfo itemInfo = new noblesse.Common.ItemInfo();
				itemInfo.is_character = true;
				itemInfo.item_uid = -1;
				itemInfo.item_id = num;
				itemInfo.level = recentInfo.dummyLevel;
				friendInfo.hero_info.Add(itemInfo);
			}
			// Requires dummyList to contain at least one id, because the leader is the first
			// generated hero.
			friendInfo.leader_info = friendInfo.hero_info[0];
			friendInfo.nick_name = LanguageManager.GetText("00187");
			list2.Add(friendInfo);
		}
		this.AddItems(list2.Count);
		// Order: summonable entries first, then dummy before real, then higher maximum hero level,
		// then higher maximum grade, then nick_name ascending. Two summonable real friends with
		// maximum levels 50 and 60 sort as 60, 50.
		list2.Sort(delegate(FriendInfo f1, FriendInfo f2)
		{
			if (!f1.summon_flag.Equals(f2.summon_flag))
			{
				return f2.summon_flag.CompareTo(f1.summon_flag);
			}
			if (!f1.is_dummyChar.Equals(f2.is_dummyChar))
			{
				return f2.is_dummyChar.CompareTo(f1.is_dummyChar);
			}
			// Zero means "not computed yet"; the maximum is calculated on first use and cached on
			// the FriendInfo for later comparisons.
			if (f1.CharMaxLevel.Equals(0))
			{
				foreach (noblesse.Common.ItemInfo current2 in f1.hero_info)
				{
					f1.CharMaxLevel = Mathf.Max(f1.CharMaxLevel, current2.level);
				}
			}
			if (f2.CharMaxLevel.Equals(0))
			{
				foreach (noblesse.Common.ItemInfo current3 in f2.hero_info)
				{
					f2.CharMaxLevel = Mathf.Max(f2.CharMaxLevel, current3.level);
				}
			}
			if (f1.CharMaxLevel.Equals(f2.CharMaxLevel))
			{
				if (f1.CharMaxGrade.Equals(0))
				{
					foreach (noblesse.Common.ItemInfo current4 in f1.hero_info)
					{
						// Heroes with no table entry do not count toward the maximum grade.
						NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(current4.item_id);
						if (charData != null)
						{
							f1.CharMaxGrade = Mathf.Max(f1.CharMaxGrade, charData.value);
						}
					}
				}
				if (f2.CharMaxGrade.Equals(0))
				{
					foreach (noblesse.Common.ItemInfo current5 in f2.hero_info)
					{
						NobTableData.CharTableData charData2 = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(current5.item_id);
						if (charData2 != null)
						{
							f2.CharMaxGrade = Mathf.Max(f2.CharMaxGrade, charData2.value);
						}
					}
				}
				if (f1.CharMaxGrade.Equals(f2.CharMaxGrade))
				{
					return f1.nick_name.CompareTo(f2.nick_name);
				}
				return f2.CharMaxGrade.CompareTo(f1.CharMaxGrade);
			}
			else
			{
				return f2.CharMaxLevel.CompareTo(f1.CharMaxLevel);
			}
		});
		// Rows are filled in sorted order, and any pool rows left over are hidden.
		for (int i = 0; i < list2.Count; i++)
		{
			this.m_items[i].gameObject.SetActive(true);
			this.m_items[i].SetData(list2[i]);
		}
		for (int j = list2.Count; j < this.m_items.Count; j++)
		{
			this.m_items[j].gameObject.SetActive(false);
		}
		this.m_grid.Reposition();
		// Scrolls the list back to its start after repositioning.
		this.m_scrollView.SetDragAmount(0f, 0f, false);
		if (Singleton<ContinueManager>.Instance.IsContinue && Singleton<ContinueManager>.Instance.UseFriend)
		{
			this.SelectFriendAuto();
		}
	}

	public void OnClickItemRendererSlot(SlotData slot)
	{
		// Stays 0 when the selection is cleared, so a DungeonFriendUID of 0 means no friend is
		// chosen.
		int num = 0;
		if (slot == null || slot.Equals(this.m_selectedSlot))
		{
			this.m_selectedSlot = null;
			this.m_spItemCover.gameObject.SetActive(false);
			this.m_spSlotCover.gameObject.SetActive(false);
			this.m_NowCharSlot.SetCharData(null, false, false, false, false);
		}
		else
		{
			this.m_selectedSlot = slot;
			this.m_spSlotCover.transform.parent = slot.transform;
			this.m_spSlotCover.transform.localPosition = Vector3.zero;
			this.m_spSlotCover.transform.localScale = Vector3.one;
			// The item cover goes onto the row that holds the slot, and the slot cover onto the
			// slot itself.
			this.m_spItemCover.transform.parent = slot.transform.parent;
			this.m_spItemCover.transform.localPosition = Vector3.zero;
			this.m_spSlotCover.gameObject.SetActive(true);
			this.m_NowCharSlot.SetCharData(this.m_selectedSlot.GetCharData(), false, false, false, false);
			// The uid is read from the slot's direct parent, so the slot must sit directly under a
			// FriendSelectItemRenderer.
			num = slot.transform.parent.GetComponent<FriendSelectItemRenderer>().uid;
		}
		Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID = num;
		// Stores whatever the preview slot now holds, which is the cleared state after a deselect.
		Singleton<WorldData>.Instance.m_playerData.DungeonFriend = this.m_NowCharSlot.GetCharData();
	}

	private void SelectFriendAuto()
	{
		// Picks the first row in list order that offers an auto-select slot; because Draw sorts
		// summonable rows first, this is normally the topmost available friend.
		for (int i = 0; i < this.m_items.Count; i++)
		{
			SlotData autoSelectSlot = this.m_items[i].GetAutoSelectSlot();
			if (null != autoSelectSlot)
			{
				this.OnClickItemRendererSlot(autoSelectSlot);
				break;
			}
		}
	}
}
