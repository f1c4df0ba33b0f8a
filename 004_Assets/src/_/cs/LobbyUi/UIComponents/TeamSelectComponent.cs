/*
 * Drives a deck selection panel with a row of deck toggles, previous and next arrows that cycle
 * through them, and a grid of character slots. The slots show the current deck's members and the
 * leader's effect text. Init builds everything once behind m_isInit, and SetMode and Draw call it
 * so they can be used first. Choosing a deck writes the deck number to player data and redraws.
 * The arrows act by clicking the target toggle, which routes through OnClickBtn, and player data's
 * current deck number is the shared state throughout.
 */
using System;
using System.Collections.Generic;
using static noblesse.Define;
using UnityEngine;

public class TeamSelectComponent : MonoBehaviour
{
	#region MemberVal
	bool m_isInit = false;
    bool isToggleSound = false;
	List<DeckNumData> btnArr;
	Transform slotGrid;
	SlotData[] slotArr;
	
	public DungeonMode curDungeonMode = DungeonMode.NONE_MODE;

	// 리더 효과 text
	UILabel 	m_lbLeaderEff = null;
    
    public bool m_inActivedMode = false;
    public NoblessButton m_btnPreArrow = null;
    public NoblessButton m_btnNextArrow = null;
	#endregion

	#region Init
	public void Init(){
		if(m_isInit){ return; }
		btnArr = new List<DeckNumData>();

		// Buttons are found as Button_Deck1 to Button_DeckN, and their labels use the localized
		// keys Deck.01, Deck.02 and so on.
		for(int i = 0; i < (int)NobDefine.Constant.USE_DECK_KIND; i++){
			DeckNumData deckBtn = transform.Find("Button_Deck"+(i+1)).GetComponent<DeckNumData>();
			deckBtn.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0"+(i+1));
			UIToggleOnChange(deckBtn.GetComponent<NoblessToggle>(), deckBtn.gameObject, "OnClickBtn");
			btnArr.Add(deckBtn);
		}

		slotGrid = transform.Find("slotGrid").transform;
		var org = ResourcesLoader.Load("UI/Common/Slot");
		// One slot is made per deck position and copies the position and scale of the grid child
		// named by its index ("0", "1", …).
		for (var i = 0; i < (int)NobDefine.Constant.MY_DECK_COUNT; i++) {
			var go = Instantiate(org) as GameObject;
			go.name = "Slot" + i;
			go.transform.parent = slotGrid.transform;
			go.transform.localPosition = slotGrid.transform.Find(i.ToString()).localPosition;
			go.transform.localScale = slotGrid.transform.Find(i.ToString()).localScale;
		}

		var lb = transform.Find ("groupLeaderEff/lbLeaderEffValue");
		if (null != lb) {
			m_lbLeaderEff = lb.GetComponent<UILabel> ();
		}

		// Collects SlotData from the grid, including inactive children, and resets each one to an
		// empty slot with red as its default colour.
		slotArr = slotGrid.GetComponentsInChildren<SlotData>(true);
		for (var i = 0; i < slotArr.Length; i++) {
			var slot = slotArr[i];
			slot.DefaultColor = Color.red;
			slot.Init(true, null, "empty", false);
			slot.gameObject.SetActive(true);
		}

        m_btnPreArrow = transform.Find("Sprite/PreArrow").GetComponent<NoblessButton>();
        m_btnPreArrow.setMethod(gameObject, "OnClickPreArrow");
        m_btnNextArrow = transform.Find("Sprite/NextArrow").GetComponent<NoblessButton>();
        m_btnNextArrow.setMethod(gameObject, "OnClickNextArrow");

        m_isInit = true;
    }
	
	/// <summary>
	/// Adds a toggle change handler that calls functionName on this component, passing obj as its
	/// single argument. This is how OnClickBtn receives the button's GameObject.
	/// </summary>
	void UIToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName){
		EventDelegate.Parameter param = new EventDelegate.Parameter();
		param.obj = obj;
		EventDelegate del = new EventDelegate(this, functionName);
		del.parameters[0] = param;
		EventDelegate.Add(toggle.onChange, del);
	}
	#endregion

	#region SetValue
	public void SetMode(DungeonMode type){
		Init();

		curDungeonMode = type;
		// Promotion mode always switches to the main deck before the buttons are synced.
		if(type == DungeonMode.PROMOTION_MODE){
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
		}

        NobDefine.DECK_NUM num = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        foreach (DeckNumData data in btnArr)
        {
            // Clicks only the first toggle whose deck number matches the current deck.
            if (data.m_deckNum.Equals(num))
            {
                if (data.gameObject.GetComponent<NoblessToggle>() != null)
                    data.gameObject.GetComponent<NoblessToggle>().NobOnClick(false);
                break;
            }
        }
		// Reset after the programmatic click, so the next OnClickBtn call plays no tap sound and
		// later calls do.
		isToggleSound = false;
		Draw();
	}

	void Draw(){
		Init();

        NobDefine.DECK_NUM num = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		foreach(DeckNumData data in btnArr){
			data.GetComponent<NoblessToggle>().Set(num.Equals(data.m_deckNum));
			data.GetComponent<UIToggleChangeLabelColor>().invalidate ();
		}

		DeckInfo info = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		if(info != null){
			// This default text stays unless the deck leader is present and has a Leader skill.
			var strLeaderDesc = LanguageManager.GetText ("UiText_340");
			foreach(KeyValuePair<NobDefine.DECK_POS, int> pair in info.CharacterList){
				// Deck positions are 1-based: key k fills slotArr[k-1], so key 3 goes to
				// slotArr[2]. Keys above MY_DECK_COUNT are skipped.
				if((int)pair.Key <= NobDefine.Constant.MY_DECK_COUNT){
					var charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
					if(charData == null){
                        // An index with no matching character clears that slot.
                        slotArr[(int)pair.Key - 1].SetCharData(null, false, false, false, false);
					} else{
                        slotArr[(int)pair.Key - 1].SetCharData(charData, true, false, false, false);

						// 리더 값 세팅
						if (charData.dbIndex.Equals (info.DeckLeader) && null != m_lbLeaderEff &&
							charData.skillDic.ContainsKey (NobDefine.SKILL_TYPE.Leader)) {
							strLeaderDesc = charData.skillDic [NobDefine.SKILL_TYPE.Leader].GetSkillDesc ();
						}
					}
				}
			}
			if (null != m_lbLeaderEff) {
				m_lbLeaderEff.text = strLeaderDesc;
			}
		}
	}
	#endregion

	#region PrivateFunc
	void OnClickBtn(GameObject obj){
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0.0f, 1.0f);
        }
        isToggleSound = true;
		// Turns on only the toggle whose object is the sender and turns the rest off, then
		// refreshes each label colour.
		for(int i = 0; i < btnArr.Count; i++){
			btnArr[i].GetComponent<NoblessToggle>().Set(btnArr[i].gameObject == obj);
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate ();
		}

		DeckNumData deckData = obj.GetComponent<DeckNumData>();
		// A sender without DeckNumData leaves the deck unchanged but still triggers a redraw.
		if(null != deckData){
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(deckData.m_deckNum, true);
		}
		Draw();
	}

    void OnClickPreArrow()
    {
        // Deck numbers are treated as 1-based, so deck num maps to btnArr[num-1].
        int num = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        // Wraps from the first deck to the last. For example, with 3 decks, 1 goes to 3 and 2 goes
        // to 1.
        if (num == 1)
        {
            num = (int)NobDefine.Constant.USE_DECK_KIND;
        }
        else
        {
            num--;
        }
        for (int i = 0; i < btnArr.Count; i++)
        {
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate ();
            if (i == (num - 1))
            {
                // Clicking the toggle runs OnClickBtn, which updates player data and redraws.
                btnArr[i].GetComponent<NoblessToggle>().NobOnClick(false);
            }
        }
    }
    void OnClickNextArrow()
    {
        int num = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        // Wraps from the last deck back to 1. For example, with 3 decks, 3 goes to 1 and 1 goes to
        // 2.
        if (num == (int)NobDefine.Constant.USE_DECK_KIND)
        {
            num = 1;
        }
        else
        {
            num++;
        }
        for (int i = 0; i < btnArr.Count; i++)
        {
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate ();
            if (i == (num-1))
            {
                btnArr[i].GetComponent<NoblessToggle>().NobOnClick(false);
            }
        }
    }
	#endregion
}
