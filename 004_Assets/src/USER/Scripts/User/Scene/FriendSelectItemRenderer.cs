/*
 * Shows one row of the friend picker, either a real friend with a leader icon and member slots or
 * a generated dummy entry with a single slot. Init looks up the child widgets and builds the slots
 * once. SetData fills the row, and clicks on any slot are passed to the callback given to Init.
 * Init must run before SetData, because SetData uses the labels, lock object and slots that Init
 * caches. The public uid lets the owning list tell which friend a clicked slot belongs to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendSelectItemRenderer : MonoBehaviour
{
	private Transform m_trDummyChar;

	private Transform m_trFriendChar;

	private UILabel m_lbName;

	private UILabel m_lbLevel;

	/// <summary>
	/// Member slots, taken from existing children or created from the slot prefab when there are
	/// none; SetData shows one per non-empty hero and hides the rest.
	/// </summary>
	private List<SlotData> m_slots;

	private GameObject m_goLock;

	private Action<SlotData> m_OnClickSlot;

	private FriendInfo m_friendInfo;

	private UISprite m_spLeaderIcon;

	private UISprite m_spLeaderRank;

	private UISprite m_spBackground;

	/// <summary>
	/// Copied from friend_uid at the end of SetData; the list widget reads it through a slot's
	/// parent to record the chosen friend.
	/// </summary>
	public int uid;

	private UILabel m_lbDummyCharHO;

	private UILabel m_lbDummyCharName;

	/// <summary>
	/// Separate slot shown only for dummy entries, while the member slots are hidden.
	/// </summary>
	private SlotData m_slotDummy;

	public void Init(Action<SlotData> action)
	{
		// These lookups and the callback are refreshed on every call; the rest is guarded by null
		// checks, so calling Init again neither rebuilds nor duplicates slots.
		this.m_trDummyChar = base.transform.Find("dummyChar").transform;
		this.m_trFriendChar = base.transform.Find("friendChar").transform;
		this.m_lbLevel = base.transform.Find("LabelLevel").GetComponent<UILabel>();
		this.m_OnClickSlot = action;
		if (this.m_slots == null)
		{
			this.m_lbName = this.m_trFriendChar.Find("LabelName").GetComponent<UILabel>();
			this.m_spLeaderIcon = this.m_trFriendChar.Find("LeaderIcon/sp_icon").GetComponent<UISprite>();
			this.m_spLeaderRank = this.m_trFriendChar.Find("LeaderIcon/sp_rank").GetComponent<UISprite>();
			this.m_spBackground = this.m_trFriendChar.Find("LeaderIcon/sp_back").GetComponent<UISprite>();
			this.m_goLock = base.transform.Find("Lock").gameObject;
			this.m_slots = new List<SlotData>(base.transform.GetComponentsInChildren<SlotData>(true));
			// With no SlotData children, four slots are created and placed on the anchors
			// "friendChar/pos (1)" to "friendChar/pos (4)".
			if (this.m_slots.Count.Equals(0))
			{
				for (int i = 1; i <= 4; i++)
				{
					UnityEngine.Object original = ResourcesLoader.Load("UI/Common/Slot");
					GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
					gameObject.transform.parent = base.transform;
					// The NGUI drag component lets a drag that starts on the slot still scroll the
					// surrounding scroll view.
					gameObject.AddComponent<UIDragScrollView>();
					string name = Util.CombineString(new string[]
					{
						"friendChar/pos (",
						i.ToString(),
						")"
					});
					Transform transform = base.transform.Find(name);
					// The anchor's local position and scale are copied instead of parenting to the
					// anchor, so the slot stays a direct child of this row; the list widget finds
					// the row through slot.transform.parent.
					gameObject.transform.localPosition = transform.localPosition;
					gameObject.transform.localScale = transform.localScale;
					SlotData component = gameObject.transform.GetComponent<SlotData>();
					this.m_slots.Add(component);
				}
			}
			this.m_slots.ForEach(delegate(SlotData item)
			{
				// Each slot gets this GameObject and the method name OnClickSlot, which routes its
				// clicks to the private handler below.
				item.Init(true, base.gameObject, "OnClickSlot", false);
			});
		}
		if (this.m_slotDummy == null)
		{
			this.m_lbDummyCharHO = this.m_trDummyChar.Find("LabelHo").GetComponent<UILabel>();
			this.m_lbDummyCharName = this.m_trDummyChar.Find("LabelName").GetComponent<UILabel>();
			UnityEngine.Object original2 = ResourcesLoader.Load("UI/Common/Slot");
			GameObject gameObject2 = UnityEngine.Object.Instantiate(original2) as GameObject;
			gameObject2.name = "dummySlot";
			gameObject2.transform.parent = base.transform;
			gameObject2.AddComponent<UIDragScrollView>();
			Transform transform2 = this.m_trDummyChar.Find("dummyPos").transform;
			gameObject2.transform.localPosition = transform2.localPosition;
			gameObject2.transform.localScale = transform2.localScale;
			SlotData component2 = gameObject2.transform.GetComponent<SlotData>();
			component2.Init(true, base.gameObject, "OnClickSlot", false);
			this.m_slotDummy = component2;
		}
	}

	public void SetData(FriendInfo info)
	{
		this.m_friendInfo = info;
		// The lock overlay covers the row whenever summon_flag is false.
		this.m_goLock.SetActive(!this.m_friendInfo.summon_flag);
		if (!this.m_friendInfo.summon_flag)
		{
			this.m_goLock.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_348");
		}
		if (this.m_friendInfo.is_dummyChar)
		{
			// The dummy's name comes from the table entry of its first hero and is split at the
			// last space: "A B C" puts "A B" in the first label and "C" in the second; a name with
			// no space goes wholly into the name label.
			string name = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(this.m_friendInfo.hero_info[0].item_id).name;
			int num = name.LastIndexOf(" ");
			if (num < 0)
			{
				this.m_lbDummyCharHO.text = string.Empty;
				this.m_lbDummyCharName.text = name;
			}
			else
			{
				string text = name.Substring(0, num);
				string text2 = name.Substring(num + 1, name.Length - (num + 1));
				this.m_lbDummyCharHO.text = text;
				this.m_lbDummyCharName.text = text2;
			}
			for (int i = 0; i < this.m_slots.Count; i++)
			{
				this.m_slots[i].SetActive(false);
			}
			this.m_lbLevel.text = LanguageManager.GetText("UiText_349");
			this.m_slotDummy.SetCharData(new CharData(this.m_friendInfo.hero_info[0]), false, false, false, false);
			this.m_slotDummy.SetActive(true);
			NGUITools.SetActive(this.m_trDummyChar.gameObject, true);
			NGUITools.SetActive(this.m_trFriendChar.gameObject, false);
		}
		else
		{
			this.m_lbLevel.text = Util.CombineString(new string[]
			{
				"Lv.",
				this.m_friendInfo.lv.ToString()
			});
			if (this.m_friendInfo.fierceBattleTitle == string.Empty)
			{
				this.m_lbName.text = this.m_friendInfo.nick_name;
			}
			else
			{
				this.m_lbName.text = Util.CombineString(new string[]
				{
					this.m_friendInfo.fierceBattleTitle,
					" ",
					this.m_friendInfo.nick_name
				});
			}
			NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(this.m_friendInfo.leader_info.item_id);
			this.m_spLeaderIcon.spriteName = charData.basePath;
			// Sprite name is "Rank0" plus the grade, so grade 5 gives "Rank05".
			this.m_spLeaderRank.spriteName = Util.CombineString(new string[]
			{
				"Rank0",
				charData.value.ToString()
			});
			this.m_spLeaderRank.MakePixelPerfect();
			// The 70% scale is applied after MakePixelPerfect so it shrinks the native-size
			// result.
			this.m_spLeaderRank.transform.localScale = Vector3.one * 0.7f;
			// The background tint depends on the leader's grade; grade 6 picks one of three tints
			// by awaken type, grades 5 and 4 each have their own, and anything else is grey.
			if (charData.value.Equals(6))
			{
				if (charData.wakenType == NobDefine.AWAKE_TYPE.None)
				{
					this.m_spBackground.color = new Color(1f, 0.117f, 0.117f);
				}
				else if (charData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
				{
					this.m_spBackground.color = new Color(0f, 1f, 0.955f);
				}
				else if (charData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
				{
					this.m_spBackground.color = new Color(0.769f, 0f, 1f);
				}
			}
			else if (charData.value.Equals(5))
			{
				this.m_spBackground.color = new Color(0.349f, 0.592f, 0.925f);
			}
			else if (charData.value.Equals(4))
			{
				this.m_spBackground.color = new Color(0.352f, 0.784f, 0.352f);
			}
			else
			{
				this.m_spBackground.color = new Color(0.701f, 0.701f, 0.701f);
			}
			if (this.m_friendInfo.hero_info != null)
			{
				// Entries with item_id 0 are dropped and the rest are packed from slot 0: ids [12,
				// 0, 7] fill slots 0 and 1 with 12 and 7 and hide slots 2 and 3.
				List<noblesse.Common.ItemInfo> list = new List<noblesse.Common.ItemInfo>();
				foreach (noblesse.Common.ItemInfo current in this.m_friendInfo.hero_info)
				{
					if (!current.item_id.Equals(0))
					{
						list.Add(current);
					}
				}
				for (int j = 0; j < list.Count; j++)
				{
					this.m_slots[j].SetCharData(new CharData(list[j]), false, false, false, false);
					this.m_slots[j].SetActive(true);
				}
				for (int k = list.Count; k < this.m_slots.Count; k++)
				{
					this.m_slots[k].SetActive(false);
				}
			}
			else
			{
				// With no hero list, only a log line is written and the member slots keep whatever
				// they showed before.
				Debuger.Log("leader not fiund !! : " + this.m_friendInfo.friend_uid);
			}
			this.m_slotDummy.SetActive(false);
			NGUITools.SetActive(this.m_trDummyChar.gameObject, false);
			NGUITools.SetActive(this.m_trFriendChar.gameObject, true);
		}
		this.uid = this.m_friendInfo.friend_uid;
	}

	/// <summary>
	/// Reached through the slot click setup in Init; passes the clicked slot's SlotData on to the
	/// callback.
	/// </summary>
	private void OnClickSlot(GameObject go)
	{
		if (this.m_OnClickSlot != null)
		{
			this.m_OnClickSlot(go.GetComponent<SlotData>());
		}
	}

	private void OnDestroy()
	{
		this.m_OnClickSlot = null;
	}

	/// <summary>
	/// Returns null for a row without data, for dummy rows and for locked rows; otherwise it
	/// returns the first member slot, which SetData filled with the first non-empty hero.
	/// </summary>
	public SlotData GetAutoSelectSlot()
	{
		if (this.m_friendInfo == null || this.m_friendInfo.is_dummyChar || !this.m_friendInfo.summon_flag)
		{
			return null;
		}
		return this.m_slots[0];
	}
}
