/*
 * Character slot for PvP views. It clones a slot prefab under itself and binds character data to
 * it. While HP display is on, it updates an HP fill and a death marker each frame from the bound
 * CharacterBase. Init binds a CharacterBase before calling SlotInit, while calling SlotInit
 * directly or UpdateSlot with plain CharData leaves no character bound.
 */
using UnityEngine;

public class UIPvpSlot : MonoBehaviour {

    Transform m_tranasform;

    CharacterBase m_charBase;

    SlotData m_slot;

    UISprite m_dieSprite;

    UISprite m_hpGauge;

    UISprite m_selectSprite;

    bool m_ShowHP;

    public void SlotInit(CharData curCharData, GameObject slotObj, float scaleRate = 0.7f, bool showHP = true) {
        m_ShowHP = showHP;

        m_tranasform = transform;
        m_tranasform.localScale = new Vector3(scaleRate, scaleRate, 1.0f);

        // The prefab copy sits at this slot's origin at unit scale, and its NoblessButton is
        // pointed at this object and the method name OnClickSlot.
        GameObject go = GameObject.Instantiate(slotObj) as GameObject;
        go.transform.parent = m_tranasform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        m_slot = go.GetComponent<SlotData>();
        m_slot.Init(true);
        m_slot.SetCharData(curCharData);
        m_slot.GetComponent<NoblessButton>().target = m_tranasform.gameObject;
        m_slot.GetComponent<NoblessButton>().functionName = "OnClickSlot";

        m_dieSprite = m_tranasform.Find("Die").GetComponent<UISprite>();
        m_dieSprite.gameObject.SetActive(false);
        m_hpGauge = m_tranasform.Find("Hp/Gauge").GetComponent<UISprite>();
        m_hpGauge.fillAmount = 1.0f;
        // When showHP is false the whole Hp child is hidden, and Update then leaves the gauge and
        // die marker alone.
        m_tranasform.Find("Hp").gameObject.SetActive(showHP);

        m_selectSprite = m_tranasform.Find("Select").GetComponent<UISprite>();
        m_selectSprite.gameObject.SetActive(false);
    }

    public void Init(CharacterBase curChar, GameObject slotObj, float scaleRate = 0.7f, bool showHP = true) {
        m_charBase = curChar;

        SlotInit(curChar.CharData, slotObj, scaleRate, showHP);
    }


    public void Update() {
        if (m_ShowHP) {
            // With no character bound, the slot is drawn as dead: die marker on and gauge empty.
            if (null == m_charBase || m_charBase.IsDead(true)) {
                m_dieSprite.gameObject.SetActive(true);
                m_hpGauge.fillAmount = 0;
            }
            else {
                m_dieSprite.gameObject.SetActive(false);
                m_hpGauge.fillAmount = (float)m_charBase.Stat.HpRate;
            }
        }
    }

    public void UpdateSlot(CharacterBase cb) {
        m_charBase = cb;

        m_slot.SetCharData(m_charBase.CharData);
    }

    public void UpdateSlot(CharData curCharData) {
        m_charBase = null;

        m_slot.SetCharData(curCharData);
    }

    /// <summary>
    /// While HP is shown, the next Update overwrites the gauge and die marker again from the bound
    /// character.
    /// </summary>
    public void ResetSlot() {
        m_dieSprite.gameObject.SetActive(false);
        m_hpGauge.fillAmount = 1.0f;
        m_slot.Reset();
    }

    public void SetSelect(CharacterBase cb) {
        // Highlights only when cb equals the bound character; null or any other character clears
        // the highlight.
        if (null != cb && cb.Equals(m_charBase)) {
            m_selectSprite.gameObject.SetActive(true);
        }
        else {
            m_selectSprite.gameObject.SetActive(false);
        }
    }

    public void OnClickSlot() {
    }
}
