/*
 * Shows one deck as four character slots inside the party window and passes clicks back to that
 * window. Init must run first: it stores the deck order and the window, asks the window to build
 * four slots wired to OnClickSlot, and caches the leader label with its default text. UpdateSlots
 * turns the deck order into a deck number, fills each slot from the player's deck, marks the
 * leader and shows that leader's skill text. Slot clicks and up/down moves go to the window with
 * this deck's number or order; the static instance refers to the last initialized component and is
 * cleared on destroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using NetWork;
using noblesse;

public class FierceBattleParty : MonoBehaviour
{
    public static FierceBattleParty instance;
    private Transform m_transform;
    private List<SlotData> m_slotList;
    private UILabel m_leaderText;

    private WindowFierceBattleParty m_mainWindow;
    private int m_deckOrder;
    private NobDefine.DECK_NUM m_deckNum;

    public void Init(int deckOrder, WindowFierceBattleParty window)
    {
        instance = this;
        m_transform = transform;
        m_mainWindow = window;
        m_deckOrder = deckOrder;

        m_mainWindow.CreateSlsot(out m_slotList, m_transform, 4, "OnClickSlot");

        m_leaderText = m_transform.Find("BG_Leader/Text").GetComponent<UILabel>();
        m_leaderText.text = LanguageManager.GetText("UiText_489");
    }

    void OnDestroy()
    {
        instance = null;
    }

    // 덱 슬롯 갱신
    public void UpdateSlots()
    {
        // The deck number is the deck order plus 9, so order 0 gives DECK_NUM value 9. m_deckNum
        // is set only here, so OnClickSlot, OnClickUp, OnClickDown and GetDeckNum use the value
        // from the most recent UpdateSlots call.
        m_deckNum = (NobDefine.DECK_NUM)(m_deckOrder + 9);

        DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(m_deckNum);
        CharData lead = null;

        for (int slotCount = 0; slotCount < m_slotList.Count; ++slotCount)
        {
            // Slot indexes start at 0 and deck positions start at 1, so slot 0 reads position 1.
            NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(slotCount + 1);

            //덱 정보에서 캐릭터 생성
            CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deck.CharacterList[deckPos]);
            if (data == null)
            {
                // 캐릭터가 없는 자리는 임시로 제외시킴..
                m_slotList[slotCount].SetCharData(null, false, false, false, false);
                continue;
            }
            else
            {
                m_slotList[slotCount].SetCharData(data, false, false, false, false);

                // A slot counts as leader only when its character has a positive dbIndex equal to
                // the deck's leader value; that character supplies the leader text.
                if (data.dbIndex > 0 && data.dbIndex.Equals(deck.DeckLeader))
                {
                    m_slotList[slotCount].GetCharLeaderImage().SetActive(true);
                    lead = data;
                }
            }
        }

        // The default text is shown when no leader was found or the leader has no Leader skill.
        if (lead == null || !lead.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
        {
            m_leaderText.text = LanguageManager.GetText("UiText_489");
        }
        else
        {
            m_leaderText.text = lead.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
        }
    }

    void OnClickSlot(GameObject gameObject)
    {
        for (int Count = 0; Count < m_slotList.Count; ++Count)
        {
            // The clicked object is matched against each slot to find its index, which then
            // becomes a 1-based position.
            if (gameObject.Equals(m_slotList[Count].gameObject))
            {
                NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(Count + 1);
                m_mainWindow.OnClickSlot(m_deckNum, deckPos, m_slotList[Count]);
            }
        }
    }

    void OnClickUp()
    {
        // Reordering is forwarded only while this deck is not empty.
        if (!Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(m_deckNum))
        {
            m_mainWindow.OnClickUp(m_deckOrder);
        }
    }

    void OnClickDown()
    {
        if (!Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(m_deckNum))
        {
            m_mainWindow.OnClickDown(m_deckOrder);
        }
    }

    public NobDefine.DECK_NUM GetDeckNum()
    {
        return m_deckNum;
    }

    // 데이터 변경됐으니 슬롯 갱신요청
    public void UpdateCheckSlots()
    {
        m_mainWindow.UpdateCheckSlots();
    }
}
