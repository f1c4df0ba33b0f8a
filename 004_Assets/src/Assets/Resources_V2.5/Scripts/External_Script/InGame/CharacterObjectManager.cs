/*
 * Drives two lobby character models found as children of this object and kept in a list, where
 * index 0 is SelectModel and index 1 is SelectModel2. Init must run before any other method
 * because it builds that list, and the overloads without an index all act on index 0.
 */
using UnityEngine;
using System.Collections.Generic;
public class CharacterObjectManager : MonoBehaviour
{
	private Transform m_transform;
	private List<InLobbyCharacter> charList;
    private Camera m_characterCamera;

	public CharacterObjectManager() 
    { }

	public void Init() {
		m_transform = this.transform;
		// SelectModel starts hidden and is initialised with true, while SelectModel2 keeps its
		// current active state and gets false.
		InLobbyCharacter o = m_transform.Find("SelectModel").GetComponent<InLobbyCharacter>() as InLobbyCharacter;
		o.gameObject.SetActive (false);
		o.Init (true);
        
		InLobbyCharacter lobby = m_transform.Find("SelectModel2").GetComponent<InLobbyCharacter>() as InLobbyCharacter;
		lobby.Init (false);

		// The order of the two adds fixes the indices used by every other method, and an index
		// other than 0 or 1 throws.
		charList = new List<InLobbyCharacter>();
		charList.Add(o);
		charList.Add(lobby);

        // GetComponent returns null when this object has no Camera, so GetLobbyCharacterCamera can
        // return null.
        m_characterCamera = GetComponent<Camera>();
    }

	public void SetActive(bool b) {
        SetActive(0,b);
    }

    public void LoadCharacter(NobTableData.CharTableData tableData, Vector3 pos, Vector3 size, int costumeNumber) {
        LoadCharacter(0,tableData,pos,size,costumeNumber);
    }

    public void SetWorldPosition(Vector3 pos)
    {
        SetWorldPosition(0,pos);
    }

    public void SetWorldPositionFromHead(Vector3 pos)
    {
        SetWorldPositionFromHead(0, pos);
    }
    
	public void ClearCharacter()
	{
        ClearCharacter(0);
    }

	public void SetActive(int idx, bool b) {
		NGUITools.SetActive (charList[idx].gameObject, b);
	}

	public void LoadCharacter(int idx, NobTableData.CharTableData tableData, Vector3 pos, Vector3 size, int costumeNumber) {
		charList [idx].SetTargetModel (tableData, size, costumeNumber);
		charList [idx].SetLocalPosition (pos);
	}

	public void SetWorldPosition(int idx, Vector3 pos) {
		charList [idx].SetWorldPosition (pos);
	}

	public void SetWorldPositionFromHead(int idx, Vector3 pos) {
		charList [idx].SetWorldPositionFromHead (pos);
	}

	public void ClearCharacter(int idx) {
		charList [idx].ClearTargetModel ();
	}

	public InLobbyCharacter getChar(int idx) {
		return charList[idx];
	}

    public Camera GetLobbyCharacterCamera()
    {
        return m_characterCamera;
    }
}
