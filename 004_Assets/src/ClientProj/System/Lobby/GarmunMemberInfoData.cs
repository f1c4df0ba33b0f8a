/*
 * Fills and drives one row of the member list. Init builds a character slot and caches the row's
 * child widgets, setData copies one GarmunMemberData into labels and sprites, and reset clears the
 * row and hides it. When the row belongs to the logged-in player, setData also writes that data
 * into the player's guild data, makes the introduction input clickable, and may notify
 * EventLobbyGarmun. Submitting the introduction runs IntroduceEdit, which checks the text and
 * sends GUILD_MEMBER_MSG_EDIT; ReceiveIntroduceEdit then stores the accepted text. Init must run
 * before setData, because setData uses the widgets that Init caches.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using NetWork;

public class GarmunMemberInfoData : MonoBehaviour
{
    
    // 멤버
    private Transform m_transform;
    /// <summary>
    /// Slot prefab instance that Init creates and parents to this row; setData shows the member's
    /// leader character in it.
    /// </summary>
    private SlotData m_slotData;
    
    /// <summary>
    /// Member shown by this row, and null after reset. OnVisit and IntroduceEdit read it, so they
    /// rely on setData having run first.
    /// </summary>
    private GarmunMemberData m_memberData;
    private UILabel m_lbLevel;
    private UILabel m_lbNickName;
    private UISprite m_spMemberGradeMark;
    private UILabel m_lbMemberGrade;
    private UILabel m_lbLastConnectTime;
    private UILabel m_lbContribution;
    private UIInput m_input_Introduce;
    private UILabel m_lbIntroduce;
    private UISprite m_spCheckImage;
    private UILabel m_lbCheck;
    private NoblessButton m_btnVisit;
    /// <summary>
    /// Set to true the first time setData sees the player's own row below SubMaster grade. Nothing
    /// here clears it, so OnGarmunState is called at most once per row instance.
    /// </summary>
    private bool isToggleSetting;
    
    // 초기화
    public void Init()
    {
        // 멤버 세팅
        m_transform = this.transform;
        
        // The slot is placed 438 units left of the row's origin at unit scale, and each Init call
        // creates a new one.
        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        obj.transform.parent = m_transform;
        obj.transform.localPosition = new Vector3(-438.0f, 0, 0);
        obj.transform.localScale = Vector3.one;
        
        m_slotData = obj.GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty", false);
        
        m_lbLevel = m_transform.Find("AccountLevel").GetComponent<UILabel>();
        m_lbNickName = m_transform.Find("NickName").GetComponent<UILabel>();
        m_spMemberGradeMark = m_transform.Find("sp_gradeMark").GetComponent<UISprite>();
        m_lbMemberGrade = m_transform.Find("sp_gradeMark/lb_grade").GetComponent<UILabel>();
        m_lbLastConnectTime = m_transform.Find("FinialTime").GetComponent<UILabel>();
        m_lbContribution = m_transform.Find("lb_garmunPoint").GetComponent<UILabel>();
        m_input_Introduce = m_transform.Find("Introduce").GetComponent<UIInput>();
        // The input starts non-clickable, and setData enables its collider only on the player's
        // own row.
        m_input_Introduce.GetComponent<BoxCollider>().enabled = false;
        // Submitting the input calls IntroduceEdit by name on this component.
        m_input_Introduce.onSubmit.Add(new EventDelegate(this, "IntroduceEdit"));
        m_lbIntroduce = m_transform.Find("Introduce/Label").GetComponent<UILabel>();
        m_spCheckImage = m_transform.Find("BG_Attend").GetComponent<UISprite>();
        m_lbCheck = m_transform.Find("BG_Attend/lb_Check").GetComponent<UILabel>();
        
        m_btnVisit = m_transform.Find("Visit").GetComponent<NoblessButton>();
        // The Visit button calls OnVisit by name on this GameObject, so renaming that method
        // breaks the binding.
        m_btnVisit.setMethod(gameObject, "OnVisit");
    }
    
    public GarmunMemberData GetMemeberData() { return m_memberData; }
    
    public void setData(GarmunMemberData info)
    {
        
        m_memberData = info;
        
        // The row is matched to the player by comparing nicknames, not by dbIndex.
        m_input_Introduce.GetComponent<BoxCollider>().enabled = Singleton<WorldData>.Instance.m_playerData.NickName == m_memberData.NickName ? true : false;
        
        // The leader's item id, level and enchant level feed the slot, with the enchant level
        // stored in str.
        CharData charData = new CharData(m_memberData.leaderInfo.item_id);
        charData.level = m_memberData.leaderInfo.level;
        charData.str = m_memberData.leaderInfo.enchant_lv;
        m_slotData.SetCharData(charData, false, false, false, false);
        
        string areaWarStr = string.Empty;
        // A powerwarfareUid of 1, 2 or 3 appends a colored suffix in NGUI markup ([RRGGBB]...[-]);
        // 0 or any other value leaves the suffix empty. For example, level 30 with uid 2 shows
        // "Lv.30" followed by a space and the formatted text in color FFC70A.
        switch (info.powerwarfareUid)
        {
        case 0:
            areaWarStr = string.Empty;
            break;
            
        case 1:
            areaWarStr = " [1EED3A](" + string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_06")) + ")[-]";
            break;
            
        case 2:
            areaWarStr = " [FFC70A](" + string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_07")) + ")[-]";
            break;
            
        case 3:
            areaWarStr = " [00D8FF](" + string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_05")) + ")[-]";
            break;
        }
        
        m_lbLevel.text = "Lv." + m_memberData.level.ToString() + areaWarStr;
        
        // A non-empty title is placed before the nickname, joined by one space.
        if (m_memberData.fiercebattleTitle == string.Empty)
        {
            m_lbNickName.text = m_memberData.NickName;
        }
        else
        {
            m_lbNickName.text = m_memberData.fiercebattleTitle + " " + m_memberData.NickName;
        }
        
        // The grade's integer value picks both the sprite and the text key; a grade value of 2
        // gives sprite GuildGrade_2 and key GuildGrade.2.
        int count = (int)m_memberData.grade;
        m_spMemberGradeMark.spriteName = "GuildGrade_" + count;
        m_spMemberGradeMark.MakePixelPerfect();
        m_lbMemberGrade.text = LanguageManager.GetText("GuildGrade." + count);
        
        // lastLogin is treated as seconds elapsed. Stepping back that far from now and subtracting
        // again gives a span of about lastLogin seconds, so 3600 becomes one hour before
        // Util.GetTimeToString formats it.
        DateTime finialTime = DateTime.Now.AddSeconds(-(double)m_memberData.lastLogin);
        TimeSpan timeCalc = DateTime.Now - finialTime;
        m_lbLastConnectTime.text = string.Format(LanguageManager.GetText("UiText_380"), Util.GetTimeToString(timeCalc));
        
        m_lbContribution.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_memberData.point));
        m_lbIntroduce.text = m_memberData.introduce;
        
        // The attendance flag picks both the sprite and the text. The sprite is first set to its
        // native size and then scaled to 80%.
        m_spCheckImage.spriteName = m_memberData.attendFlag ? "Special_Check" : "Special_Not_Check";
        m_spCheckImage.MakePixelPerfect();
        m_spCheckImage.transform.localScale = Vector3.one * 0.8f;
        string localkey = (m_memberData.attendFlag) ? "UiText_457" : "UiText_458";
        m_lbCheck.text = LanguageManager.GetText(localkey);
        
        // Only the player's own row updates the shared guild data. Its member data becomes the
        // GarmunMemberData that other code compares grades against, and IsAttend mirrors its
        // attendance flag.
        if (Singleton<WorldData>.Instance.m_playerData.NickName == m_memberData.NickName)
        {
            
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData = m_memberData;
            
            // The test uses enum order: grades numerically below Garmun_Grade_SubMaster trigger
            // OnGarmunState, but only once because of isToggleSetting.
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade < NobDefine.MemberGrade.Garmun_Grade_SubMaster && !isToggleSetting)
            {
                this.isToggleSetting = true;                
                EventLobbyGarmun.instance.OnGarmunState();
            }
            
            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend = m_memberData.attendFlag;
            
              // On the player's own row, an introduction of exactly "." is shown as the UiText_459
              // text; other rows keep the text set above.
              m_lbIntroduce.text = (m_memberData.introduce == "." ) ? LanguageManager.GetText("UiText_459") : m_memberData.introduce;
        }
        
        NGUITools.SetActive(this.gameObject, true);
    }
    
    public void reset()
    {
        m_memberData = null;
        // The row is hidden with no member. OnVisit and IntroduceEdit expect setData to assign a
        // member again before they run.
        NGUITools.SetActive(this.gameObject, false);
    }
    
    private void OnVisit()
    {
        // Passes the shown member's nickname, level and dbIndex to FriendVisit.
        FriendVisit.Instance.OnVisit(m_memberData.NickName, m_memberData.level, m_memberData.dbIndex);
    }
    
    // event func
    private void IntroduceEdit()
    {
        // The whole value must be one or more characters from the listed Unicode ranges or ASCII
        // letters and digits. Spaces, punctuation or an empty value fail, show a toast and leave
        // the input as typed.
        if (!Regex.IsMatch(m_input_Introduce.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
            return;
        }
        
        // When the profanity check fails, the input reverts to the member's stored introduction
        // before the toast is shown.
        if (!ProfanityFilter.validateName(m_input_Introduce.value))
        {
            m_input_Introduce.value = m_memberData.introduce;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_450"));
            return;
        }
        
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT;
        req.guild_member_msg_edit = new noblesse.Packet.GuildMemberMsgEdit.Req();
        //16-09-06 입력이 값이 20글자가 넘을시 20글자 이후 문자 자르기
        int length = m_input_Introduce.value.Length > 20 ? 20 : m_input_Introduce.value.Length; 
        req.guild_member_msg_edit.msg = m_input_Introduce.value.Substring(0, length); 
        
        // The same handler receives both success and failure acks.
        Singleton<NetworkManager>.Instance.Send(req, ReceiveIntroduceEdit, ReceiveIntroduceEdit, true);
    }
    
    private void ReceiveIntroduceEdit(noblesse.Ack res)
    {
        // On success, the input's current value is copied into the player's shared member data and
        // shown on this row.
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.introduce  = m_input_Introduce.value;
            m_lbIntroduce.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.introduce;
        }
        else if (res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
        {
            // JOIN_GUILD_INVALID only shows a toast; any other non-success result goes to the
            // network manager's generic error handler.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_461"));
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
}
