/*
 * Runs the guild member grade-change popup. Init wires the panel's buttons and builds a character
 * slot once. setData is then called for each target member: it fills the slot and labels, picks
 * the grade buttons the viewer gets, and shows the panel. The viewer's own grade is looked up by
 * nickname in the guild member list, and it decides both the button layout and whether a change is
 * allowed. Grade buttons only record a numeric choice in responseGrade and move a highlight. The
 * OK button then either opens a confirmation for handing over the master role (choice 1) or sends
 * a grade-change request, and a successful reply updates cached grades, redraws the guild manager
 * view and closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class MemberGradeChange : MonoBehaviour
	{
		private Transform m_transform;
		private GarmunMemberData							m_memberData;
		/// <summary>
		/// The four grade buttons ChangeTarget/btn_0 to btn_3 in index order; SetToogleLabel
		/// relabels and rebinds them according to the viewer's grade.
		/// </summary>
		private List<NoblessButton>							m_btns;
		/// <summary>
		/// Highlight object that is reparented under whichever grade button was last clicked.
		/// </summary>
		private GameObject									m_selectBtn;
		private NoblessButton 								m_btnOk;
		private NoblessButton 								m_btnClose;
		private SlotData									m_slotData;
		private	UILabel										m_lbTargetNickName;
		private UILabel										m_lbTargetGrade;
		
		/// <summary>
		/// Set by setData; true only when the target's numeric grade is greater than the viewer's,
		/// and checked before any request is sent.
		/// </summary>
		private bool isChange;
		/// <summary>
		/// Chosen grade as an int; setData seeds it with the target's current grade, so pressing OK
		/// without picking a grade hits the same-grade check.
		/// </summary>
		private int 		responseGrade;
		
		/// <summary>
		/// Must run before setData, which uses the slot, labels and button list built here; the
		/// panel is left hidden at the end.
		/// </summary>
		public void Init ()
		{
			m_transform	= transform;
			m_btnOk = m_transform.Find("BG_Round_100/btn_ok").GetComponent<NoblessButton>();
			m_btnOk.setMethod(gameObject, "SendGarmunMemberChange");
			m_btnClose	= m_transform.Find("BG_Round_100/btn_cancel").GetComponent<NoblessButton>();
			m_btnClose.setMethod(gameObject, "Close");
			
			m_btns = new List<NoblessButton>();
			// Exactly four buttons are looked up, and SetToogleLabel indexes 0 to 3 directly.
			for(int i = 0; i < 4; i++)
			{
				m_btns.Add(m_transform.Find("ChangeTarget/btn_" + i).GetComponent<NoblessButton>());
				m_transform.Find("ChangeTarget/btn_" + i).GetComponent<NoblessButton>().IsScaleChange = false;
			}
			m_selectBtn = m_transform.Find("ChangeTarget/selectBtn").gameObject;
			
			// The slot is created in code under ChangeTarget and offset 78 units up; each call to
			// Init would add another slot.
			GameObject slot = GameObject.Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
			slot.transform.parent = m_transform.Find("ChangeTarget").transform;
			slot.transform.localPosition = new Vector3(0f, 78f, 0f);
			slot.transform.localScale = Vector3.one;
			SlotData data = slot.GetComponent<SlotData>();
			data.Init(true, null, "empty", false);
			data.GetComponent<NoblessButton>().IsScaleChange = false;
			m_slotData = data;
			
			m_lbTargetNickName	= m_transform.Find("ChangeTarget/name").GetComponent<UILabel>();
			m_lbTargetGrade = m_transform.Find("ChangeTarget/grade").GetComponent<UILabel>();
			NGUITools.SetActive(m_transform.gameObject, false);
		}
		
		public void setData(GarmunMemberData data)
		{
			m_memberData = data;
			NobDefine.MemberGrade style = NobDefine.MemberGrade.None;
			
			List <GarmunMemberData> guildMember = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
			for(int i = 0; i < guildMember.Count; i++)
			{
				if( guildMember[i].NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
				{
					style = guildMember[i].grade;
					break;
				}
			}
			
			// Elite and Normal viewers cannot change grades here: the target is dropped and the
			// panel is not shown.
			if( style == NobDefine.MemberGrade.Garmun_Grade_Elite || style == NobDefine.MemberGrade.Garmun_Grade_Normal)
			{
				m_memberData = null;
				return;
			}
			
			CharData cData = new CharData(m_memberData.leaderInfo.item_id);
			cData.str = m_memberData.leaderInfo.enchant_lv;
			cData.level = m_memberData.leaderInfo.level;
			m_slotData.SetCharData(cData, false, false, false, false);
			
			// A non-empty title is prefixed with a space, e.g. title T and name N give "T N".
			if(m_memberData.fiercebattleTitle == string.Empty)
				m_lbTargetNickName.text = m_memberData.NickName;
			else
				m_lbTargetNickName.text = m_memberData.fiercebattleTitle + " " + m_memberData.NickName;
			
			m_lbTargetGrade.text = LanguageManager.GetText("GuildGrade." + (int)m_memberData.grade);
			m_selectBtn.SetActive(false);
			// The highlight stays hidden until a grade button is clicked, and the choice starts as
			// the target's current grade.
			responseGrade = (int)m_memberData.grade;
			SetToogleLabel(style);
			
			// Example: viewer grade value 2 and target value 3 gives true; an equal or lower
			// target value gives false, and SendGarmunMemberChange then refuses with a toast.
			isChange = ((int)m_memberData.grade > (int)style) ? true : false;
			NGUITools.SetActive(m_transform.gameObject, true);
		}
		
		/// <summary>
		/// Replaces any open lobby popup with a confirmation naming the target; confirming calls
		/// SendGarmunMasterDelegate and cancelling calls Close on this object.
		/// </summary>
		void RequestGarmunMasterDelegate()
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_508"), string.Format(LanguageManager.GetText("UiText_509"), m_memberData.NickName),
			LanguageManager.GetText("UiText_510"), LanguageManager.GetText("UiText_511"), string.Empty, gameObject, "SendGarmunMasterDelegate", 2, null, "Close");
		}
		
		/// <summary>
		/// Sends the master-change request with the target's dbIndex; the same handler is passed
		/// for both callbacks of Send.
		/// </summary>
		void SendGarmunMasterDelegate()
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			
			noblesse.Req packet = new noblesse.Req();
			packet.protocol = noblesse.Protocol.name.GUILD_MASTER_CHANGE;
			packet.guild_master_change = new noblesse.Packet.GuildMasterChange.Req();
			packet.guild_master_change.member_uid = m_memberData.dbIndex;
			Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnGarmunMasterDelegate, OnGarmunMasterDelegate);
		}
		
		/// <summary>
		/// On success the cached grades are swapped locally, with no refetch before redrawing: the
		/// viewer's own member entry becomes SubMaster and the target becomes Master.
		/// </summary>
		void OnGarmunMasterDelegate(noblesse.Ack res)
		{
			if(res.result == noblesse.Result.tag.SUCCESS)
			{
				CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_512"), m_memberData.NickName));
				Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade = NobDefine.MemberGrade.Garmun_Grade_SubMaster;
				m_memberData.grade = NobDefine.MemberGrade.Garmun_Grade_Master;
				OnGarmunManager.instance.Draw();
				Close();
				return;
			}
			else if(res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
				return;
			}
			
			// Any other result code goes to the shared network error handler, and the popup stays
			// open.
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
		}
		
		/// <summary>
		/// The four OnClick handlers differ only in the number they store. Each finds the button
		/// whose assigned grade casts to that number and parents the highlight at its centre. If no
		/// button has that grade, the highlight stays where it was, but responseGrade still
		/// changes.
		/// </summary>
		void OnClickMasterChange()
		{
			responseGrade = 1;
			for(int i = 0; i < m_btns.Count; ++i)
			{
				if((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade)
				{
					m_selectBtn.transform.parent = m_btns[i].transform;
					m_selectBtn.transform.localPosition = Vector3.zero;
					m_selectBtn.SetActive(true);
					break;
				}
			}
		}
		
		void OnClickSubMasterChange()
		{
			responseGrade = 2;
			for(int i = 0; i < m_btns.Count; ++i)
			{
				if((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade)
				{
					m_selectBtn.transform.parent = m_btns[i].transform;
					m_selectBtn.transform.localPosition = Vector3.zero;
					m_selectBtn.SetActive(true);
					break;
				}
			}
		}
		
		void OnClickEliteChange()
		{
			responseGrade = 3;
			for(int i = 0; i < m_btns.Count; ++i)
			{
				if((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade)
				{
					m_selectBtn.transform.parent = m_btns[i].transform;
					m_selectBtn.transform.localPosition = Vector3.zero;
					m_selectBtn.SetActive(true);
					break;
				}
			}
		}
		
		void OnClickMemberChange()
		{
			responseGrade = 4;
			for(int i = 0; i < m_btns.Count; ++i)
			{
				if((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade)
				{
					m_selectBtn.transform.parent = m_btns[i].transform;
					m_selectBtn.transform.localPosition = Vector3.zero;
					m_selectBtn.SetActive(true);
					break;
				}
			}
		}
		
		/// <summary>
		/// Checks run in order. First comes the permission from setData. Then choice 1 diverts to
		/// the master hand-over confirmation before the same-grade check. Then a choice equal to
		/// the target's current grade is rejected. Only after all three is the change-grade request
		/// built with the chosen grade as an int.
		/// </summary>
		void SendGarmunMemberChange()
		{
			if(!isChange)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_513"));
				return;
			}
			
			if(responseGrade == 1)
			{
				RequestGarmunMasterDelegate();
				return;
			}
			
			if((int)m_memberData.grade == responseGrade)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_514"));
				return;
			}
			
			noblesse.Req packet = new noblesse.Req();
			packet.protocol = noblesse.Protocol.name.GUILD_CHANGE_GRADE;
			packet.guild_change_grade = new noblesse.Packet.GuildChangeGrade.Req();
			packet.guild_change_grade.member_uid = m_memberData.dbIndex;
			packet.guild_change_grade.change_grade = responseGrade;
			Singleton<NetWork.NetworkManager>.Instance.Send(packet, ReceiveGarmunMemberChange, ReceiveGarmunMemberChange);
		}
		
		/// <summary>
		/// On success the toast shows the name and the label for the chosen grade, and the cached
		/// member grade is set by casting responseGrade back to the enum.
		/// </summary>
		void ReceiveGarmunMemberChange(noblesse.Ack res)
		{
			if(res.result == noblesse.Result.tag.SUCCESS)
			{
				CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_515"), m_memberData.NickName, LanguageManager.GetText("GuildGrade." + responseGrade)));
				m_memberData.grade = (NobDefine.MemberGrade)responseGrade;
				OnGarmunManager.instance.Draw();
				Close();
				return;
			}
			else if(res.result == noblesse.Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_516"));
				return;
			}
			else if(res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
				return;
			}
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
		}
		
		/// <summary>
		/// A Master viewer gets all four buttons, bound to master, sub-master, elite and normal. A
		/// SubMaster viewer gets only buttons 1 and 2, bound to elite and normal, with 0 and 3
		/// hidden. Each button's GarmunGradeRender grade is the value the OnClick handlers match
		/// against.
		/// </summary>
		void SetToogleLabel(NobDefine.MemberGrade grade)
		{
			if(grade == NobDefine.MemberGrade.Garmun_Grade_Master)
			{
				m_btns[0].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_517");
				m_btns[0].setMethod(gameObject, "OnClickMasterChange");
				m_btns[0].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_Master;
				m_btns[0].gameObject.SetActive(true);
				
				m_btns[1].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_518");
				m_btns[1].setMethod(gameObject, "OnClickSubMasterChange");
				m_btns[1].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_SubMaster;
				m_btns[1].gameObject.SetActive(true);
				
				m_btns[2].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_519");
				m_btns[2].setMethod(gameObject, "OnClickEliteChange");
				m_btns[2].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_Elite;
				m_btns[2].gameObject.SetActive(true);
				
				m_btns[3].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_520");
				m_btns[3].setMethod(gameObject, "OnClickMemberChange");
				m_btns[3].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_Normal;
				m_btns[3].gameObject.SetActive(true);
			}
			else if(grade == NobDefine.MemberGrade.Garmun_Grade_SubMaster)
			{
				m_btns[0].gameObject.SetActive(false);
				
				m_btns[1].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_519");
				m_btns[1].setMethod(gameObject, "OnClickEliteChange");
				m_btns[1].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_Elite;
				m_btns[1].gameObject.SetActive(true);
				
				m_btns[2].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_520");
				m_btns[2].setMethod(gameObject, "OnClickMemberChange");
				m_btns[2].GetComponent<GarmunGradeRender>().grade = NobDefine.MemberGrade.Garmun_Grade_Normal;
				m_btns[2].gameObject.SetActive(true);
				
				m_btns[3].gameObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// Only hides the panel; the member data and current choice stay set until the next
		/// setData.
		/// </summary>
		public void Close()
		{
			NGUITools.SetActive(m_transform.gameObject, false);
		}
		
	}
