/*
 * Shows one member in the management view and offers grade change and expulsion. Init caches the
 * widgets, binds the two buttons by method name, adds a character slot and hides the row; setData
 * then fills the row from a GarmunMemberData. The grade button checks the viewer's own record and
 * hands the member to OnGarmunManager's grade-change panel. The kick button opens a confirmation
 * popup whose confirm action sends the kick request. After a successful kick, the member is
 * removed from the player's guild data, the row resets and OnGarmunManager redraws.
 */
using UnityEngine;
using NetWork;

public class GarmunMemberManagerRender : MonoBehaviour
{
	
	//멤버
	private Transform m_transform;
	private NoblessButton m_btnGradeChange;
	private NoblessButton m_btnGarmunOut;
	private UILabel m_lbLevel;
	private UILabel m_lbNickName;
	private UILabel m_lbLastLoginTime;
	private UILabel m_lbGarmunPoint;
	private UILabel m_lbGarmunGrade;
	private UISprite m_spGarmunGradeMark;
	private SlotData m_slotData;
	
	/// <summary>
	/// Member shown by this row, and null after reset. The button handlers read it, so they rely on
	/// setData having run.
	/// </summary>
	private GarmunMemberData m_garmunMemberData;
	
	//초기화
	public void Init()
	{
		m_transform       = this.transform;
		m_btnGradeChange  = m_transform.Find("btn_gradeChange").GetComponent<NoblessButton>();
		// Both buttons call methods on this GameObject by name, so renaming OnMemberGradeChange or
		// RequestGarmunKick breaks the binding.
		m_btnGradeChange.setMethod(gameObject, "OnMemberGradeChange");
		m_btnGarmunOut    = m_transform.Find("btn_garmunout").GetComponent<NoblessButton>();
		m_btnGarmunOut.setMethod(gameObject, "RequestGarmunKick");
		m_lbLevel         = m_transform.Find("lb_level").GetComponent<UILabel>();
		m_lbNickName      = m_transform.Find("lb_nickname").GetComponent<UILabel>();
		m_lbLastLoginTime = m_transform.Find("lb_lastLoginTime").GetComponent<UILabel>();
		m_lbGarmunPoint   = m_transform.Find("lb_garmunpoint").GetComponent<UILabel>();
		m_lbGarmunGrade   = m_transform.Find("sp_garmunGradeMark/lb_garmunGrade").GetComponent<UILabel>();
		m_spGarmunGradeMark   = m_transform.Find("sp_garmunGradeMark").GetComponent<UISprite>();
		
		GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		obj.transform.parent = m_transform;
		// The slot is placed 286 units left of the row's origin at unit scale.
		obj.transform.localPosition = new Vector3(-286f, 0, 0);
		obj.transform.localScale = Vector3.one;
		
		m_slotData = obj.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);
		
		// The row starts hidden, and only setData makes it visible.
		NGUITools.SetActive(this.gameObject, false);
	}
	
	//UI 설정
	public void setData(GarmunMemberData data)
	{
		// A null member leaves the row unchanged, so it stays hidden if it was never filled.
		if(data == null)
			return;
		
		m_garmunMemberData = data;

		
		CharData charData = new CharData(m_garmunMemberData.leaderInfo.item_id);
		charData.level = m_garmunMemberData.leaderInfo.level;
		charData.str = m_garmunMemberData.leaderInfo.enchant_lv;
		m_slotData.SetCharData(charData, false, false, false, false);
		
		m_lbLevel.text = "Lv. " + m_garmunMemberData.level.ToString();
		
		if (m_garmunMemberData.fiercebattleTitle == string.Empty)
		{
			m_lbNickName.text = m_garmunMemberData.NickName;
		}
		else
		{
			m_lbNickName.text = m_garmunMemberData.fiercebattleTitle + " " + m_garmunMemberData.NickName;
		}
		
		m_lbGarmunPoint.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_garmunMemberData.point));
		
		System.DateTime finialTime = System.DateTime.Now.AddSeconds(- (double)m_garmunMemberData.lastLogin);
		System.TimeSpan timeCalc = System.DateTime.Now - finialTime;
		m_lbLastLoginTime.text = string.Format(LanguageManager.GetText("UiText_380"), Util.GetTimeToString(timeCalc));
		
		// The kick button is hidden on the master's row and on the viewer's own row, which is
		// matched by nickname.
		if(m_garmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master || m_garmunMemberData.NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
		{
			m_btnGarmunOut.gameObject.SetActive(false);
		}
		else
		{
			m_btnGarmunOut.gameObject.SetActive(true);
		}
		
		// 관문 등급 표시
		int count = (int)m_garmunMemberData.grade;
		m_spGarmunGradeMark.spriteName = "GuildGrade_" + count;
		m_spGarmunGradeMark.MakePixelPerfect();
		m_lbGarmunGrade.text = LanguageManager.GetText("GuildGrade."+count);

		NGUITools.SetActive(this.gameObject, true);
		
	}
	
	
	
	
	private void OnMemberGradeChange()
	{
		// Finds the viewer's own entry by nickname; it stays null if that nickname is not in the
		// list.
		System.Collections.Generic.List<GarmunMemberData> garmunMemberList = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
		GarmunMemberData myMemberData = null;
		for(int i = 0; i < garmunMemberList.Count; ++i)
		{
			if(garmunMemberList[i].NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
			{
				myMemberData = garmunMemberList[i];
				break;
			}
		}
		
		// Reference comparison: the change is refused only when this row holds the very same
		// object as the viewer's list entry.
		if((object)myMemberData == (object)m_garmunMemberData)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_466"));
			return;
		}
		
		// Enum order decides: a target whose grade value is lower than the viewer's stored grade
		// is refused.
		if(m_garmunMemberData.grade < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_467"));
			return;
		}
		
		OnGarmunManager.instance.m_memberGradeChange.setData(m_garmunMemberData);
		
	}
	
	private void RequestGarmunKick()
	{
		// The popup's confirm action calls SendGarmunKick by name on this GameObject, and its
		// other action calls Close.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_467"), string.Format(LanguageManager.GetText("UiText_468"), m_garmunMemberData.NickName), LanguageManager.GetText("UiText_471") ,LanguageManager.GetText("UiText_469"),"", gameObject, "SendGarmunKick", 2, null, "Close");
	}
	
	private void SendGarmunKick()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.GUILD_MEMBER_KICK;
		req.guild_member_kick = new noblesse.Packet.GuildMemberKick.Req();
		// The kick request sends kick_type 1 and identifies the member by dbIndex.
		req.guild_member_kick.kick_type = 1;
		req.guild_member_kick.member_uid = m_garmunMemberData.dbIndex;
		
		// The same handler receives both success and failure acks.
		Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunMemberKick, ReceiveGarmunMemberKick, true);
	}
	
	private void ReceiveGarmunMemberKick(noblesse.Ack res)
	{
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			// On success, the member is removed by dbIndex, and memberCount takes the count the
			// server returns rather than a local decrement.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_garmunMemberData.dbIndex);
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().memberCount = res.guild_member_kick.member_cnt;
			
			// reset nulls the member, so the removal above must come first; Draw then rebuilds the
			// manager view.
			reset();
			OnGarmunManager.instance.Draw();
		}
		else if(res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
		{
			// GUILD_GRADE_ERROR only shows a toast, and the row and the data stay as they are.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_451"));
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}
	
	private void reset()
	{
		m_garmunMemberData = null;
		NGUITools.SetActive(this.gameObject, false);
		
		// Hiding this row changes the visible set, so the manager's scroll view is updated.
		OnGarmunManager.instance.UpdateScroll();
	}
}
