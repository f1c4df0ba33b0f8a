/*
 * Owns the scrolling member list. Init creates a fixed pool of GarmunMemberInfoData rows once, and
 * each Show or Draw requests the member list from the server. OnGarmunMember rebuilds the member
 * cache in the player's guild data, then OnLoadGarmunMember sorts it, fills the first rows and
 * hides the rest. The two sort buttons choose last-login or point order and flip its direction,
 * then refill the rows from the cache without a new request. The static instance refers to the
 * component that last ran Init and is cleared on destroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetWork;

public class GarmunMemberInformation : MonoBehaviour
{
    
    /// <summary>
    /// Guards Init, so the row pool and the button bindings are created only once.
    /// </summary>
    private bool m_isInit = false;

    public static GarmunMemberInformation instance;
    
    // 멤버
    private Transform m_transform;
	private UIScrollView m_scrollView;
    private UIGrid m_grid;
	/// <summary>
	/// Pool of MAX_GARMUN_MEMBER rows; after sorting, row i shows the i-th member.
	/// </summary>
	private List<GarmunMemberInfoData> m_garmunMemberList;

    /// <summary>
    /// Chooses the sort key: true sorts by lastLogin, false by point. Each key keeps its own
    /// reverse flag, so switching keys restores that key's last direction.
    /// </summary>
    private bool isSortTime = true;

    private bool isReverseTime    = false;
    private NoblessButton m_btnSortTime    = null;
    private UILabel   m_lbSortTime    = null;
    
    private bool isReversePoint = false;
    private NoblessButton m_btnSortPoint    = null;
    private UILabel   m_lbSortPoint    = null;
    
    // 초기화 
    public void Init()
    {
        if(!m_isInit)
        {
            // 인스턴스 설정
            instance = this;
            
            // 멤버 초기화
            m_transform        = this.transform;
            m_garmunMemberList = new List<GarmunMemberInfoData>();
            m_scrollView       = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
            m_grid             = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
            
            // Rows are created inactive and initialized; setData activates each one when it is
            // filled.
            for(int i = 0; i < NobDefine.Constant.MAX_GARMUN_MEMBER; ++i)
            {
                GameObject obj = Instantiate(ResourcesLoader.Load("UI/Garmun/GarmunMember")) as GameObject;
                obj.transform.parent = m_grid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                
                NGUITools.SetActive(obj, false);   
                GarmunMemberInfoData memberData = obj.GetComponent<GarmunMemberInfoData>();
                memberData.Init();
                m_garmunMemberList.Add(memberData);
            }
            m_grid.Reposition();
            m_scrollView.ResetPosition();
            m_scrollView.SetDragAmount(0f, 0f, false);
              
            // The list is requested during Init only when RegisterGuild is non-zero, and
            // SendGarmunMemeber repeats the same check.
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0)
            {
                SendGarmunMemeber();
            }
            m_btnSortTime = m_transform.Find("Btn_SortTime").GetComponent<NoblessButton>();
            m_btnSortTime.setMethod(gameObject, "SortOfTime");
            m_lbSortTime    = m_transform.Find("Btn_SortTime/Label").GetComponent<UILabel>();
            
            m_btnSortPoint = m_transform.Find("Btn_SortPoint").GetComponent<NoblessButton>();
            m_btnSortPoint.setMethod(gameObject, "SortOfPoint");
            m_lbSortPoint    = m_transform.Find("Btn_SortPoint/Label").GetComponent<UILabel>();
            
            // The panel stays hidden after Init until Show is called.
            NGUITools.SetActive(this.gameObject, false);    
            m_isInit = true;
        }
    }
    
    // ui 그리기
    public void Draw()
    {
        SendGarmunMemeber();
    }
    
    // 보이기
    public void Show()
    {
        // Show requests fresh data before it activates the panel; the rows update only when the
        // ack arrives.
        Draw();
        NGUITools.SetActive(this.gameObject, true);
    }

    void OnDestroy()
    {
        instance = null;
    }
    
    // 서버 처리용 메소드    
    private void SendGarmunMemeber()
    {
        // No request is sent while RegisterGuild is 0.
        if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
            return;
        
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_GUILD_MEMBER;
        
        // OnGarmunMember handles both success and failure acks.
        Singleton<NetworkManager>.Instance.Send(req, OnGarmunMember, OnGarmunMember, true);
    }
    
    private void OnGarmunMember(noblesse.Ack res)
    {
        if(res.result == noblesse.Result.tag.SUCCESS)
        {
            // 관문 데이터 세팅
            Singleton<WorldData>.Instance.m_playerData.m_guildData.AllRemoveGarmunMember();
            // A lookup by dbIndex chooses between adding and overwriting, so a dbIndex repeated in
            // the response keeps its last entry.
            for(int i = 0; i < res.get_guild_member.guild_member.Count; ++i)
            {
                GarmunMemberData garmunMemberData = new GarmunMemberData(res.get_guild_member.guild_member[i]);
                
                if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData( garmunMemberData.dbIndex) == null)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMember(garmunMemberData.dbIndex, garmunMemberData);
                }
                else
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember(garmunMemberData.dbIndex, garmunMemberData);
                }
            }
            
            // 정렬하여 데이터 세팅
            OnLoadGarmunMember();            
        }
        else if(res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
        {
            // On JOIN_GUILD_INVALID, after the message box, the local guild data is dropped and
            // the Garmun UI is opened again.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_448"), null, "CloseWindow");
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
        }
        else if(res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            // INVALID_GUILD_INFO only shows a message box and leaves the cached data in place.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_449"), null, "CloseWindow");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    private void OnLoadGarmunMember()
    {

        List<GarmunMemberData> list = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();

        // Sorting is ascending by the chosen key, and the reverse flag makes it descending. For
        // example, points 50, 10, 30 sort to 10, 30, 50 and reverse to 50, 30, 10.
        if(isSortTime)
        {
            // List.Sort is not stable, so members with equal keys may swap places between
            // refreshes.
            list.Sort((GarmunMemberData x, GarmunMemberData y) =>{return x.lastLogin.CompareTo(y.lastLogin);});
            if(isReverseTime)
            {
                list.Reverse();
            }
        }
        else
        {
            list.Sort((GarmunMemberData x, GarmunMemberData y) => {return x.point.CompareTo(y.point);});
            if(isReversePoint)
            {
                list.Reverse();
            }
        }

        // Filled rows are activated by setData; rows past the member count are hidden below.
        for(int i = 0; i < list.Count; ++i)
        {
            m_garmunMemberList[i].setData(list[i]);
        }

        for(int i = list.Count; i < m_garmunMemberList.Count; ++i)
        {
            m_garmunMemberList[i].gameObject.SetActive(false);
        }

        // Grid layout is redone after rows change state, and the scroll view returns to its start.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
         m_scrollView.SetDragAmount(0f, 0f, false);
    }
    
    private void SortOfTime()
    {
        isSortTime = true;
        // Each click flips the direction. The first click sets isReverseTime to true, so the list
        // sorts by descending lastLogin and the label shows UiText_462.
        isReverseTime    =!isReverseTime;
        
        string localgkey = (isReverseTime)? "UiText_462" : "UiText_463";
        m_lbSortTime.text = LanguageManager.GetText(localgkey);
        
            
        OnLoadGarmunMember();
    }
    
    private void SortOfPoint()
    {
        isSortTime = false;
        // Works like SortOfTime for points: the first click sets isReversePoint to true, giving
        // descending points and the UiText_464 label.
        isReversePoint    =!isReversePoint;
        
        string localgkey = (isReversePoint)? "UiText_464" : "UiText_465";
        m_lbSortPoint.text = LanguageManager.GetText(localgkey);
        OnLoadGarmunMember();
    }
}
