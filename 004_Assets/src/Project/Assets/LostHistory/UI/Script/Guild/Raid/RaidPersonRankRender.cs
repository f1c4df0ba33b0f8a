/*
 * Renders one entry of a personal raid ranking. It uses the same level, nickname, rank gradient
 * and four-slot layout as the member render but shows only the total damage. Init picks the
 * background sprite and the visit button's visibility from isShowBtn, builds the slots and hides
 * the object. SetData stores the record, fills the labels and shows the object. The visit button
 * reads the stored record, so it depends on SetData having run.
 */
using UnityEngine;
using System.Collections.Generic;

public class RaidPersonRankRender : MonoBehaviour
{
	private Transform m_transform;
	
	/// <summary>
	/// Kept for OnUserVisit, which needs the nickname, level and raidFriendDbIndex of the entry on
	/// display.
	/// </summary>
	private GarmunMemberRaidData m_memberRaidData;

	UILabel m_lbTitle;
	UILabel m_lbLevel;
	UILabel m_lbNickName;
	UILabel m_lbTotalDamage;
	NoblessButton m_btnVisit;

	List<SlotData> m_slots;

	public void Init(bool isShowBtn)
	{
		Object prefab = ResourcesLoader.Load("UI/Common/Slot");
		
		m_transform = this.transform;
		// isShowBtn true selects "BG_Box101" and later shows the visit button. False selects
		// "BG_Round_100" and hides the button.
		m_transform.GetComponent<UISprite>().spriteName = isShowBtn == true ? "BG_Box101" : "BG_Round_100";

		// slot
		m_slots = new List<SlotData>();

		m_lbTitle = m_transform.Find("lbType").GetComponent<UILabel>();
		m_lbLevel = m_transform.Find("lbLevel").GetComponent<UILabel>();
		m_lbNickName = m_transform.Find("lbNickName").GetComponent<UILabel>();

		m_lbTotalDamage = m_transform.Find("PersonRank").Find("TotalDamage/lb_value").GetComponent<UILabel>();
		m_btnVisit = m_transform.Find("PersonRank/btn_visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(this.gameObject, "OnUserVisit", string.Empty, string.Empty);

		m_btnVisit.gameObject.SetActive(isShowBtn);

		for (int i = 0; i < 4; i++)
		{
			string objectName = Util.CombineString("EmptySlot", (i + 1).ToString());
			GameObject obj = Instantiate(prefab) as GameObject;
			obj.transform.parent = m_transform.Find(objectName).transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;

			SlotData slot = obj.GetComponent<SlotData>();
			slot.Init(true, null, "empty", false);
			m_slots.Add(slot);
		}

		// Stays hidden until SetData activates it.
		m_transform.gameObject.SetActive(false);
	}

	public void SetData(GarmunMemberRaidData data)
	{
		// Stored before anything else so that the visit button always refers to the entry last
		// shown.
		m_memberRaidData = data;

		// level
		m_lbLevel.text = Util.CombineString("Lv.", data.level.ToString());

		// nickname
		if (data.fierceBattleTitle == string.Empty)
		{
			m_lbNickName.text = data.nickName;
		}
		else
		{
			m_lbNickName.text = Util.CombineString(data.fierceBattleTitle, " ", data.nickName);
		}

		// rank title
		if (data.raidTotalDamage == 0)
		{
			// Zero total damage shows "-" on white, regardless of data.rank.
			m_lbTitle.gradientTop = Color.white;
			m_lbTitle.gradientBottom = Color.white;

			m_lbTitle.text = string.Format(LanguageManager.GetText("UiText_159"), "-");
		}
		else
		{
			// Reached only with nonzero damage. Ranks 1 to 3 get gradients, and all other ranks
			// are white.
			if (data.rank == 1)
			{
				m_lbTitle.gradientTop = new Color(255.0f / 255.0f, 254.0f / 255.0f, 167.0f / 255.0f);
				m_lbTitle.gradientBottom = new Color(214.0f / 255.0f, 141.0f / 255.0f, 0.0f / 255.0f);
			}
			else if (data.rank == 2)
			{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = new Color(156.0f / 255.0f, 179.0f / 255.0f, 188.0f / 255.0f);
			}
			else if (data.rank == 3)
			{
				m_lbTitle.gradientTop = new Color(238.0f / 255.0f, 184.0f / 255.0f, 69.0f / 255.0f);
				m_lbTitle.gradientBottom = new Color(200.0f / 255.0f, 80.0f / 255.0f, 14.0f / 255.0f);
			}
			else
			{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = Color.white;
			}
			m_lbTitle.text = string.Format(LanguageManager.GetText("UiText_159"), data.rank.ToString());
		}

		// slot
		for (int i = 0; i < data.raidCharList.Count; i++)
		{
			// Same slot rule as the member render: an item_id of 0 clears a slot, and at most four
			// entries fit.
			if (data.raidCharList[i].item_id != 0)
			{
				CharData charData = new CharData(data.raidCharList[i]);
				m_slots[i].SetCharData(charData, false, false, false, false);
			}
			else
			{
				m_slots[i].Reset();
			}
		}

		// Resets the trailing slots so a reused render does not keep a previous entry's
		// characters.
		for (int i = data.raidCharList.Count; i < m_slots.Count; i++)
		{
			m_slots[i].Reset();
		}

		// total damage
		m_lbTotalDamage.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(data.raidTotalDamage));

		m_transform.gameObject.SetActive(true);
	}

	void OnUserVisit()
	{
		// Passes the stored record's fields to FriendVisit. m_memberRaidData stays null until
		// SetData has run.
		FriendVisit.Instance.OnVisit(m_memberRaidData.nickName, m_memberRaidData.level, m_memberRaidData.raidFriendDbIndex);
	}
}
