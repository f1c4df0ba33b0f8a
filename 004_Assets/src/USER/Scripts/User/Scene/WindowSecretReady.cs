/*
 * Sets up a secret dungeon run. A deck widget and a friend list widget let the player place
 * borrowed friend characters into deck slots, and the enter button sends a start request. On
 * success the window plays a short slide animation and then loads the scene. m_dicRefer maps each
 * filled deck slot to the friend row its character came from; it is cleared on every Draw and,
 * after a successful start, becomes deck data and help records. A friend slot click opens the
 * register panel, and the next deck slot click places, swaps or rejects the pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindowSecretReady : WindowBase
{
	private SecretDeckWidget m_deck;

	private SecretFriendListWidget m_friend;

	private NoblessButton m_btnEnter;

	private NoblessButton m_btnDeckSetting;

	private UILabel m_lbTitle;

	/// <summary>
	/// Limits how many borrowed characters the deck can hold at once.
	/// </summary>
	private readonly int MAX_FRIEND = 2;

	/// <summary>
	/// Key is a deck slot, value is the friend row that supplied its character; entries are removed
	/// when a slot is replaced.
	/// </summary>
	private Dictionary<SlotData, FriendSelectItemRenderer> m_dicRefer = new Dictionary<SlotData, FriendSelectItemRenderer>();

	public override void UiInit()
	{
		base.UiInit();
		this.m_deck = base.transform.Find("Deck").GetComponent<SecretDeckWidget>();
		this.m_deck.Init(new Action<GameObject>(this.OnClickDeckFriendSlot), new Action(this.OnClickRegisterPanel));
		this.m_friend = base.transform.Find("Friend").GetComponent<SecretFriendListWidget>();
		this.m_friend.Init(new Action<SlotData>(this.OnClickFriendListSlot));
		this.m_btnEnter = base.transform.Find("btnEnterStage").GetComponent<NoblessButton>();
		// The button calls methods by name on this GameObject, which is how OnClickPlay and
		// OnClickDeckSetting are reached.
		this.m_btnEnter.setMethod(base.gameObject, "OnClickPlay", string.Empty, string.Empty);
		this.m_btnDeckSetting = base.transform.Find("Btn_DeckSetting").GetComponent<NoblessButton>();
		this.m_btnDeckSetting.setMethod(base.gameObject, "OnClickDeckSetting", string.Empty, string.Empty);
		this.m_lbTitle = base.transform.Find("Title").GetComponent<UILabel>();
	}

	protected override void Draw()
	{
		base.Draw();
		this.m_lbTitle.text = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.mapName;
		this.m_dicRefer.Clear();
		this.m_deck.Draw();
		this.m_friend.Draw();
		UILabel component = this.m_btnEnter.transform.Find("usePoint/Label").GetComponent<UILabel>();
		// Shows the cost as a negative, e.g. energyUse 5 becomes "-5".
		component.text = Util.CombineString(new string[]
		{
			"-",
			Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.energyUse.ToString()
		});
	}

	private void OnClickFriendListSlot(SlotData slot)
	{
		// Only opens the panel; the chosen slot and row are read from the list widget's fields
		// when a deck slot is clicked next.
		this.m_deck.SetActiveRegisterPanel(true);
	}

	private void OnClickDeckFriendSlot(GameObject go)
	{
		SlotData component = go.GetComponent<SlotData>();
		int dBIndex = component.GetDBIndex();
		// Set to false when the selected friend's row already supplies a character in some deck
		// slot, so each friend can fill only one slot.
		bool flag = true;
		if (this.m_friend.m_selectedItem != null)
		{
			foreach (KeyValuePair<SlotData, FriendSelectItemRenderer> current in this.m_dicRefer)
			{
				if (current.Value.uid == this.m_friend.m_selectedItem.uid)
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1001");
					flag = false;
					break;
				}
			}
		}
		if (flag)
		{
			// A deck slot with DB index 0 is treated as empty.
			if (dBIndex == 0)
			{
				// Counts the deck slots already filled with borrowed characters. If the selected
				// character already sits in one of them, that slot is reset and the count goes
				// back to 0, so the move is allowed.
				int num = 0;
				if (this.m_friend.m_selectedSlot != null)
				{
					foreach (KeyValuePair<SlotData, FriendSelectItemRenderer> current2 in this.m_dicRefer)
					{
						if (current2.Key.GetDBIndex() != 0)
						{
							num++;
							if (this.m_friend.m_selectedSlot.GetDBIndex() == current2.Key.GetDBIndex())
							{
								current2.Key.Reset();
								this.m_dicRefer[current2.Key] = null;
								this.m_dicRefer.Remove(current2.Key);
								num = 0;
								break;
							}
						}
					}
				}
				// With MAX_FRIEND 2, a third borrowed character is refused with a toast.
				if (num < this.MAX_FRIEND)
				{
					this.SetFriendDeckSlot(component);
				}
				else
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1003");
				}
			}
			else
			{
				// An occupied deck slot can only be replaced when its character came from a friend
				// row recorded in m_dicRefer.
				FriendSelectItemRenderer friendSelectItemRenderer = null;
				if (this.m_dicRefer.ContainsKey(component))
				{
					friendSelectItemRenderer = this.m_dicRefer[component];
				}
				if (friendSelectItemRenderer != null)
				{
					if (this.m_friend.m_selectedSlot != null)
					{
						foreach (KeyValuePair<SlotData, FriendSelectItemRenderer> current3 in this.m_dicRefer)
						{
							if (current3.Key.GetDBIndex() != 0 && this.m_friend.m_selectedSlot.GetDBIndex() == current3.Key.GetDBIndex())
							{
								current3.Key.Reset();
								this.m_dicRefer[current3.Key] = null;
								this.m_dicRefer.Remove(current3.Key);
								break;
							}
						}
					}
					// Finds the old character among the source row's slots by DB index, unchecks
					// it, drops the mapping and places the new pick; if no slot matches, nothing
					// changes.
					SlotData[] componentsInChildren = friendSelectItemRenderer.transform.GetComponentsInChildren<SlotData>();
					for (int i = 0; i < componentsInChildren.Length; i++)
					{
						if (componentsInChildren[i].GetDBIndex() == dBIndex)
						{
							componentsInChildren[i].SetCheck(false);
							this.m_dicRefer[component] = null;
							this.m_dicRefer.Remove(component);
							this.SetFriendDeckSlot(component);
							break;
						}
					}
				}
			}
		}
		// Every path ends the same way: stats are redrawn, the selection is cleared and the panel
		// is closed.
		this.m_deck.DrawStat();
		this.m_friend.m_selectedSlot = null;
		this.m_friend.m_selectedItem = null;
		this.m_deck.SetActiveRegisterPanel(false);
	}

	private void OnClickRegisterPanel()
	{
		this.m_friend.m_selectedSlot = null;
		this.m_friend.m_selectedItem = null;
		this.m_deck.SetActiveRegisterPanel(false);
	}

	private void SetFriendDeckSlot(SlotData slot)
	{
		// With no selection the deck slot is emptied; otherwise it takes the character, marks the
		// source slot as checked and records which row it came from.
		if (this.m_friend.m_selectedSlot == null)
		{
			slot.Reset();
		}
		else
		{
			slot.SetCharData(this.m_friend.m_selectedSlot.GetCharData(), false, false, false, false);
			this.m_friend.m_selectedSlot.SetCheck(true);
			if (this.m_dicRefer.ContainsKey(slot))
			{
				this.m_dicRefer[slot] = this.m_friend.m_selectedItem;
			}
			else
			{
				this.m_dicRefer.Add(slot, this.m_friend.m_selectedItem);
			}
		}
	}

	private void OnClickDeckSetting()
	{
		// Opens the character screen in party-management mode.
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
	}

	private void OnClickPlay()
	{
		if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_923");
		}
		else
		{
			// Reads the selected toggle of group 13; when none is selected, nothing happens.
			GameObject selectToggle = UIToggleAddOn.GetSelectToggle(13);
			if (selectToggle != null)
			{
				// At least one secret-dungeon stamina point is needed.
				if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount < 1)
				{
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.14"))));
				}
				else
				{
					// The enter button's collider is turned off to block repeat taps while the
					// request is pending; OnReciveSecret turns it back on on failure.
					this.m_btnEnter.GetComponent<BoxCollider>().enabled = false;
					SecretListItemRenderer component = selectToggle.GetComponent<SecretListItemRenderer>();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurSecretFriendUid = component.m_data.info.user_id;
					noblesse.Req req = new noblesse.Req();
					req.protocol = noblesse.Protocol.name.START_SECRET_DUNGEON;
					req.start_secret_dungeon = new noblesse.Packet.StartSecretDungeon.Req();
					req.start_secret_dungeon.buff_gold = 0;
					req.start_secret_dungeon.dungeon_id = component.m_data.info.dungeon_id;
					req.start_secret_dungeon.friend_uid = component.m_data.info.user_id;
					// The same handler is used for both callbacks and branches on the result code.
					Singleton<NetWork.NetworkManager>.Instance.Send(req, new Action<noblesse.Ack>(this.OnReciveSecret), new Action<noblesse.Ack>(this.OnReciveSecret), true);
				}
			}
		}
	}

	private void OnReciveSecret(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_IN, 1, false);
			Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
			Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, Singleton<WorldData>.Instance.m_playerData.BuffCost);
			Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret, -res.start_secret_dungeon.use_ticket);
			Singleton<WorldData>.Instance.m_playerData.m_FriendData.ClearHelpData();
			NobDefine.DECK_NUM deck_NUM = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
			// Each mapped deck position is first set to 0. If the slot holds a borrowed character,
			// a help record is added under the friend's uid and the position is set to that
			// character's DB index.
			foreach (KeyValuePair<SlotData, FriendSelectItemRenderer> current in this.m_dicRefer)
			{
				Singleton<WorldData>.Instance.m_playerData.SetDeckData(deck_NUM, current.Key.GetComponent<SetDeckPosition>().m_deckPosition, 0, false, false);
				if (current.Key.GetDBIndex() != 0)
				{
					Singleton<WorldData>.Instance.m_playerData.m_FriendData.AddHelpData(current.Value.uid, current.Key.GetCharData());
					Singleton<WorldData>.Instance.m_playerData.SetDeckData(deck_NUM, current.Key.GetComponent<SetDeckPosition>().m_deckPosition, current.Key.GetDBIndex(), false, false);
				}
			}
			// Starts the chain SlideIn, then SlideOut, then LoadScene, each step linked through
			// iTween's oncomplete callback on this GameObject.
			this.OnDungeonMoveSlideIn();
		}
		else if (res.result == noblesse.Result.tag.ITEM_COUNT_LACK)
		{
			// Re-enables the button so the player can try again after the shortage toast.
			this.m_btnEnter.GetComponent<BoxCollider>().enabled = true;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_936"));
		}
		else
		{
			this.m_btnEnter.GetComponent<BoxCollider>().enabled = true;
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void OnDungeonMoveSlideIn()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("position", Vector3.zero);
		hashtable.Add("islocal", true);
		hashtable.Add("time", 0.3f);
		hashtable.Add("easetype", iTween.EaseType.easeOutQuad);
		hashtable.Add("oncompletetarget", base.gameObject);
		hashtable.Add("oncomplete", "OnDungeonMoveSlideOut");
		iTween.MoveTo(this.m_btnEnter.transform.Find("usePoint").gameObject, hashtable);
	}

	private void OnDungeonMoveSlideOut()
	{
		Hashtable hashtable = new Hashtable();
		// Moves the usePoint label 60 local units up over 0.3 seconds, then calls LoadScene.
		hashtable.Add("position", new Vector3(0f, 60f, 0f));
		hashtable.Add("islocal", true);
		hashtable.Add("time", 0.3f);
		hashtable.Add("easetype", iTween.EaseType.easeInQuad);
		hashtable.Add("oncompletetarget", base.gameObject);
		hashtable.Add("oncomplete", "LoadScene");
		iTween.MoveTo(this.m_btnEnter.transform.Find("usePoint").gameObject, hashtable);
	}

	private void LoadScene()
	{
		// The scene to load comes from the current mode's recent map info.
		base.StartCoroutine(Singleton<WorldData>.Instance.LoadScene(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.sceneName, true));
	}
}
