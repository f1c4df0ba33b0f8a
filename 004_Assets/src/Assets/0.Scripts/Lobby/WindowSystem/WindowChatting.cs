/*
 * Runs the social chat window: it builds a fixed pool of message rows once, then redraws them from
 * the shared chat store whenever a filter tab is chosen, a message arrives or the window is drawn.
 * Toggle change events route through OnToggleClick to UpdateWindow and then ToggleEvent, which
 * saves the chosen type in player prefs, filters WorldData.dic_Chat and fills the pool from the
 * newest message backwards. Sending goes through Submit or Submit_Channel, which check the chat or
 * guild connection first. The chosen type in m_curType is shared by drawing, filtering and
 * sending, so Init must run before Draw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using static noblesse.Protocol;
using ClientCommon;
using ProtoDefine;
using ProtoSerializer;
using System.Text.RegularExpressions;

/// <summary>
/// 사교활동 채팅 윈도우.
/// </summary>
public class WindowChatting : WindowBase {

	public static WindowChatting Instance;

	/// <summary>
	/// When false, the next UpdateWindow skips the tap sound once and then sets it back to true, so
	/// refreshes caused by incoming or sent messages stay silent.
	/// </summary>
	bool isToggleSound = false;

	Transform m_transform;

	UIScrollView m_scrollView;

	UIGrid m_grid;

	UIInput m_inputMsg;
	UIInput m_inputChannel;

	NoblessToggle m_toggleAll;
	NoblessToggle m_toggleNormal;
	NoblessToggle m_toggleSystem;
	NoblessToggle m_toggleGarmun;

	/// <summary>
	/// These public fields are read by name through the event parameters built in
	/// SetToggleOnChange, so each name must match the string passed there.
	/// </summary>
	public NobDefine.CHAT_TYPE type_All = NobDefine.CHAT_TYPE.ALL;
	public NobDefine.CHAT_TYPE type_Normal = NobDefine.CHAT_TYPE.NormalChat;
	public NobDefine.CHAT_TYPE type_Garmun = NobDefine.CHAT_TYPE.GarmunChat;
	public NobDefine.CHAT_TYPE type_System = NobDefine.CHAT_TYPE.SystemChat;

	// 현재 타입, 선택시 유지하기 위해
	NobDefine.CHAT_TYPE m_curType = NobDefine.CHAT_TYPE.ALL;

	//채팅채널만 보내버리는 버튼
	NoblessButton m_btnClose;

	UILabel m_curChannel;
	List<hyperlinkLabel> hyperLabelList = new List<hyperlinkLabel>();

	/// <summary>
	/// Init runs after the base setup, so the components found by path exist before Draw uses them.
	/// </summary>
	public override void UiInit() {
		base.UiInit ();

		Init ();
	}
	
	protected override void Draw()
	{
		base.Draw ();
		// Restores the filter saved by ToggleEvent; clicking its toggle and then calling
		// OnToggleClick redraws the rows for that type.
		m_curType = (NobDefine.CHAT_TYPE)BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixChatType);
		// Clear Msg
		m_inputMsg.value = string.Empty;
		Singleton<TCPNetwork>.Instance.start_network();

		m_curChannel.text = string.Format(LanguageManager.GetText("UiText_899"), Singleton<ChattingManager>.Instance.m_curChannel);

		if (LobbyUIManager.Instance != null)
		{
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}

		OnSelectToggleObject().NobOnClick(false);

		OnToggleClick (m_curType);
	}

	/// <summary>
	/// Maps m_curType to its tab; any type other than the four filter types gives null.
	/// </summary>
	NoblessToggle OnSelectToggleObject() {
		NoblessToggle target = null;

		if(m_curType == NobDefine.CHAT_TYPE.ALL) {
			target = m_toggleAll;
		}else if(m_curType == NobDefine.CHAT_TYPE.NormalChat) {
			target = m_toggleNormal;
		}else if(m_curType == NobDefine.CHAT_TYPE.SystemChat) {
			target = m_toggleSystem;
		}else if(m_curType == NobDefine.CHAT_TYPE.GarmunChat) {
			target = m_toggleGarmun;
		}

		return target;
	}

	void Init() {
		//core
		Singleton<ChattingManager>.Instance.RegisterChattingWindow (this);
		Instance = this;
		m_transform = this.transform;
		// Fixed panel depth 89 keeps the chat panel's draw order the same each time it opens.
		m_transform.GetComponent<UIPanel> ().depth = 89;

		//component
		m_scrollView = m_transform.Find ("scrollView").GetComponent<UIScrollView> ();
		m_grid = m_transform.Find ("scrollView/Grid").GetComponent<UIGrid> ();

		m_curChannel = m_transform.Find ("BG_Channel/ChannelText").GetComponent<UILabel>();

		m_inputMsg = m_transform.Find ("InputField").GetComponent<UIInput> ();
		// NGUI calls Submit by method name when the input is submitted, so renaming the method
		// breaks this binding.
		m_inputMsg.onSubmit.Add (new EventDelegate (this, "Submit"));

		m_inputChannel = m_transform.Find ("InputChannel").GetComponent<UIInput> ();
		m_inputChannel.onSubmit.Add (new EventDelegate (this, "Submit_Channel"));

		// toggle on change
		m_toggleAll = m_transform.Find ("Toggle_All").GetComponent<NoblessToggle> ();
		SetToggleOnChange (m_toggleAll, "type_All");

		m_toggleNormal = m_transform.Find ("Toggle_Normal").GetComponent<NoblessToggle> ();
		SetToggleOnChange (m_toggleNormal, "type_Normal");

		m_toggleSystem = m_transform.Find ("Toggle_System").GetComponent<NoblessToggle> ();
		SetToggleOnChange (m_toggleSystem, "type_System");

		m_toggleGarmun = m_transform.Find ("Toggle_Garmun").GetComponent<NoblessToggle> ();
		SetToggleOnChange (m_toggleGarmun, "type_Garmun");

		//close : 채팅채널만 꺼지는 버튼
		m_btnClose = m_transform.Find ("ButtonClose").GetComponent<NoblessButton> ();
		m_btnClose.setMethod (this.gameObject, "CloseWindow", string.Empty, string.Empty);

		// 채팅 메시지 최대 수만큼 프리팹 인스턴스 만들어서 보관
		for (int index = 0; index < NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT; index++) {
			GameObject obj = Instantiate (ResourcesLoader.Load("UI/Chatting/ChatMsg")) as GameObject;
			NGUITools.SetActive (obj, false);

			obj.transform.parent = m_grid.transform;
			obj.transform.localScale = Vector3.one;

			hyperlinkLabel hyper = obj.GetComponent<hyperlinkLabel> ();
			hyper.Init();

			hyperLabelList.Add (hyper);
		}

		m_grid.Reposition ();

		// default off
		NGUITools.SetActive (m_transform.gameObject, false);

		// Outside a dungeon, the preview line sits in the lobby top area. In a dungeon, its parent
		// is switched on first so Find can reach the preview, and the chat button is wired to open
		// the chat.
		if (DungeonManager.Instance == null)
		{
			Singleton<ChattingManager>.Instance.eventPreview = GameObject.Find("UI Root/Camera/TopArea/PreviewChatMsg").GetComponent<EventPreview>();
			Singleton<ChattingManager>.Instance.eventPreview.Init();
		}
		else
		{
			// 던전 UI 의 경우 로비에서 처럼 하나의 다른 오브젝트로 열게 하기 위해...
			NGUITools.SetActive(GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/PreviewPos").gameObject, true);
			Singleton<ChattingManager>.Instance.eventPreview = GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/PreviewPos/PreviewChatMsg").GetComponent<EventPreview>();
			Singleton<ChattingManager>.Instance.eventPreview.Init();

			NoblessButton previewButton = GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/Btn_Chat").GetComponent<NoblessButton>();
			previewButton.setMethod(Singleton<ChattingManager>.Instance.gameObject, "Show", string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Without a lobby manager the window closes itself; otherwise the lobby manager handles
	/// closing.
	/// </summary>
	public void CloseWindow()
    {
		// 채팅창 꺼보자
		if (LobbyUIManager.Instance == null)
		{
            this.Close();
        }
		else {
			LobbyUIManager.Instance.CloseWindow();
		}
	}

	public bool IsOpened() {
		return m_transform.gameObject.activeSelf;
	}

	void OnDestroy() {
		Instance = null;
	}

	/// <summary>
	/// The parameter binds this object's field named fieldValue, so OnToggleClick gets that field's
	/// CHAT_TYPE when the toggle changes.
	/// </summary>
	void SetToggleOnChange(NoblessToggle toggle, string fieldValue) {
		EventDelegate.Parameter param = new EventDelegate.Parameter(this, fieldValue);
		EventDelegate ed = new EventDelegate(this, "OnToggleClick");
		ed.parameters[0] = param;
		EventDelegate.Add(toggle.onChange, ed);
	}

	/// <summary>
	/// When not connected, this shows a toast, clears the input and asks for a connection; the user
	/// has to submit again afterwards.
	/// </summary>
	public void Submit_Channel()
	{
		// 채팅 서버와 연결 되지 않았을 경우..
		if (Singleton<TCPNetwork>.Instance.IsConnected() == false)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_900"));

			// input clear
			m_inputChannel.value = string.Empty;

			// 연결을 요청하고
			Singleton<TCPNetwork>.Instance.start_network();
			return;
		}

		// Guild chat has no channel number, so channel input is ignored in that mode and the text
		// stays.
		if (m_curType == NobDefine.CHAT_TYPE.GarmunChat) return;

		ushort channel;
		// Only values from 1 to LIMIT_CHAT_CHANNEL pass. For example "0", "abc" or "70000" all
		// fail, since 70000 does not fit in a ushort.
		if (!ushort.TryParse (m_inputChannel.value, out channel) || channel > NobDefine.Constant.LIMIT_CHAT_CHANNEL || channel == 0) {
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText("UiText_901"));
			m_inputChannel.value = string.Empty;
			return;
		}

		Singleton<ChattingManager>.Instance.m_curChannel = channel;

		// 채널번호 보냄
		Singleton<SendHandler>.Instance.CS_CHANGE_CHANNEL_NUM(channel);

		// lobby notice popup
		string formatStr = string.Format (LanguageManager.GetText("UiText_902"), m_inputChannel.value);
		ChatMsgStruct cms = new ChatMsgStruct (NobDefine.CHAT_TYPE.NoticeChat, formatStr, string.Empty, 
			NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);

		Singleton<ChattingManager>.Instance.Add (cms, false);

		// Clicking the current tab again redraws the rows, so the notice added above is shown.
		OnSelectToggleObject().NobOnClick(false);

		// input clear
		m_inputChannel.value = string.Empty;

		m_curChannel.text = string.Format(LanguageManager.GetText("UiText_899"), Singleton<ChattingManager>.Instance.m_curChannel);
	}
	
	/// <summary>
	/// Applies a channel number from outside this window: it stores the number, posts the same
	/// notice and updates the label, but sends nothing to the server.
	/// </summary>
	public void SetCurChannel(int channel)
	{
		Singleton<ChattingManager>.Instance.m_curChannel = channel;
		
		// lobby notice popup
		string formatStr = string.Format (LanguageManager.GetText("UiText_902"), channel);
		ChatMsgStruct cms = new ChatMsgStruct (NobDefine.CHAT_TYPE.NoticeChat, formatStr, string.Empty, 
		                                       NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);
		
		Singleton<ChattingManager>.Instance.Add (cms, false);
		
		m_curChannel.text = string.Format(LanguageManager.GetText("UiText_899"), channel);
	}

	/// <summary>
	/// The message itself is not used here; the redraw reads the shared chat store, and the sound
	/// flag is cleared so the refresh makes no tap sound.
	/// </summary>
	public void SetReceiveMessage(ChatMsgStruct cms)
	{
		isToggleSound = false;
		UpdateWindow (m_curType);
	}

	void Submit() {

		// special char input confirm 
		// NOTE: 특수문자를 포함한 특수문자열의 경우 메시지를 뿌릴 수 없으며 특수문자만으로 이루어진 메시지는 보낼 수 없습니다.
		if (!Regex.IsMatch(m_inputMsg.value , "^[\u2e80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9 ]+$"))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return;
		}

		// Only the guild tab sends guild chat; the All, Normal and System tabs all send
		// NormalChat.
		NobDefine.CHAT_TYPE sendChatType = (m_curType == NobDefine.CHAT_TYPE.GarmunChat ? m_curType : NobDefine.CHAT_TYPE.NormalChat);

		// NOTE: 가문 보낼수 있는지 체크
		if (sendChatType == NobDefine.CHAT_TYPE.GarmunChat)
		{
			if(Singleton<GarmunTCPNetwork>.Instance.IsConnected() == false)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_903"));
				
				// 연결을 요청하고
				Singleton<GarmunTCPNetwork>.Instance.start_network();
				return;
			}
		}
		else
		{
			// 채팅 서버와 연결 되지 않았을 경우..
			if (Singleton<TCPNetwork>.Instance.IsConnected() == false)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_900"));
				
				// 연결을 요청하고
				Singleton<TCPNetwork>.Instance.start_network();
				return;
			}
		}

		if (m_inputMsg.value != string.Empty)
		{
			PlayerData pData = Singleton<WorldData>.Instance.m_playerData;
			// The battle title, when present, goes before the nickname, separated by a space.
			string nickName = (pData.FierceBattleTitle == string.Empty ? pData.NickName : 
				Util.CombineString(pData.FierceBattleTitle, " ", pData.NickName));
			
			string sendStr = string.Empty;
			if(sendChatType == NobDefine.CHAT_TYPE.GarmunChat)
			{
				if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData() == null)
				{
					Debuger.Log("is not guild chat" + sendChatType);
					return;
				}

				// The guild name in brackets is put before the text, for example "[Rose]hi".
				// ToggleEvent and GetLastMessage read this prefix back through GetGarmunName to
				// keep only messages from the player's own guild.
				sendStr = Util.CombineString("[", Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName,
				                             "]", m_inputMsg.value);

				sendStr = ProfanityFilter.replace(sendStr);
			
				Singleton<GarmunSendHandle>.Instance.CS_CHAT_MSG((int)sendChatType, 0, 0, 0, nickName, sendStr,
				 	null, string.Empty);
			}
			else
			{
				sendStr = m_inputMsg.value;
				sendStr = ProfanityFilter.replace(sendStr);

				Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)sendChatType, 0, 0, 0, nickName, sendStr,
					null, string.Empty);
			}

			ChatMsgStruct cms = new ChatMsgStruct (sendChatType, sendStr, nickName, 
				NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);

			// The sent message is added to the local store straight away, with the flag set to
			// true.
			Singleton<ChattingManager>.Instance.Add (cms, true);
			isToggleSound = false;

			// input clear
			m_inputMsg.value = string.Empty;
		}
	}

	void OnToggleClick(NobDefine.CHAT_TYPE type) {
		UpdateWindow(type);
		// Scrolls to the end after the redraw so the newest message is in view.
		m_scrollView.SetDragAmount (1f, 1f, false);
	}

	void UpdateWindow(NobDefine.CHAT_TYPE type) {
		if (isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		}
		else
		{
			isToggleSound = true;
		}

		m_toggleAll.GetComponent<UIToggleChangeLabelColor> ().invalidate ();
		m_toggleNormal.GetComponent<UIToggleChangeLabelColor> ().invalidate ();
		m_toggleSystem.GetComponent<UIToggleChangeLabelColor> ().invalidate ();
		m_toggleGarmun.GetComponent<UIToggleChangeLabelColor> ().invalidate ();

		// Choosing the guild tab without a guild shows a toast and moves the selection back to
		// All, ending this pass.
		if (type == NobDefine.CHAT_TYPE.GarmunChat)
		{
			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData() == null)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_905"));
				m_toggleAll.NobOnClick(false);
				return;
			}
		}
				
		ToggleEvent(type);
	}

	public void ToggleEvent(NobDefine.CHAT_TYPE chatType){
		m_curType = chatType;
		BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixChatType, (int)m_curType);
		// Guild mode shows a fixed text in place of the channel number.
		m_curChannel.text = m_curType == NobDefine.CHAT_TYPE.GarmunChat ? LanguageManager.GetText("UiText_906") : string.Format(LanguageManager.GetText("UiText_899"), Singleton<ChattingManager>.Instance.m_curChannel);

		// 타입으로 필터 걸어서 넣기
		List<ChatMsgStruct> target = new List<ChatMsgStruct>();

		//garmun toggle, 채널변경버튼 enabled
		m_inputChannel.GetComponent<BoxCollider>().enabled = true;

		// Filter rules: guild mode keeps own-guild messages and notices; Normal or System keep
		// that type and notices; any other type keeps everything except guild messages from other
		// guilds.
		foreach (KeyValuePair<int, ChatMsgStruct> item in WorldData.dic_Chat)
		{
			ChatMsgStruct cms = item.Value;

			if (m_curType == NobDefine.CHAT_TYPE.GarmunChat)
			{
				if(cms.chatType == NobDefine.CHAT_TYPE.GarmunChat)
				{
					//garmun toggle, 채널변경버튼 disabled
					m_inputChannel.GetComponent<BoxCollider>().enabled = false;
					m_curChannel.text = LanguageManager.GetText("UiText_906");

					//chat의 가문명과 내 가문명이 같을 때만 list에 넣음
					string garmunName = ChattingManager.GetGarmunName(cms.chatMsg);
					
					//가문명비교
					if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals(garmunName))
					{
						target.Add(cms);
					}
				}else if(cms.chatType == NobDefine.CHAT_TYPE.NoticeChat)
				{
					target.Add(cms);
				}
			}
			else if(m_curType == NobDefine.CHAT_TYPE.NormalChat || m_curType == NobDefine.CHAT_TYPE.SystemChat)
			{
				if (cms.chatType == m_curType || cms.chatType == NobDefine.CHAT_TYPE.NoticeChat)
				{
					target.Add(cms);
				}
			}
			else
			{
				if (cms.chatType == NobDefine.CHAT_TYPE.GarmunChat)
				{
					//chat의 가문명과 내 가문명이 같을 때만 list에 넣음
					string garmunName = ChattingManager.GetGarmunName(cms.chatMsg);
					
					//가문명비교
					if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals(garmunName))
					{
						target.Add(cms);
					}
				}else{
					target.Add(cms);
				}
			}
		}

		for(int loop = 0; loop < hyperLabelList.Count; loop++) {
			hyperLabelList[loop].Reset();
		}

		// UI에 갱신
		int index = hyperLabelList.Count;
		bool first = true;
		Vector3 firstVector = Vector3.zero;

		for (int loop = 0; loop < target.Count; loop++)
		{
			if(loop < hyperLabelList.Count) {

				if(index == NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT) {
					if(first) {
						// The last row is placed at -DISTANCE_CHAT_MSG on y, and each earlier row
						// gets the local position of the row after it.
						firstVector = Vector3.zero - new Vector3(0, NobDefine.Constant.DISTANCE_CHAT_MSG, 0);
					}else {
						firstVector = hyperLabelList[index-1].transform.localPosition;
					}

				}
				// 현재로부터 순서대로
				hyperLabelList[index-1].SetData(target[target.Count-(loop+1)], index == NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT ? firstVector :hyperLabelList[index].transform.localPosition);
				index--;
			}
		}

		// With more than 18 matches, dragging stays on even when the content fits.
		if(target.Count > 18) {
			m_scrollView.disableDragIfFits = false;
		}else {
			m_scrollView.disableDragIfFits = true;
		}
	}

	/// <summary>
	/// Reads the last row, which ToggleEvent fills with the newest shown message. It returns an
	/// empty string when that row holds another guild's message.
	/// </summary>
	public string GetLastMessage() {
		string lastMsg = string.Empty;
		
		// garmun check.
		if(hyperLabelList[hyperLabelList.Count-1].m_cms.chatType == NobDefine.CHAT_TYPE.GarmunChat)
		{		//chat의 가문명과 내 가문명이 같을 때만 메시지를 가져옴
			string garmunName = ChattingManager.GetGarmunName(hyperLabelList[hyperLabelList.Count-1].m_cms.chatMsg);
			
			//가문명비교
			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals(garmunName))
			{
				lastMsg = hyperLabelList [hyperLabelList.Count - 1].GetMessage ();
			}
		}else
		{
			lastMsg = hyperLabelList [hyperLabelList.Count - 1].GetMessage ();
		}
		
		return lastMsg;
	}

	/// <summary>
	/// Re-clicking the current tab redraws the rows only while the window is visible.
	/// </summary>
	public void ReDraw() {
		if (m_transform.gameObject.activeSelf)
		{
			OnSelectToggleObject().NobOnClick(false);
		}
	}

	public NobDefine.CHAT_TYPE GetChatType()
	{
		return m_curType;
	}
}
