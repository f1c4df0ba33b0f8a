/*
 * Manages the player's decks. Each DECK_NUM maps to a DeckInfo whose CharacterList holds a
 * character dataIndex per DECK_POS, with 0 meaning an empty slot, plus a DeckLeader value. Init
 * builds every deck with all slots empty and then restores the current deck number from player
 * prefs. SetDeckData and SetDeckEmpty keep the leader and SendDeckPos in step with placements: the
 * first character put into an empty deck becomes leader, and removing the leader promotes another
 * filled slot. Many lookups index CharacterList directly and throw for positions not in it.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using NobTableData;
using NobDefine;

public class DeckData
{
	/// <summary>
	/// Source of CharData lookups for leader and group checks; set by Init.
	/// </summary>
	PlayerData m_playerData;

	DECK_NUM m_curDeckNum = DECK_NUM.DECK_MAIN;
	DECK_POS m_sendDeckPos;

    public Dictionary<DECK_NUM, DeckInfo> m_deckList;

    public DECK_NUM CurDeckNum
    {
        get { return m_curDeckNum; }
        // Clamped to 1..MAX_DECK_KIND, so out-of-range or stale saved values land on the nearest
        // valid deck.
        set { m_curDeckNum = (DECK_NUM)Mathf.Clamp( (int)value, 1, Constant.MAX_DECK_KIND); }
    }

    public DECK_POS SendDeckPos
    {
        get { return m_sendDeckPos; }
        // Clamped to the range 0..MAX_DECK_COUNT.
        set { m_sendDeckPos = (DECK_POS)Mathf.Clamp( (int)value, 0, Constant.MAX_DECK_COUNT); }
    }

	public bool IsPartyRegister {
		get { return m_isPartyRegister; }
		set { m_isPartyRegister = value; }
	}
	bool m_isPartyRegister;


	public void Init(PlayerData playerData)
	{
		m_playerData = playerData;

        m_deckList = new Dictionary<DECK_NUM, DeckInfo>();

        // Deck numbers start at 1, and every deck gets positions 1..MAX_DECK_COUNT, each set to 0.
        for(int count = 1; count <= Constant.MAX_DECK_KIND; count++)
        {	
            DeckInfo deckInfo = new DeckInfo();

            deckInfo.CharacterList = new Dictionary<DECK_POS, int>();

            for(int count2 = 1; count2 <= Constant.MAX_DECK_COUNT; count2++)
            {
                deckInfo.CharacterList.Add( (DECK_POS)count2, 0);
            }            
            m_deckList.Add((DECK_NUM)count, deckInfo);
        }

        // Must come after the decks exist. It defaults to deck 1 when nothing is saved.
        SetSavedDeckForced();
    }	
	
    public void SetSavedDeckForced()
    {
        DECK_NUM savedDec = (DECK_NUM)BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefNameCurDeck, 1);
        CurDeckNum = savedDec;
    }

    public DeckInfo GetCurDeck()
    {
        return GetDeck(m_curDeckNum);
    }

    public DeckInfo GetDeck(DECK_NUM num)
    {
        if(m_deckList.ContainsKey(num))
        {
            return m_deckList[num];    
        }
        else
        {
            return null;
        }
    }

    public int GetMainLeader()
    {
        if(m_deckList.ContainsKey(DECK_NUM.DECK_MAIN))
        {
            return m_deckList[DECK_NUM.DECK_MAIN].DeckLeader;
        }
        else
        {
            return 0;
        }
    }

    public int GetLeader(DECK_NUM deckNum)
    {
        if(m_deckList.ContainsKey(deckNum))
        {
            return m_deckList[deckNum].DeckLeader;
        }
        else
        {
            return 0;
        }
    }           

    public int GetDeckCharacter(DECK_NUM deckNum, DECK_POS posNum)
    {
        if(m_deckList.ContainsKey(deckNum))
        {
            // Throws if posNum is not a key of that deck's CharacterList.
            return m_deckList[deckNum].CharacterList[posNum];
        }
        else
        {
            return 0;
        }
    }

    public void SetCurDeckEmpty(DECK_POS posNum, bool isChange)
    {
        SetDeckEmpty(m_curDeckNum, posNum, isChange);
    }    
    	
    public void SetDeckEmpty(DECK_NUM deckNum, DECK_POS posNum, bool isChange)
    {
		DeckInfo deckData = m_deckList[deckNum];
        // Checked before the slot is cleared, because clearing loses the value to compare against.
        bool isLeader = deckData.CharacterList[posNum].Equals(deckData.DeckLeader) ? true : false;       

        deckData.CharacterList[posNum] = 0;            

        // When isChange is true, DeckLeader keeps the removed character's value.
        if( isLeader && !isChange )
        {
			// Promotes the first filled slot in enumeration order. If no slot is filled,
			// DeckLeader keeps the removed value and only SendDeckPos is reset below.
			foreach(KeyValuePair<DECK_POS, int> item in deckData.CharacterList)
            {
                if(item.Value > 0)
                {
					deckData.DeckLeader = item.Value;
                    // SendDeckPos follows the new leader only for deck numbers up to 6 and for
                    // GARMUN_DECK_2.
                    if ((int)deckNum <= 6 || deckNum == DECK_NUM.GARMUN_DECK_2) {
                        SendDeckPos = item.Key;
                    }
                    break;
                }
            }
        }		

        if (GetDeckEmpty(deckNum)) {
            SendDeckPos = DECK_POS.NONE;
        }
    }

    public void ClearDeck(DECK_NUM deckNum)
    {      
        m_deckList[deckNum].CharacterList.Clear();

        // Refills positions 1 through 8 with 0; DeckLeader is left as it was.
        for(int count = 1; count <= 8; count++)
        {
            m_deckList[deckNum].CharacterList.Add((DECK_POS)count, 0);
        }        
    }

    public void SetDeckAllEmpty(int dataIndex)
    {
        foreach(KeyValuePair<DECK_NUM, DeckInfo> deckInfo in m_deckList)
        {
			foreach(KeyValuePair<DECK_POS, int> item in deckInfo.Value.CharacterList)
            {
                if(item.Value.Equals(dataIndex))
                {
                    SetDeckEmpty(deckInfo.Key, item.Key, false);
                    // At most one slot per deck is cleared. Enumeration stops right after
                    // SetDeckEmpty has written to this CharacterList.
                    break;
                }
            }
        }         
    }    

    public void SetCurDeckData(DECK_POS posNum, int dataIndex, bool leader = false)
    {        
        SetDeckData( m_curDeckNum, posNum, dataIndex, leader );
    }

    public void SetDeckData(DECK_NUM deckNum, DECK_POS posNum, int dataIndex, bool leader = false, bool checkLeader = true)
    {
        //  덱에 아무 캐릭터도 없으면 리더 위치 정보를 처리한다. 
        if( GetDeckEmpty( deckNum ) && checkLeader)
        {
            // Example: placing character 42 at position 3 in an empty deck sets SendDeckPos to 3.
            // SetDeckLeader first copies the still-empty slot's 0 into DeckLeader, and the leader
            // flag then makes the block below overwrite it with the character's dbIndex.
            SendDeckPos = posNum;
            leader = true;
            SetDeckLeader(deckNum, SendDeckPos);
        }

        DeckInfo deckInfo = GetDeck(deckNum); 
        // The slot is written even when no CharData exists for dataIndex (for example 0). In that
        // case the leader is left unchanged.
        deckInfo.CharacterList[posNum] = dataIndex; 

        CharData data = m_playerData.GetCharByDataIndex(dataIndex); 
        if(data != null)
        {
            if(leader == true) 
            {
                // DeckLeader takes the dbIndex of the CharData found.
                deckInfo.DeckLeader = data.dbIndex; 
            }

            return ;
        }
    }

    public bool GetCurDeckEmpty()
    {
        DeckInfo curDeckInfo = GetCurDeck();
		foreach(KeyValuePair<DECK_POS, int> item in curDeckInfo.CharacterList)
        {
            if(item.Value != 0)
            {
                return false;
            }            
        }

        return true;
    }

    public bool GetDeckEmpty(DECK_NUM deckNum)
    {
        DeckInfo deckInfo = GetDeck(deckNum);
        foreach(KeyValuePair<DECK_POS, int> item in deckInfo.CharacterList)
        {
            if(item.Value != 0)
            {
                return false;
            }            
        }

        return true;
    }

    public void SetCurDeckLeader(DECK_POS posNum)
    {
        SetDeckLeader(m_curDeckNum, posNum);
    }

    public void ResetLeaderInfo() {

        SendDeckPos = DECK_POS.NONE;
    }

    public void SetDeckLeader(DECK_NUM deckNum, DECK_POS posNum)
    {
        DeckInfo deckInfo = GetDeck(deckNum);
        deckInfo.DeckLeader = deckInfo.CharacterList[posNum];
    }

    public void SwitchDeckPos(DECK_NUM deckNum, int oldPos, int newPos)
    {
        // GetDeckCharacter returns 0 for a missing deck, and the swap below then writes nothing.
        int oldCharIndex = GetDeckCharacter(deckNum, (DECK_POS)oldPos);        
        int newCharIndex = GetDeckCharacter(deckNum, (DECK_POS)newPos);

        if(m_deckList.ContainsKey(deckNum))
        {
            m_deckList[deckNum].CharacterList[(DECK_POS)newPos] = oldCharIndex;
            m_deckList[deckNum].CharacterList[(DECK_POS)oldPos] = newCharIndex;
        }
    }

    public bool IsInDeck(int dataIndex)
    {
        foreach(KeyValuePair<DECK_NUM, DeckInfo> deckInfo in m_deckList)
        {
			// Raid, power warfare, world boss and the three fierce battle attack decks are
			// skipped, so a character placed only there reads as not in a deck.
			if (deckInfo.Key == DECK_NUM.DECK_RAID ||
				deckInfo.Key == DECK_NUM.DECK_POWERWARFARE ||
				deckInfo.Key == DECK_NUM.DECK_WORLDBOSS ||
                deckInfo.Key == DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1 ||
                deckInfo.Key == DECK_NUM.DECK_ATTACK_FIERCEBATTLE_2 ||
                deckInfo.Key == DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3 ) {
				continue;
			}
			foreach(KeyValuePair<DECK_POS, int> item in deckInfo.Value.CharacterList)
            {
                if(item.Value.Equals(dataIndex))
                {
                    return true;
                }
            }
        }        

        return false;
    }

    public bool IsInCurDeck(int dataIndex)
    {        
        DeckInfo curDeckInfo = GetCurDeck();
		foreach(KeyValuePair<DECK_POS, int> item in curDeckInfo.CharacterList)
        {
            if(item.Value.Equals(dataIndex))
            {
                return true;
            }
        }

        return false;
    }	

    public bool IsInSelectDeck(DECK_NUM deckNum, int dataIndex)
    {        
        DeckInfo deckInfo = GetDeck(deckNum);
		foreach(KeyValuePair<DECK_POS, int> item in deckInfo.CharacterList)
        {
            if(item.Value.Equals(dataIndex))
            {
                return true;
            }
        }

        return false;
    }	    

    public DECK_POS IsInCurDeckPos(int dataIndex)
    {
        DeckInfo curDeckInfo = GetCurDeck();
        foreach(KeyValuePair<DECK_POS, int> item in curDeckInfo.CharacterList)
        {
            if(item.Value.Equals(dataIndex))
            {
                return item.Key;
            }
        }

        // A character that is not found yields FRONT here, whereas IsInDeckPos returns NONE.
        return DECK_POS.FRONT;
    }

    public DECK_POS IsInDeckPos(DECK_NUM deckNum, int dataIndex)
    {
        DeckInfo deckInfo = GetDeck(deckNum);
        foreach(KeyValuePair<DECK_POS, int> item in deckInfo.CharacterList)
        {
            if(item.Value.Equals(dataIndex))
            {
                return item.Key;
            }
        }

        return NobDefine.DECK_POS.NONE;
    }    

    /// <summary>
    /// 캐릭터가 어떤 덱 번호에 속해있는지 리턴해준다
    /// 여러개가 있을 수 있다.
    /// List에 담아서 보내준다
    /// </summary>
    /// <returns>The in deck number.</returns>
    /// <param name="dataIndex">Data index.</param>
    public List<DECK_NUM> IsInDeckNum (int dataIndex) {
        Dictionary<DECK_NUM, DeckInfo>.Enumerator deckInfo = m_deckList.GetEnumerator();
        List<DECK_NUM> deckNumList = new List<DECK_NUM>();

        deckNumList.Clear();

        while (deckInfo.MoveNext()) {
            // A deck number is added once per matching slot, so a character in two slots of one
            // deck appears twice.
            if ((int)deckInfo.Current.Key <= NobDefine.Constant.MAX_DECK_KIND) {
                foreach(KeyValuePair<DECK_POS, int> item in deckInfo.Current.Value.CharacterList)
                {
                    if(item.Value.Equals(dataIndex))
                    {
                        deckNumList.Add(deckInfo.Current.Key);
                    }
                }
            }            
        }

        return deckNumList;
    }

    public bool IsInCurDeckLeader(int dataIndex)
    {
        return IsInDeckLeader(m_curDeckNum, dataIndex);
    }

    public bool IsInDeckLeader(DECK_NUM deckNum, int dataIndex)
    {
        if(m_deckList.ContainsKey(deckNum))
        {
            // Compares against DeckLeader only; the leader need not still sit in a slot.
            // IsValidDeckLeder checks that.
            return m_deckList[deckNum].DeckLeader.Equals(dataIndex) ? true : false;
        }
        else
        {
            return false;
        }        
    } 

	public bool IsValidDeckLeder(DECK_NUM deckNum)
	{
		if(m_deckList.ContainsKey(deckNum))
		{
			// Returns true only when a filled slot holds the DeckLeader value. An empty deck, or a
			// leader no longer in any slot, gives false.
			foreach(KeyValuePair<DECK_POS, int> item in m_deckList[deckNum].CharacterList)
			{
				if(item.Value > 0)
				{
					if(item.Value.Equals(m_deckList[deckNum].DeckLeader))
					{
						return true;
					}
				}
			}
		}		

		return false;
	}	

    public SkillData GetCurDeckLeaderSkill()
    {
        int leaderDbIndex = GetLeader(m_curDeckNum);
        if(leaderDbIndex > 0)
        {
            // Looks the leader up through the WorldData singleton's player data rather than
            // m_playerData.
            CharData leaderCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(leaderDbIndex);
            if(leaderCharData != null && leaderCharData.skillDic != null && leaderCharData.skillDic.ContainsKey(SKILL_TYPE.Leader) == true)
            {
                return leaderCharData.skillDic[SKILL_TYPE.Leader];
            }
        }   

        return null;     
    }

    //  일서버 동정의 검 캐릭터 시리즈 관련
    /// <summary>
    /// 덱 정보에 groupIndex가 있는지 체크.
    /// groupIndex값이 690일때는 1을 groupIndex 1일때는 690을 추가로 체크해야한다. 
    /// </summary>
    /// <returns><c>true</c>, if in equal group was ised, <c>false</c> otherwise.</returns>
    /// <param name="groupIndex">Group index.</param>
    public bool IsInEqualGroup (int groupIndex) {
        int eqGroupIndex = 0;

        // 690 and 1 are treated as one group: groupIndex 690 matches characters of group 690 or 1,
        // and any other value matches only itself.
        if(groupIndex == 690) {
            eqGroupIndex = 1;
        }
        else if(groupIndex == 1) {
            eqGroupIndex = 690;
        }
        else {
            eqGroupIndex = groupIndex;
        }

        foreach(KeyValuePair<DECK_POS, int> item in GetCurDeck().CharacterList)
        {
            if(item.Value != 0)
            {
                CharData charData = m_playerData.GetCharByDataIndex(item.Value);
                if(charData != null)
                {
                    if(charData.tableData.groupIndex.Equals(eqGroupIndex) || charData.tableData.groupIndex.Equals(groupIndex))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    //	덱 교체하기.
    public void SetSwapDeck(DECK_NUM sourceDeck, DECK_NUM targetDeck) {
        DeckInfo sourceDeckInfo = GetDeck(sourceDeck);
        DeckInfo targetDeckInfo = GetDeck(targetDeck);

        // The target's slots and leader are copied first, because the loop below overwrites the
        // target before its old contents go to the source.
        DeckInfo tempDeckInfo = new DeckInfo();

        tempDeckInfo.CharacterList = new Dictionary<DECK_POS, int>();

        foreach(KeyValuePair<DECK_POS, int> deckInfo in targetDeckInfo.CharacterList)
        {
            tempDeckInfo.CharacterList.Add( deckInfo.Key, deckInfo.Value );
        }
        tempDeckInfo.DeckLeader = targetDeckInfo.DeckLeader;

        // Each SetDeckData call runs with checkLeader on, so if the deck is entirely empty when a
        // slot is written, that position also becomes SendDeckPos and leader.
        foreach(KeyValuePair<DECK_POS, int> deckInfo in sourceDeckInfo.CharacterList) {
            // A slot is flagged as leader when its value equals the source's DeckLeader.
            // SetDeckData then sets DeckLeader from that character's dbIndex.
            if(sourceDeckInfo.DeckLeader.Equals(deckInfo.Value))
            {
                SetDeckData( targetDeck, deckInfo.Key, deckInfo.Value, true );
            }
            else
            {
                SetDeckData( targetDeck, deckInfo.Key, deckInfo.Value, false );
            }
        }  

        foreach(KeyValuePair<DECK_POS, int> deckInfo in tempDeckInfo.CharacterList) {
            if(tempDeckInfo.DeckLeader.Equals(deckInfo.Value))
            {
                SetDeckData( sourceDeck, deckInfo.Key, deckInfo.Value, true );
            }
            else
            {
                SetDeckData( sourceDeck, deckInfo.Key, deckInfo.Value, false );
            }
        }  
    }

    public DECK_NUM GetFierceBattleAttackDeck(int idx) {
        // idx is offset by 15; for example, idx 1 gives DECK_NUM value 16.
        int deckNum = idx + 15;
        return (NobDefine.DECK_NUM)deckNum;
    }
}
