/*
 * Runs the skill enchant panel for one character. Init builds five skill slots from the Slot
 * prefab at placeholder positions, plus a character slot, labels, the OK button and a hidden
 * effect instance; it must run before SetData. SetData fills the slots and selects the first one
 * that holds a skill. Draw shows the current level, the next level and the cost, and stores them
 * in curData, which the OK handler and the request both read. OK checks the skill, the level cap
 * and gold, then opens a confirm popup whose callback sends the request. The response handler
 * charges currency, raises the stored level, plays the effect and redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using noblesse;

public class SkillStrengthenWidget : MonoBehaviour
{
    /// <summary>
    /// Holds the selected character, the selected skill and the gold and scroll cost worked out by
    /// Draw. GetSkillUpgradeData returns this same instance.
    /// </summary>
    public class SkillUpgradeData
    {
        public CharData curChar;
        public SkillData curSkill;
        public int gold;
        public int scroll;
    }

    /// <summary>
    /// Maps each of the five skill types to its slot. Types not in the map have no slot.
    /// </summary>
    private Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic;
    private SlotData m_charSlot;
    private UILabel m_lbCharName;
    private UILabel m_lbBeforeName;
    private UILabel m_lbBeforeDesc;
    private UILabel m_lbAfterName;
    private UILabel m_lbAfterDesc;
    private UILabel m_lbCntScroll;
    private UILabel m_lbCntGold;
    private NoblessButton m_btnOk;
    private GameObject m_selectImage;

    private SlotData m_selectedSlot = null;

    private SkillUpgradeData curData = new SkillUpgradeData();

    private GameObject m_SkillEnchant_Effect;
    private UISprite m_sp;
    /// <summary>
    /// Frame number, from 1 to 7, for the Strengthen_ sprite animation.
    /// </summary>
    private int rotationCount = 1;


    public void Init() {
        slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
        // Each slot is created as a sibling of its placeholder, at the placeholder's local
        // position and scale.
        slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(transform.Find("SlotGroup/pos (2)").transform));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(transform.Find("SlotGroup/pos (3)").transform));
        slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(transform.Find("SlotGroup/pos (4)").transform));
        slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(transform.Find("SlotGroup/pos (6)").transform));
        slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(transform.Find("SlotGroup/pos (7)").transform));

        m_charSlot = createSlot(transform.Find("WidgetSkillDesc/charSlot"));
        // Re-initialises the character slot with no target object, replacing the OnClickSlot
        // hookup that createSlot gave it.
        m_charSlot.Init(true, null, "empty");
        m_lbCharName = transform.Find("WidgetSkillDesc/name").GetComponent<UILabel>();
        m_lbBeforeName = transform.Find("InfoBefore/LabelName").GetComponent<UILabel>();
        m_lbBeforeDesc = transform.Find("InfoBefore/LabelDesc").GetComponent<UILabel>();
        m_lbAfterName = transform.Find("InfoAfter/LabelName").GetComponent<UILabel>();
        m_lbAfterDesc = transform.Find("InfoAfter/LabelDesc").GetComponent<UILabel>();
        m_lbCntScroll = transform.Find("Cost_Scroll/LabelScroll").GetComponent<UILabel>();
        m_lbCntGold = transform.Find("Cost_Gold/LabelGold").GetComponent<UILabel>();
        m_btnOk = transform.Find("BtnOK").GetComponent<NoblessButton>();
        // Binds the button by method name to OnClickBtn on this game object.
        m_btnOk.setMethod(gameObject, "OnClickBtn");
        m_selectImage = transform.Find("SelectImage").gameObject;

        // The prefab is loaded and then instantiated under this widget. The copy stays hidden
        // until a successful enchant shows it.
        m_SkillEnchant_Effect = ResourcesLoader.Load("UI/Animation/SkillEnchant_Effect") as GameObject;
        m_SkillEnchant_Effect = UnityEngine.Object.Instantiate<GameObject>(m_SkillEnchant_Effect);
        m_SkillEnchant_Effect.transform.parent = transform;
        m_SkillEnchant_Effect.transform.localPosition = Vector3.zero;
        m_SkillEnchant_Effect.transform.localScale = Vector3.one;
        m_SkillEnchant_Effect.gameObject.SetActive(false);

        m_selectImage.SetActive(false);
    }

    /// <summary>
    /// Instantiates the common slot prefab beside the placeholder and initialises it with this game
    /// object and the name "OnClickSlot". That is how slot clicks reach the private overload that
    /// takes a GameObject.
    /// </summary>
    SlotData createSlot(Transform tr) {
        UnityEngine.Object slot = ResourcesLoader.Load("UI/Common/Slot");
        GameObject go = (GameObject)GameObject.Instantiate(slot);
        go.transform.parent = tr.parent;
        go.transform.localPosition = tr.localPosition;
        go.transform.localScale = tr.localScale;
        SlotData component = go.GetComponent<SlotData>();
        component.Init(true, gameObject, "OnClickSlot");
        return component;
    }

    /// <summary>
    /// A null object clears the selection. Draw runs either way, and with nothing selected it shows
    /// the "no skill" toast.
    /// </summary>
    private void OnClickSlot(GameObject go) {
        if (go != null)  {
            m_selectedSlot = go.GetComponent<SlotData>();
        }
        else {
            m_selectedSlot = null;
        }
        Draw(); 
    }

    /// <summary>
    /// Lets outside code select a slot by skill type. A type without a slot leaves the selection
    /// null.
    /// </summary>
    public void OnClickSlot(NobDefine.SKILL_TYPE type) { 
        m_selectedSlot = GetSlot(type);
        Draw();
    }

    /// <summary>
    /// Switches the top menu to show the skill scroll currency. If the character has no skills,
    /// DrawSkillSlot returns null and nothing is selected.
    /// </summary>
    public void SetData(CharData data) {

        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Item_Skill);

        curData.curChar = data;
        OnClickSlot(DrawSkillSlot());
    }

    /// <summary>
    /// Returns null for any skill type outside the five mapped slots.
    /// </summary>
    public SlotData GetSlot(NobDefine.SKILL_TYPE type) { 
      	if (slotDic.ContainsKey(type)) {
            return slotDic[type];
        }
        return null;
    }

    /// <summary>
    /// Every slot gets the character's skill of that type, or null if the character lacks it. The
    /// return value is the game object of the first filled slot in the dictionary's enumeration, or
    /// null if none is filled.
    /// </summary>
    private GameObject DrawSkillSlot() {
        m_charSlot.SetCharData(curData.curChar);
        m_lbCharName.text = curData.curChar.tableData.name;

        GameObject rs = null;
        foreach (var slot in slotDic) {

            SkillData s = null;
            if (curData.curChar.skillDic.ContainsKey(slot.Key)) {
                s = curData.curChar.skillDic[slot.Key];  
            }
            slotDic[slot.Key].SetSkillData(s);

            if (rs==null && s!=null) {
                rs = slot.Value.gameObject;
            }
        }
        return rs;
    }

    /// <summary>
    /// Clears the labels to empty text and zero costs first, so a selection without a skill leaves
    /// a blank panel.
    /// </summary>
    public void Draw() {
        NGUITools.SetActive(m_selectImage.gameObject, false);

        m_lbCntScroll.text = "0";
        m_lbCntGold.text = "0";
        m_lbBeforeName.text = string.Empty;
        m_lbBeforeDesc.text = string.Empty;
        m_lbAfterName.text = string.Empty;
        m_lbAfterDesc.text = string.Empty;

        if (m_selectedSlot != null && m_selectedSlot.GetSkillData() != null) {

            SkillData s = m_selectedSlot.GetSkillData();
            curData.curSkill = s;

            // The highlight is reparented onto the selected slot and enlarged 1.5 times. The tween
            // is rewound and then played forward and in reverse.
            m_selectImage.transform.parent = m_selectedSlot.transform;
            m_selectImage.transform.localPosition = Vector3.zero;
            m_selectImage.transform.localScale = Vector3.one * 1.5f;
            NGUITools.SetActive(m_selectImage, true);
            m_selectImage.GetComponent<TweenScale>().ResetToBeginning();
            m_selectImage.GetComponent<TweenScale>().PlayForward();
            m_selectImage.GetComponent<TweenScale>().PlayReverse();

            m_lbBeforeDesc.text = s.GetSkillDesc();
            m_lbBeforeName.text = "Lv " + s.enchant.ToString();


            // Costs are zeroed so a skill at the cap carries no cost.
            curData.gold = 0;
            curData.scroll = 0;
            // Level 5 is the cap. The preview works on a new SkillData built from the table index
            // and level, so the selected skill is left unchanged. The cost row is looked up by the
            // current level; for example, level 2 reads row 2 and the after-label shows "Lv 3".
            if (s.enchant < 5) {
                SkillData s2 = new SkillData(s.tableIndex, s.enchant);

                NobTableData.SkillEnchantData data = Singleton<WorldData>.Instance.m_tableLoader.SkillEnchantDic[s2.enchant];

                curData.gold = (int)data.Sk_GoldAmount;
                curData.scroll = (int)data.Sk_ScrollAmount;

                s2.enchant++;

                m_lbAfterDesc.text = s2.GetSkillDesc();
                m_lbAfterName.text = "Lv " + s2.enchant.ToString();

                m_lbCntScroll.text = Util.NumToCommaStr(curData.scroll);
                m_lbCntGold.text = Util.NumToCommaStr(curData.gold);
            } else {
                // At the cap the after-side repeats the current level and shows text 00098 in
                // place of a description.
                m_lbAfterName.text = "Lv " + s.enchant.ToString();
                m_lbAfterDesc.text = LanguageManager.GetText("00098");
            }
        } else {
            // Clearing curSkill makes OnClickBtn refuse until a slot with a skill is chosen.
            curData.curSkill = null;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_314"));
            NGUITools.SetActive(m_selectImage, false);
        }

        // Turns the OK button's collider back on, after OnSendSkillUprade turned it off.
        m_btnOk.GetComponent<BoxCollider>().enabled = true;
    }

    public SkillUpgradeData GetSkillUpgradeData() {
        return curData;
    }

    /// <summary>
    /// Checks in order: no skill selected, skill already at level 5, then gold below the cost
    /// worked out by Draw. Only after all three pass does the confirm popup open. A scroll shortage
    /// is only reported by the server response.
    /// </summary>
    void OnClickBtn() {

        if (curData.curSkill == null) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_315"));
            return;
        }

        if (curData.curSkill.enchant >= 5) {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)curData.gold) {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        // On confirm, the popup calls OnSendSkillUprade on this game object.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Enchant, false, gameObject, "OnSendSkillUprade", string.Empty, string.Empty, null, "Close");
    }

    /// <summary>
    /// Closes the popup and disables the OK collider, so no second request can go out before the
    /// response re-enables it.
    /// </summary>
    public void OnSendSkillUprade() {

        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        m_btnOk.GetComponent<BoxCollider>().enabled = false;

        var req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.HERO_SKILL_ENCHANT;
        req.hero_skill_enchant = new noblesse.Packet.HeroSkillEnchant.Req();
        req.hero_skill_enchant.event_info = new noblesse.Common.EventQuestAction();
        List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_SKILL_ENCHANT);
        // event_update is set only when there are event quest actions to attach.
        if (list.Count == 0) { req.hero_skill_enchant.event_info.event_update = false; } else {
            req.hero_skill_enchant.event_info.event_update = true;
            req.hero_skill_enchant.event_info.update_list.AddRange(list);
        }
        
        req.hero_skill_enchant.hero_uid = curData.curChar.dbIndex;
        req.hero_skill_enchant.skill_id = curData.curSkill.tableIndex;

        // The same handler is passed for both response callbacks, so OnReciveSkillUprade checks
        // the result code itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveSkillUprade, OnReciveSkillUprade, true);
    }

    /// <summary>
    /// Shows frames Strengthen_1 to Strengthen_7 for 0.1 s each by starting a nested copy of
    /// itself, about 0.7 s in all. After frame 7 it hides the sprite and the effect and resets the
    /// counter to 1.
    /// </summary>
    private IEnumerator TextureRotation() {
        NGUITools.SetActive(m_sp.gameObject, true);
        m_sp.spriteName = "Strengthen_" + rotationCount;

        yield return new WaitForSeconds(0.1f);
        if (rotationCount < 7) {
            rotationCount++;
        } else {
            rotationCount = 1;
            NGUITools.SetActive(m_sp.gameObject, false);
            m_SkillEnchant_Effect.gameObject.SetActive(false);
            StopCoroutine(TextureRotation());
            yield break;
        }
        yield return StartCoroutine(TextureRotation());
    }

    /// <summary>
    /// On success the frame sprite is looked up and hidden, and the effect is moved to the selected
    /// slot's local position before the animation starts.
    /// </summary>
    void OnReciveSkillUprade(noblesse.Ack res) {
        if (res.result == noblesse.Result.tag.SUCCESS) {

            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

            rotationCount = 1;

            m_sp = m_SkillEnchant_Effect.transform.Find("tween/Texture").GetComponent<UISprite>();
            m_SkillEnchant_Effect.gameObject.SetActive(false);
            NGUITools.SetActive(m_sp.gameObject, false);

            //강화 이펙트 출력
            m_SkillEnchant_Effect.transform.localPosition = m_selectedSlot.transform.localPosition;
            m_SkillEnchant_Effect.gameObject.SetActive(true);
            Singleton<SoundManager>.Instance.PlayUISound("ui_skillenchant", 0, 1);
            StartCoroutine(TextureRotation());

            // Gold and scrolls are reduced by the amounts the server reports, not by the costs
            // kept in curData.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, res.hero_skill_enchant.use_gold);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Item_Skill, res.hero_skill_enchant.use_skill_scroll);

            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_316"), curData.curSkill.tableData.name));

            // Stores the level one above the selected skill's level. The panel and the slots are
            // then redrawn, and the button is re-enabled.
            Singleton<WorldData>.Instance.m_playerData.SetCharSkillEnchant(curData.curChar.dbIndex, curData.curSkill.tableData.type, curData.curSkill.enchant + 1);
            Draw();
            DrawSkillSlot();
            m_btnOk.GetComponent<BoxCollider>().enabled = true;
        } else {

            // Known failure codes show a popup or toast and re-enable the button. Any other code
            // goes to the network error handler and returns before that step.
            switch (res.result) {
                case noblesse.Result.tag.MONEY_LACK:
                    LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
                    break;
                case noblesse.Result.tag.SKILL_SCROLL_LACK:
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317"))));
                    break;
                case noblesse.Result.tag.MAX_ENCHANT:
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_318"));
                    break;
                default:
                    Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                    return;
            }

            m_btnOk.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
