/*
 * Shows the ban-deck slots of the fierce battle party window. Init publishes a static instance,
 * keeps the window and has it build slots that call OnClickSlot. UpdateSlots fills each slot from
 * the window's m_BanChars by deck position. Clicks are passed back to the window tagged as the
 * BAN_DECK type.
 */
using UnityEngine;
using System.Collections.Generic;

public class FierceBanDeck : MonoBehaviour {
    /// <summary>
    /// Set by Init and cleared in OnDestroy, so it is null before Init and after destruction.
    /// </summary>
    public static FierceBanDeck instance = null;

    private Transform m_transform;
    private List<SlotData> m_slotList;
    private WindowFierceBattleParty m_mainWindow;

    public void Init( WindowFierceBattleParty window )
    {
        instance = this;
        m_transform = transform;
        m_mainWindow = window;
        m_mainWindow.CreateSlsot( out m_slotList, m_transform, 2, "OnClickSlot");
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void UpdateSlots()
    {
        for(int i =0; i < m_slotList.Count; ++i)
        {
            // Slot index i maps to DECK_POS value i + 1, so slot 0 reads position 1.
            var position = ( NobDefine.DECK_POS )( i + 1 );
            var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData( m_mainWindow.m_BanChars[position] );
            // A position whose entry has no group data leaves an empty slot.
            if( charData == null ) {
                m_slotList[ i ].SetCharData( null, false, false, false, false );
                continue;
            }

            var data = new CharData( charData.tableIndex );

            if(data != null)
            {
                m_slotList[i].SetCharData( data, false, false, false, false );
                // The level label is hidden because the CharData is built only from the table
                // index.
                m_slotList[i].GetCharLevelLabel().gameObject.SetActive(false);
            }
            else
            {
                m_slotList[i].SetCharData(null, false, false, false, false);
            }
        }
    }

    void OnClickSlot( GameObject gameObject )
    {
        // The clicked object is matched against every slot, and the matching slot's position goes
        // to the window.
        for(int i =0 ; i < m_slotList.Count; ++i)
        {
            if(gameObject.Equals(m_slotList[i].gameObject))
            {
                NobDefine.DECK_POS position = (NobDefine.DECK_POS)(i + 1);
                m_mainWindow.OnClickSlot_Renewal( NobDefine.FIERCE_DEFFENCE_DECK_TYPE.BAN_DECK, position, m_slotList[i]);
            }
        }        
    }
}
