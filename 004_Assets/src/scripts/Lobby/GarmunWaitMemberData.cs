/*
 * Drives one row of the pending guild applicant list: Init builds a character slot for the
 * applicant's leader, binds the Approve, Reject and Visit buttons by method name and hides the
 * row, and setData fills it from a GarmunMemberData and shows it. Approve and Reject send
 * GUILD_ACCEPT or GUILD_MEMBER_KICK for the stored dbIndex; their responses update the guild data
 * held in WorldData, hide the row through reset and redraw GarmunApprove. setData must run before
 * any button is pressed, since every handler reads m_GarmunMemberData.
 */
using UnityEngine;
using System;

public class GarmunWaitMemberData : MonoBehaviour
{
	private Transform m_transform;
	private SlotData m_slotData;
	private NoblessButton m_btnAccept;
	private NoblessButton m_btnReject;
	private NoblessButton m_btnVisit;
	private UILabel m_lbLastLoginTime;
	private UILabel m_lbNickName;
	private UILabel m_lbAccountLevel;
	private GarmunMemberData m_GarmunMemberData;

	public void Init()
	{
		m_transform = transform;
		
		// A shared slot prefab is instantiated as a child and placed 438 units left of the row's
		// origin.
		GameObject copy = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		copy.transform.parent = m_transform;
		copy.transform.localPosition = new Vector3(-438, 0, 0);
		copy.transform.localScale = Vector3.one;
		m_slotData = copy.GetComponent<SlotData>();
		m_slotData.Init(true , null , "empty" , false);

		m_btnAccept = m_transform.Find("Btn_Approve").GetComponent<NoblessButton>();
		m_btnAccept.setMethod(this.gameObject, "SendGarmunAccept", string.Empty, string.Empty);

		m_btnReject = m_transform.Find("Btn_Reject").GetComponent<NoblessButton>();
		m_btnReject.setMethod(this.gameObject, "SendGarmunReject", string.Empty, string.Empty);

		m_btnVisit = m_transform.Find("Btn_Visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(this.gameObject, "SendVisit", string.Empty, string.Empty);

		
		m_lbLastLoginTime = m_transform.Find("FinialTime").GetComponent<UILabel>();
		m_lbNickName = m_transform.Find("NickName").GetComponent<UILabel>();
		m_lbAccountLevel = m_transform.Find("AccountLevel").GetComponent<UILabel>();
	
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void setData(GarmunMemberData data)
	{
		m_GarmunMemberData = data;

		// The slot shows the applicant's leader character; its enchant level is stored in the str
		// field.
		CharData leaderData = new CharData(m_GarmunMemberData.leaderInfo.item_id);
		leaderData.level = m_GarmunMemberData.leaderInfo.level;
		leaderData.str = m_GarmunMemberData.leaderInfo.enchant_lv;
		
		m_slotData.SetCharData(leaderData , false, false, false, false);

		m_lbAccountLevel.text = "Lv." + m_GarmunMemberData.level.ToString();
		// An empty title shows just the nickname; otherwise title and nickname are joined by a
		// space, e.g. "A" and "B" give "A B".
		if (m_GarmunMemberData.fiercebattleTitle == string.Empty)
		{
			m_lbNickName.text = m_GarmunMemberData.NickName;
		}
		else
		{
			m_lbNickName.text = m_GarmunMemberData.fiercebattleTitle + " " + m_GarmunMemberData.NickName ;
		}

		// lastLogin is treated as seconds elapsed, so the span comes back to that many seconds;
		// e.g. 3600 yields about one hour.
		DateTime ss = DateTime.Now.AddSeconds(-m_GarmunMemberData.lastLogin);
		var span = DateTime.Now - ss;
		m_lbLastLoginTime.text = string.Format(LanguageManager.GetText("UiText_338"), Util.GetTimeToString(span));

		NGUITools.SetActive(m_transform.gameObject, true);
	}

	/// <summary>
	/// Called after a response has settled the applicant; it empties the row, hides it and asks
	/// GarmunApprove to refresh its scroll view.
	/// </summary>
	public void reset()
	{
		m_GarmunMemberData = null;
		NGUITools.SetActive(m_transform.gameObject, false);

		GarmunApprove.Instance.UpdateScroll();
	}
	

	private void SendGarmunAccept()
	{
		noblesse.Req request = new noblesse.Req();
		request.protocol = noblesse.Protocol.name.GUILD_ACCEPT;
		request.guild_accept = new noblesse.Packet.GuildAccept.Req();
		request.guild_accept.member_uid = m_GarmunMemberData.dbIndex;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnGarmunAccept, OnGarmunAccept, true);
	}
	
	private void OnGarmunAccept(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS) //성공
		{
			// On success the local copy is brought in line: the returned power warfare value is
			// stored, the cached member count rises by one, and the applicant is saved as a
			// normal-grade member before the row is cleared and both lists are redrawn.
			Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)res.guild_accept.power_warfare_uid;
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().memberCount++;

			m_GarmunMemberData.grade = NobDefine.MemberGrade.Garmun_Grade_Normal;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember(m_GarmunMemberData.dbIndex, m_GarmunMemberData);
	
			reset();
			GarmunApprove.Instance.Draw();
			GarmunMemberInformation.instance.Draw();

		}
		else if (res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
		{
			// 단원을 승인할 권한이 없습니다.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_502"));
		}
		else if (res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
		{
			//가입신청정보가 없습니다.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_503"));
		}
		else if (res.result == noblesse.Result.tag.GUILD_MEMBER_MAX)
		{
			//단원 수가 가득차서 가입이 불가합니다.	
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			// Full guild: the applicant was removed from local guild data just above, so the row
			// is hidden and the list redrawn; the same happens for an applicant already in another
			// guild, while the other error results only show a toast and keep the row.
			reset();
			GarmunApprove.Instance.Draw();
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_504"));
		}
		else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			//길드가 존재하지 않습니다.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
		else if (res.result == noblesse.Result.tag.GUILD_JOIN_MEMBER)
		{
			//해당 유저가 다른 길드에 이미 가입되어있습니다.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			reset();
			GarmunApprove.Instance.Draw();
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_506"));
		}
		else
		{
			// Any result not handled above goes to the network manager's generic error handling.
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}
	
	private void SendGarmunReject()
	{
		noblesse.Req request = new noblesse.Req();
		request.protocol = noblesse.Protocol.name.GUILD_MEMBER_KICK;
		request.guild_member_kick = new noblesse.Packet.GuildMemberKick.Req();
		request.guild_member_kick.kick_type = 2; //승인 거부;
		request.guild_member_kick.member_uid = m_GarmunMemberData.dbIndex;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnGarmunReject, OnGarmunReject, true);
	}
	
	private void OnGarmunReject(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS) //성공
		{
			// A successful rejection drops the applicant from local guild data before the row is
			// hidden and the list is redrawn.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			reset();
			GarmunApprove.Instance.Draw();
		}		
		else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			//길드가 존재하지 않습니다.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
		else
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	private void SendVisit()
	{
		FriendVisit.Instance.OnVisit(m_GarmunMemberData.NickName, m_GarmunMemberData.level, m_GarmunMemberData.dbIndex);
	}
}
