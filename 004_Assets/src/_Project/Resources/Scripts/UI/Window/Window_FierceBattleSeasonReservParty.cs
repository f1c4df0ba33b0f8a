/*
 * Shows the four reserve character slots of the party window. Init stores the window and asks it
 * to build four slots wired to OnClickSlot. UpdateSlots reads each position's character index from
 * the window's m_ReserveChars, then fills the slot or clears it when no character is found. Clicks
 * are forwarded with the RESERVE_DECK type and the clicked slot's 1-based position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using NetWork;
using noblesse;

public class FierceReserveDeck : MonoBehaviour
{
    public static FierceReserveDeck instance;
    private Transform m_transform;
    private List<SlotData> m_slotList;

    private WindowFierceBattleParty m_mainWindow;

    public void Init(WindowFierceBattleParty window)
    {
        instance = this;
        m_transform = transform;
        m_mainWindow = window;

        m_mainWindow.CreateSlsot(out m_slotList, m_transform, 4, "OnClickSlot");
    }

    void OnDestroy()
    {
        instance = null;
    }

    // 덱 슬롯 갱신
    public void UpdateSlots()
    {
        for (int slotCount = 0; slotCount < m_slotList.Count; ++slotCount)
        {
            // Slot 0 reads reserve position 1, slot 1 reads position 2, and so on.
            NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(slotCount + 1);

            //덱 정보에서 캐릭터 생성
            CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_mainWindow.m_ReserveChars[deckPos]);
            if (data == null)
            {
                // 캐릭터가 없는 자리는 임시로 제외시킴..
                m_slotList[slotCount].SetCharData(null, false, false, false, false);
                continue;
            }
            else
            {
                m_slotList[slotCount].SetCharData(data, false, false, false, false);
            }
        }
    }

    void OnClickSlot(GameObject gameObject)
    {
        for (int Count = 0; Count < m_slotList.Count; ++Count)
        {
            if (gameObject.Equals(m_slotList[Count].gameObject))
            {
                // The matching slot index becomes a 1-based position, the same mapping UpdateSlots
                // uses.
                NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(Count + 1);
                m_mainWindow.OnClickSlot_Renewal(NobDefine.FIERCE_DEFFENCE_DECK_TYPE.RESERVE_DECK, deckPos, m_slotList[Count]);
            }
        }
    }

    // 데이터 변경됐으니 슬롯 갱신요청
    public void UpdateCheckSlots()
    {
        m_mainWindow.UpdateCheckSlots();
    }
}
