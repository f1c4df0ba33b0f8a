/*
 * Sets up an area button whose lock icon, clickability and open check mark depend on how far the
 * player has cleared expedition stages; Init finds the child widgets and then calls SetLockIcon,
 * which needs them.
 */
using UnityEngine;

public class AreaButton : MonoBehaviour {
    
    Transform m_transform;

    UILabel m_lbAreaName;

    GameObject m_objLock;

    UISprite m_spOpen;

    int m_index;
    public int Index
    {
        get { return m_index; }
    }

	// Use this for initialization
	public void Init (int idx) {
        m_transform = this.transform;
        m_lbAreaName = m_transform.Find("Label").GetComponent<UILabel>();
        m_objLock = m_transform.Find("Lock").gameObject;
        m_spOpen =  m_transform.Find("Sp_Open").GetComponent<UISprite>();
            
        m_index = idx;

        SetLockIcon();

        m_lbAreaName.text = Util.CombineString(new string[] { "tableN", Index.ToString() });
	}

    void SetLockIcon()
    {
        // The highest open index is LastIdx + 1, or 4001 when nothing is cleared, capped at 4100;
        // e.g. LastIdx 4005 gives 4006, so area 4007 is locked and area 4006 is open.
        int nLastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo((noblesse.Define.DungeonMode)noblesse.Serializer.MapIndex.MODE.EXPEDITION).LastIdx == 0 ?
                    4001 : Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo((noblesse.Define.DungeonMode)noblesse.Serializer.MapIndex.MODE.EXPEDITION).LastIdx + 1;

        if (nLastIdx > 4100)
            nLastIdx = 4100;

        NGUITools.SetActive(m_objLock, nLastIdx < Index ? true : false);
        m_transform.GetComponent<BoxCollider>().enabled = nLastIdx < Index ? false : true;

        //골드 스테이지 오픈 여부 체크 표시
        if (nLastIdx >= Index)
            m_spOpen.spriteName = "BG_Check";
    }
}
