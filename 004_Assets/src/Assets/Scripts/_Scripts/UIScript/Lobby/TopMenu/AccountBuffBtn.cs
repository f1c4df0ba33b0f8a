/*
 * Shows one account buff as an icon slot in a grid, with a tooltip that opens on click and closes
 * itself after two seconds. Init must run before Show or Hide, because it caches the child
 * components and wires both buttons. Show places the slot by its index and picks either a
 * character texture (table index 2201) or the table's sprite. Clicking the slot fills the tooltip
 * with a description and the remaining time. A click on the tooltip, or the timer, hides it.
 */
using UnityEngine;
using System;

public class AccountBuffBtn : MonoBehaviour {

	private Transform m_transform;
	private AccountBuffData m_buffData;

	private NoblessButton m_btn;
	private UISprite m_sprite;

    private Transform m_tooltip;
    private NoblessButton m_tooltipIndicator;
    private UILabel m_desc;
    private UILabel m_time;

    private GameObject m_gachaBuff;

	public AccountBuffBtn() {

	}
	
	/// <summary>
	/// Depends on the children "Tooltip", "Desc", "Time" and "GachaImage". If one is missing, the
	/// Find or GetComponent calls that follow fail. The slot ends hidden until Show is called.
	/// </summary>
	public void Init () {
        m_transform = transform;

        m_btn = m_transform.GetComponent<NoblessButton>();
        // The handler is passed as a string, so the compiler does not check it against the method
        // below.
        m_btn.target = m_transform.gameObject;
        m_btn.functionName = "OnClickSlot";

        m_tooltip = m_transform.Find("Tooltip");

        m_sprite = m_transform.GetComponent<UISprite>();

        m_tooltipIndicator = m_tooltip.GetComponent<NoblessButton>();
        m_tooltipIndicator.target = m_transform.gameObject;
        m_tooltipIndicator.functionName = "OnHideTooltip";

        m_desc = m_tooltip.Find("Desc").GetComponent<UILabel>();
        m_time = m_tooltip.Find("Time").GetComponent<UILabel>();

        Transform t = m_transform.Find("GachaImage");
        m_gachaBuff = t.gameObject;

        SetActive(false);
	}

	public void Show(AccountBuffData buffData, Transform parent, int idx) {
        SetActive(true);
        // Closes any open tooltip and cancels a pending auto-hide left over from the buff this
        // slot showed before.
        OnHideTooltip();

        m_buffData = buffData;

        m_transform.parent = parent;
        m_transform.localScale = Vector3.one;
        m_transform.localRotation = Quaternion.Euler(Vector3.zero);

        //5개씩 배치
        int rotateCount = 5;

        // Worked example for idx 7 with 38-unit spacing: x = 7 % 5 * 38 = 76 and y = -(7 / 5) * 38
        // = -38. That is the third slot of the second row.
        float xPos = idx % rotateCount * 38f;
        float yPos = -(idx / rotateCount) * 38f;

        m_transform.localPosition = new Vector3(xPos, yPos, 0f);

        // Table index 2201 reads the first entry of itemList as a character group index, so that
        // list needs at least one item. The plain sprite is cleared so that only the character
        // texture shows.
        if (buffData.tableData.tableIndex.Equals(2201)) {
            m_gachaBuff.SetActive(true);

            m_sprite.spriteName = string.Empty;

            Int32 itemIdx = m_buffData.itemList[0];

            NobTableData.CharTableData charData = Util.GetCharDataByGroupIndex(itemIdx, 5);

            UITexture texture = m_gachaBuff.transform.Find("Icon").GetComponent<UITexture>();
            texture.mainTexture = ResourcesLoader.Load("UITexture/Character/" + charData.basePath) as Texture2D;
        }
        else {
            m_gachaBuff.SetActive(false);

            m_sprite.spriteName = m_buffData.tableData.iconName;
        }
	}
	
	public void Hide() {
        SetActive(false);
	}

    private void SetActive(Boolean b) {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    private void OnClickSlot() {
        ShowTooltip();
    }

    private void ShowTooltip() {
        NGUITools.SetActive(m_tooltip.gameObject, true);

        if (m_buffData.tableData.tableIndex.Equals(2201)) {
            Int32 charIdx = m_buffData.itemList[0];
            NobTableData.CharTableData charData = Util.GetCharDataByGroupIndex(charIdx, 5);

            // Keeps only the text after the last space: "Ab Cd" gives index 2, then a substring
            // from 3 of length 2, which is "Cd". A name without a space is used whole.
            Int32 nameStartIdx = charData.name.LastIndexOf(" ");
            if (nameStartIdx < 0) {
                m_desc.text = string.Format(LanguageManager.GetText("UiText_799"), charData.name);
            }
            else {
                String shortName = charData.name.Substring(nameStartIdx + 1, charData.name.Length - (nameStartIdx + 1));
                m_desc.text = string.Format(LanguageManager.GetText("UiText_799"), shortName);
            }
        }
        else if (m_buffData.rate > 0f) {
            Single t = m_buffData.rate;

            // "N0" formats the rate as a whole number, so a rate of 12.3 appears as "(+12%)".
            m_desc.text = m_buffData.tableData.buffDesc + "(+" + t.ToString("N0") + "%)";
        }
        else {
            m_desc.text = m_buffData.tableData.buffDesc;
        }

        // endTime is subtracted from Time.realtimeSinceStartup, so it must be on that same clock.
        // A result of zero or less shows the expired text.
        Single remainSec = (m_buffData.endTime - Time.realtimeSinceStartup);

        if (remainSec <= 0) {
            m_time.text = LanguageManager.GetText("UiText_800");
        }
        else {
            // Worked example: 3725.4 seconds gives 1 hour. The remainder 125.4 splits into 2
            // minutes and 5 seconds, with fractions dropped.
            Int32 remainHour = (Int32)(remainSec / 3600f);
            Int32 remainMin = (Int32)(remainSec % 3600f / 60f);
            Int32 remainSecond = (Int32)(remainSec % 3600f % 60f);

            m_time.text = string.Format(LanguageManager.GetText("UiText_801"), remainHour, remainMin, remainSecond);
        }

        // Each click schedules another hide. The first one to fire runs OnHideTooltip, which
        // cancels the rest.
        Invoke("OnHideTooltip", 2.0f);
    }

    private void OnHideTooltip() {
        CancelInvoke("OnHideTooltip");
        NGUITools.SetActive(m_tooltip.gameObject, false);
    }
}
