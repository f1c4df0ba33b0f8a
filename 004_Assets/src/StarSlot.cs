using UnityEngine;

/// <summary>
/// 만능꾸러미 상자에 채워진 별 개수 표시용 SLOT
/// </summary>
public class StarSlot : MonoBehaviour {   

    public string m_BoxSpNameOpen;
    public string m_BoxSpNameClose;

    UISprite m_spBox;
    UIButton m_BtnBox;
    
    UILabel m_lbCount;

    public int m_OpenAbleCnt;

    /// <summary>
    /// This field is static, so the count is shared by every StarSlot.
    /// </summary>
    static int m_CurStarCnt    = 0;
    /// <summary>
    /// 초기화.
    /// </summary>
    public void Init()
    {      
    }
}
