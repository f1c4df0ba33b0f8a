/*
 * Runs a seven-day special attendance stamp window for one event type. Init wires the child
 * objects once and hides the window, then Show calls Draw. Draw compares the current UTC+8 hour
 * with the event start from the attendance table, refreshes the player's AttendInfo and shows a
 * stamp for each day already attended. The attend button, or Close while today's reward is
 * unclaimed, sends an EVENT_LOGIN_ATTEND request. A successful reply stores the server's count in
 * the player data and stamps that day. IsOpenSpecialAttend repeats the start-time check without
 * touching any UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using static noblesse.Common;
using NobTableData;

public class WindowSpecialAttend : MonoBehaviour
{
	[SerializeField]
	private Transform m_transform;

	[SerializeField]
	public Define.AttendType m_type;

	private UITexture m_texture;

	/// <summary>
	/// Stamp objects "Mark/0" to "Mark/6"; index i is the stamp for attendance count i + 1.
	/// </summary>
	private List<GameObject> prefab_checks;

	private NoblessButton m_btnAttend;
	private NoblessButton m_btnClose;

	/// <summary>
	/// Must run before Show, because every other method uses the cached children. Buttons are bound
	/// by method name, so renaming GetSpecialAttend or Close breaks them. The window stays inactive
	/// until Draw finds the event open.
	/// </summary>
	public void Init(Define.AttendType type)
	{
		m_type = type;
		m_transform = base.transform;

		m_texture = m_transform.Find("Texture").GetComponent<UITexture>();
		m_texture.mainTexture = null;

		prefab_checks = new List<GameObject>(7) ;

		for (int i = 0; i < 7; i++) {
			GameObject obj = m_transform.Find ("Mark/" + i).gameObject;
			obj.SetActive (false);
			prefab_checks.Add (obj);
		}

		m_btnAttend = m_transform.Find("btnAttend").GetComponent<NoblessButton>();
		m_btnAttend.setMethod(this.gameObject, "GetSpecialAttend");
		m_btnAttend.IsScaleChange = false;

		m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(this.gameObject, "Close");

		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// 특별 출석 보상
	/// </summary>
	void Draw()
	{
		// Shifts UTC by 8 hours and builds a zero-padded yyyyMMddHH number. For example, year Y,
		// month 3, day 5, hour 7 gives Y followed by "030507", so plain integer order matches time
		// order.
		DateTime serverTime = DateTime.UtcNow.AddHours(8);
		string month = (serverTime.Month < 10) ? Util.CombineString("0", serverTime.Month.ToString()) : serverTime.Month.ToString();
		string day = (serverTime.Day < 10) ? Util.CombineString("0", serverTime.Day.ToString()) : serverTime.Day.ToString();
		string hour = (serverTime.Hour < 10) ? Util.CombineString("0", serverTime.Hour.ToString()) : serverTime.Hour.ToString();

		string serverDate = Util.CombineString(serverTime.Year.ToString(), month, day, hour);

		if(m_type == Define.AttendType.ATTEND_TYPE_EVENT_1)
			m_texture.mainTexture = ResourcesLoader.Load("UITexture/SpecialPackage/Attend_Event_1_dither") as Texture;
		else
			m_texture.mainTexture = ResourcesLoader.Load("UITexture/SpecialPackage/Attend_Event_2_dither") as Texture;

		//check info
		AttendInfo attendinfo = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo( m_type);
		// A count of 0 means no attendance yet, so it is clamped to 1 to read the first table row.
		int attendCnt = attendinfo.attend_cnt == 0 ? 1 : attendinfo.attend_cnt;
		EventAttendTableData spcAttendData = Singleton<WorldData>.Instance.m_tableLoader.GetEventAttendTableData((int)m_type, attendCnt);
		
		if (spcAttendData != null)
		{
			// The table stores its start fields as strings. They are padded in the same way as the
			// server time so both numbers compare digit for digit.
			string startMonth = (int.Parse(spcAttendData.AttendStartMonth) < 10) ? Util.CombineString("0", spcAttendData.AttendStartMonth) : spcAttendData.AttendStartMonth.ToString();
			string startDay = (int.Parse(spcAttendData.AttendStartDay) < 10) ? Util.CombineString("0", spcAttendData.AttendStartDay) : spcAttendData.AttendStartDay.ToString();
			string startHour = (int.Parse(spcAttendData.AttendStartHour) < 10) ? Util.CombineString("0", spcAttendData.AttendStartHour) : spcAttendData.AttendStartHour.ToString();

			string startDate = Util.CombineString(spcAttendData.AttendStartYear.ToString(), startMonth, startDay, startHour);
			int attend_start_date = int.Parse(startDate);


			// Before the start hour, the window shows a toast, stays hidden and draws no stamps.
			if( int.Parse(serverDate) < attend_start_date)
			{				
				Debuger.FixMe("특별출석 시작이 되지 않았다.." + attend_start_date);
				CommonMsgBox.ShowToastMessage ("活动还没有开始");
				this.gameObject.SetActive (false);
				return;

			}

			// A different start value means a new event period. The local record is reset, so old
			// stamps and the claimed flag do not carry over.
			if( attend_start_date != attendinfo.attend_start )// 이벤트 날짜 틀림 횟수를 0으로 이니셜 시킴.
			{
				attendinfo.attend_cnt = 0;
				attendinfo.attend_reward = false;
				attendinfo.attend_start = attend_start_date;

			} 

			// Stamps are only switched on here, never off, since Init already hid them all.
			for(int i = 0; i < attendinfo.attend_cnt; i++)
			{
				prefab_checks [i].SetActive (true);
			}

			this.gameObject.SetActive (true);

		}

	}

	public void Show()
	{
		Draw();
	}

	// 특별출석 보상 - 보상 서버에 알림
	void GetSpecialAttend()
	{
		// The claimed flag is checked locally first, so no request is sent once today's reward is
		// marked.
		if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo( m_type).attend_reward)
		{
			CommonMsgBox.ShowToastMessageByStringKey( "UiText_356");
			return;
		}	

		Req req = new Req();
		req.protocol = Protocol.name.EVENT_LOGIN_ATTEND;
		req.event_login_attend = new noblesse.Packet.EventLoginAttend.Req();
		req.event_login_attend.attend_type = m_type;
		// The same handler is passed for both callbacks, so OnReciveRewardSpecialAttend sorts out
		// every outcome by its result code.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveRewardSpecialAttend, OnReciveRewardSpecialAttend, true);
	}

	void OnReciveRewardSpecialAttend(noblesse.Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			int attend_cnt = res.event_login_attend.attend_cnt;

			// Stores the server's count and sets the claimed flag, so later Close calls do not
			// send the request again.
			Singleton<WorldData>.Instance.m_playerData.SetAttendInfo(m_type, attend_cnt, true);

			string notice = string.Format(LanguageManager.GetText("UiText_774"), attend_cnt);
			CommonMsgBox.ShowToastMessage(notice);

			if (EventLobbyPresent.instance != null)
			{
				EventLobbyPresent.instance.IsRefresh = true;
				LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			}

			// Reads the count back from player data and stamps index count − 1. For example, a
			// count of 3 shows "Mark/2".
			AttendCheckPlay(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(m_type).attend_cnt);
		}
		else if(res.result == Result.tag.DUPLICATION_REWARD || res.result == Result.tag.EVENT_ATTEND_NOT_OPEN)
		{
			CommonMsgBox.ShowToastMessageByStringKey( "UiText_356");
		}
		else
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	// 특별 출석 도장
	private void AttendCheckPlay(int attendCnt)
	{
		prefab_checks[attendCnt - 1].gameObject.SetActive(true);

		if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(m_type) == null)
		{
			Debuger.LogError("not found attend info, contact server part");
		}
	}

    /// <summary>
    /// Claims an unclaimed reward automatically before hiding the window, then hands control back
    /// to LobbyUIManager.CheckNext.
    /// </summary>
    public void Close()
    {
        if (!Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(m_type).attend_reward)
        {
            GetSpecialAttend();
        }

        this.gameObject.SetActive(false);
        LobbyUIManager.Instance.CheckNext();

    }

    /// <summary>
    /// Uses only the first table row of the given type and the same UTC+8 yyyyMMddHH comparison. It
    /// returns true from the start hour onward and false when the start is later or no row exists.
    /// </summary>
    public bool IsOpenSpecialAttend( Define.AttendType type)
    {
        bool isOpen = false;

        DateTime serverTime = DateTime.UtcNow.AddHours(8);
        string month = (serverTime.Month < 10) ? Util.CombineString("0", serverTime.Month.ToString()) : serverTime.Month.ToString();
        string day = (serverTime.Day < 10) ? Util.CombineString("0", serverTime.Day.ToString()) : serverTime.Day.ToString();
        string hour = (serverTime.Hour < 10) ? Util.CombineString("0", serverTime.Hour.ToString()) : serverTime.Hour.ToString();

        string serverDate = Util.CombineString(serverTime.Year.ToString(), month, day, hour);

        
        EventAttendTableData spcAttendData = Singleton<WorldData>.Instance.m_tableLoader.GetEventAttendTableData((int)type, 1); 

        if (spcAttendData != null)
        {
            string startMonth = (int.Parse(spcAttendData.AttendStartMonth) < 10) ? Util.CombineString("0", spcAttendData.AttendStartMonth) : spcAttendData.AttendStartMonth.ToString();
            string startDay = (int.Parse(spcAttendData.AttendStartDay) < 10) ? Util.CombineString("0", spcAttendData.AttendStartDay) : spcAttendData.AttendStartDay.ToString();
            string startHour = (int.Parse(spcAttendData.AttendStartHour) < 10) ? Util.CombineString("0", spcAttendData.AttendStartHour) : spcAttendData.AttendStartHour.ToString();

            string startDate = Util.CombineString(spcAttendData.AttendStartYear.ToString(), startMonth, startDay, startHour);
            int attend_start_date = int.Parse(startDate);

            if (int.Parse(serverDate) < attend_start_date)
            {
                isOpen = false;
                return isOpen;
            }
            else
            {
                isOpen = true;
                return isOpen;
            }
        }

        else return isOpen;
    }


}
