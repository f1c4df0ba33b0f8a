/*
 * Holds the player's owned characters as CharData keyed by dataIndex, together with a slot
 * capacity. Mutators check that the index is positive and the entry exists, then edit the CharData
 * in place, so anyone holding the same object sees the change. Query helpers scan the whole
 * dictionary for group matches, grade checks, new flags and worn costumes. AddItem also reports
 * each first-time addition to CollectionManager. Init must be called before any other member.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using NobDefine;

public class CharInvenData {

    private Dictionary<int, CharData> m_charDic;
    /// <summary>
    /// Compared against the entry count in IsFull. It starts at 0, so the inventory reads as full
    /// until SlotCount is set.
    /// </summary>
    private int m_slotCount;

    public CharInvenData() {

    }

    public int SlotCount {

        get { return m_slotCount; }
        set { m_slotCount = value; }
    }

    public void Init() {
        m_charDic = new Dictionary<int, CharData>();
    }

    public Dictionary<int, CharData> GetList() {
        return m_charDic;
    }

    /// <summary>
    /// Returns null for unknown indexes instead of throwing.
    /// </summary>
    public CharData GetByDataIndex(int dataIndex) {

        return m_charDic.ContainsKey(dataIndex) ? m_charDic[dataIndex] : null;
    }

    public void SetCharacterLockData(int dataIndex, bool IsLock) {

        if(dataIndex <= 0) {
            Debuger.Log("Is invalid pet info! (dataIndex : " + dataIndex + ")");
            return ;
        }

        if(m_charDic.ContainsKey(dataIndex) == true) {
            m_charDic[dataIndex].isLock = IsLock;
        }
    }

    public void SetCharacterStrengthenData(int dataIndex, int str, float strExp) {

        if(dataIndex <= 0) {
            Debuger.Log("Is invalid pet info! (dataIndex : " + dataIndex + ")");
            return ;
        }

        if(m_charDic.ContainsKey(dataIndex) == true) {
            m_charDic[dataIndex].str = str;
            m_charDic[dataIndex].strExp = strExp;
        }
    }    

    public int GetCount() {

        return m_charDic.Count;        
    }

    /// <summary>
    /// Counts characters that share groupIndex, skipping the one at dataIndex itself. For example,
    /// three owned copies of a group queried with one of them gives 2.
    /// </summary>
    public int GetEqualGroupIndexCount(int dataIndex, int groupIndex) {

        int eqGroupCnt = 0;

        foreach(KeyValuePair<int, CharData> item in m_charDic) {

            if(item.Key == dataIndex) {
                continue;
            }

            if(item.Value.tableData.groupIndex == groupIndex) {
                eqGroupCnt++;
            }                        
        }

        return eqGroupCnt;
    }

    public int GetImproveAbleCharCount() {
        int cnt = 0;
        foreach(KeyValuePair<int, CharData> item in m_charDic) {
            // Only characters at the top grade count, and only while their improve level is below
            // three times MAX_IMPROVE_COUNT.
            if(item.Value.tableData.value == Constant.MAX_CHARACTER_GRADE) {
                if(item.Value.GetImproveLevel() < (Constant.MAX_IMPROVE_COUNT * 3)) {
                    cnt++;
                }
            }
        }
        return cnt;
    }

    public bool IsFull() {

        return m_charDic.Count >= SlotCount ? true : false;
    }

    public void AddItem(int dataIndex, CharData data, bool sendCollection = true) {

        if(dataIndex <= 0 || data == null) {
            Debuger.Log("Is invalid pet info! (dataIndex : " + dataIndex + ")");
            return ;
        }        

        // An existing index is left untouched: its data is not replaced and no collection update
        // is sent.
        if(m_charDic.ContainsKey(dataIndex) == false) {
            m_charDic.Add(dataIndex, data);

            // With sendCollection false the character is stored without calling SendSetCollection.
            if(sendCollection == true) {
                Singleton<CollectionManager>.Instance.SendSetCollection(data.tableIndex, 1);
            }            
        }
    }

    public void RemoveItem(int dataIndex) {

        if(m_charDic.ContainsKey(dataIndex) == true) {
            m_charDic.Remove(dataIndex);
        }
    }    

    public void AddBloodStone(int charDbIndex, ItemData itemData) {

        if(charDbIndex <= 0 || itemData == null) {
            Debuger.Log("Is invalid BloodStone info! (charDbIndex : " + charDbIndex + ")");
            return ;
        }

        if(m_charDic.ContainsKey(charDbIndex) == true) {
            m_charDic[charDbIndex].itemDataList.Add(itemData);
        }
    }

    public void RemoveBloodStone(int charDbIndex, int slotNum) {

        if(charDbIndex <= 0) {
            Debuger.Log("Is invalid BloodStone info! (charDbIndex : " + charDbIndex + ")");
            return ;
        }

        if(m_charDic.ContainsKey(charDbIndex) == true) {

            // Removes only the first stone whose slot matches. The break ends the loop right after
            // the list shrinks.
            for(int count = 0; count < m_charDic[charDbIndex].itemDataList.Count; count++) {
                if(m_charDic[charDbIndex].itemDataList[count].slot == slotNum) {
                    m_charDic[charDbIndex].itemDataList.Remove(m_charDic[charDbIndex].itemDataList[count]);
                    break;
                }
            }            
        }
    }    

    public void RemoveAllBloodStone(int charDbIndex) {

        if(charDbIndex <= 0) {
            Debuger.Log("Is invalid BloodStone info! (charDbIndex : " + charDbIndex + ")");
            return ;
        }

        if(m_charDic.ContainsKey(charDbIndex) == true) {
            // Removes every stone from that character, whatever its slot.
            m_charDic[charDbIndex].itemDataList.Clear();
        }
    }    

	public void SetCharacterNewFlag () {
		// Clears isNew on every character, which makes isNewCharacter return false until a new
		// flag is set again.
		foreach( KeyValuePair<int, CharData> item in m_charDic ) {
			if( item.Value.isNew ) {
				item.Value.isNew = false;
			}
		}
	}

    public void SetCharSkillEnchant(int dataindex, SKILL_TYPE type ,int enchant) {
        // Nothing is checked here: an unknown dataindex or a missing skill type throws
        // KeyNotFoundException.
        m_charDic[dataindex].skillDic[type].enchant = enchant;
    }

    /// <summary>
    /// 새로 획득한 캐릭터 존재여무
    /// </summary>
    /// <returns><c>true</c>, if new character was ised, <c>false</c> otherwise.</returns>
    public bool isNewCharacter () {
		foreach( KeyValuePair<int, CharData> item in m_charDic ) {
			if( item.Value.isNew ) {
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// 착용중인 코스튬 값을 가지고 있는 캐릭터 정보
    /// </summary>
    /// <returns>The wear costume character.</returns>
    /// <param name="costumeIndex">Costume index.</param>
    public CharData GetWearCostumeCharacter (int costumeIndex) {

        // Returns the first character, in dictionary enumeration order, whose costumeIndex equals
        // the argument.
        foreach(KeyValuePair<int, CharData> item in m_charDic) {
            if(item.Value.costumeIndex.Equals(costumeIndex)) {
                return item.Value;
            }
        }

        return null;
	}
}
