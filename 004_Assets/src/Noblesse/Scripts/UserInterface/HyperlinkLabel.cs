/*
 * Renders one chat row from a ChatMsgStruct and, for system messages, makes the reward text
 * clickable. SetData and SetMsgData choose labels, colour tags and positions by chat type and keep
 * a copy of the line in m_showMessage. System lines are built by GetSystemString from a localized
 * template, GetPathTitle and GetRewardItemData, with NGUI underline tags. A second hyperlinkLabel
 * is added to the notice label; its OnClick copies the parent row's m_cms and opens a character or
 * item popup through CommonMsgBox. Init must run before SetData because it binds every label
 * field.
 */
using UnityEngine;

/// <summary>
/// Data for one chat line; only chatType and chatMsg are required, and the sender, path, category,
/// item and mail fields default to empty, NONE, 0 or null.
/// </summary>
public struct ChatMsgStruct
{
	public NobDefine.CHAT_TYPE	chatType;
	public string				chatSendUser;			//보낸사람
	public NobDefine.CHAT_GETPAPH		nItemGetPath;			//获取途径
	public NobDefine.ITEM_CATEGORY		nItemCategory;			//아이템 종류
	public int					nItemID;				//아이템 id
	public string 				chatMsg;				//내용
	public ItemData				nItemData;				//아이템 데이터
	/// <summary>
	/// For PresentReceive lines this is read as '/'-separated fields: a category name first, an
	/// item index second.
	/// </summary>
	public string				nMailInfo;				//편지 정보

	public ChatMsgStruct( NobDefine.CHAT_TYPE type, string msg, string sendUser = "", NobDefine.CHAT_GETPAPH getPath = NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY category = NobDefine.ITEM_CATEGORY.NONE,int itemID =0, ItemData itemData = null, string mailInfo = "" )
	{
		chatType = type;
		chatSendUser = sendUser;

		nItemGetPath = getPath;
		nItemCategory = category;
		nItemID = itemID;

		chatMsg = msg;
		nItemData = itemData;

		nMailInfo = mailInfo;
	}
}


public class hyperlinkLabel : MonoBehaviour 
{
	/// <summary>
	/// The row's message data; the clickable child component gets its copy from the parent when
	/// clicked.
	/// </summary>
	public ChatMsgStruct m_cms;

	/// <summary>
	/// Text returned by GetMessage; SetMsgData rebuilds it on every call.
	/// </summary>
	private string m_showMessage;

	public void Init()
	{
		// These child paths must exist under this object, otherwise Find returns null and
		// GetComponent throws.
		sp_nickNameBG = transform.Find("sendUser/Sprite").GetComponent<UISprite>();
		lb_sendName = transform.Find("sendUser").GetComponent<UILabel>();
		lb_sendMsg = transform.Find ("sendMsg").GetComponent<UILabel> ();
		lb_noticeMsg = transform.Find ("noticeMsg").GetComponent<UILabel> ();
	}

	public string GetMessage()
	{
		return m_showMessage;
	}

	/// <summary>
	/// Natural width of the sender label, recorded by SetMsgData and used to place notice text
	/// after the name.
	/// </summary>
	private float systemWidth;

	public void SetData( ChatMsgStruct cms, Vector3 pos )
	{
		// Stored before SetMsgData so later clicks on the child label read this data.
		m_cms = cms;

		SetMsgData (m_cms,pos);

		// System lines anchor the sender at its left edge at x = -530 and hide the nickname
		// background; other types centre it at x = -440.
		lb_sendName.pivot =  cms.chatType == NobDefine.CHAT_TYPE.SystemChat ? UIWidget.Pivot.Left : UIWidget.Pivot.Center;
		lb_sendName.transform.localPosition =  cms.chatType == NobDefine.CHAT_TYPE.SystemChat ? new Vector3 (-530.0f, 0.0f, 0.0f) : new Vector3 (-440.0f, 0.0f, 0.0f);
		NGUITools.SetActive (sp_nickNameBG.gameObject, cms.chatType == NobDefine.CHAT_TYPE.SystemChat ? false : true);
		// The row is activated only after its labels are filled.
		NGUITools.SetActive (gameObject, true);
	}

	public void SetMsgData(ChatMsgStruct cms,Vector3 pos)
	{
		// An empty sender hides the name label, but its text and width are still set below.
		NGUITools.SetActive (lb_sendName.gameObject, cms.chatSendUser == string.Empty ? false : true);
		
		lb_sendName.text = cms.chatSendUser;
		// Natural size makes the width follow the text, which positions the notice label for
		// system lines.
		lb_sendName.AssumeNaturalSize();
		systemWidth = lb_sendName.width;
		

		// Default "sender : message" form; the system, Garmun and notice branches overwrite it,
		// while NormalChat and unknown types keep it.
		m_showMessage = Util.CombineString (cms.chatSendUser, " : ", cms.chatMsg);

		
		if (cms.chatType == NobDefine.CHAT_TYPE.NormalChat) 
		{
			lb_sendMsg.transform.localPosition = new Vector3(-320.0f, 10.0f, 0.0f);
			lb_sendMsg.text = Util.CombineString ("[FFFFFF]", cms.chatMsg, "[-]");
			
			
			NGUITools.SetActive (lb_sendMsg.gameObject,true);
			NGUITools.SetActive (lb_noticeMsg.gameObject,false);
			
		} 
		else if (cms.chatType == NobDefine.CHAT_TYPE.SystemChat) 
		{
			// The notice label takes clicks only for system lines; NoticeChat disables the same
			// collider.
			lb_noticeMsg.GetComponent<BoxCollider> ().enabled = true;
			string tempMsg = GetSystemString (cms);
			
			// The added component is what receives OnClick on the notice label; it is added once
			// and reused afterwards.
			if (lb_noticeMsg.GetComponent<hyperlinkLabel> () == null) 
			{
				lb_noticeMsg.gameObject.AddComponent<hyperlinkLabel> ();
			}
			
			// Starts the text right after the sender name: a name 120 wide gives x = -496 + 120 =
			// -376.
			lb_noticeMsg.transform.localPosition =  new Vector3 (-496.0f, 0.0f, 0.0f) + new Vector3(systemWidth,0.0f, 0.0f); 
			lb_noticeMsg.text = tempMsg;
			
			// System lines drop the " : " separator and store the translated text.
			m_showMessage = Util.CombineString (cms.chatSendUser, " ", tempMsg);
			
			// Because lb_sendMsg is hidden here, the setCollder call that follows always sizes the
			// notice label's collider.
			NGUITools.SetActive (lb_sendMsg.gameObject,false);
			NGUITools.SetActive (lb_noticeMsg.gameObject,true);
			
			// col로 하이퍼 링크 주소를 줄여보자
			setCollder (lb_sendMsg.gameObject.activeSelf ? lb_sendMsg : lb_noticeMsg);
		} 
		else if (cms.chatType == NobDefine.CHAT_TYPE.GarmunChat) 
		{
			// ]제거 
			int n = cms.chatMsg.IndexOf (']');
			// Everything up to and including the first ']' is dropped, e.g. "[x]hi" shows "hi";
			// with no ']' IndexOf gives -1 and the whole message is kept.
			lb_sendMsg.transform.localPosition = new Vector3(-320.0f, 10.0f, 0.0f);
			lb_sendMsg.text = string.Format("[0054FF]{0}[-]", cms.chatMsg.Substring (n + 1));
			
			m_showMessage = Util.CombineString(cms.chatSendUser, " : ", cms.chatMsg.Substring(n+1));
			
			
			NGUITools.SetActive (lb_sendMsg.gameObject,true);
			NGUITools.SetActive (lb_noticeMsg.gameObject,false);
		} 
		else if (cms.chatType == NobDefine.CHAT_TYPE.NoticeChat) 
		{
			// Notice lines are not clickable and sit at a fixed x regardless of sender width.
			lb_noticeMsg.GetComponent<BoxCollider>().enabled = false;
			lb_noticeMsg.transform.localPosition = new Vector3 (-554.0f, 0.0f, 0.0f); 
			lb_noticeMsg.text = Util.CombineString("[FFC70AFF]", cms.chatMsg, "[-]");
			
			// Unlike the other branches, the stored copy here keeps the colour tags.
			m_showMessage = Util.CombineString(cms.chatSendUser,"[FFC70AFF]", cms.chatMsg, "[-]");
			
			NGUITools.SetActive (lb_sendMsg.gameObject,false);
			NGUITools.SetActive (lb_noticeMsg.gameObject,true);
		} 
		else 
		{
			// Unknown types only log; the labels keep whatever they showed before.
			Debuger.LogError("undeifned chat type" + cms.chatType  + "msg :: " + cms.chatMsg);
		}		
	}

	void show()
	{
		// No popup opens while a DungeonManager instance exists.
		if (DungeonManager.Instance != null)
			return;
		
		if (m_cms.nItemID == 0)
		{
			Debuger.Log("nItemID is 0, error");
			return;
		}
		
		// Only system lines open a popup.
		if (m_cms.chatType != NobDefine.CHAT_TYPE.SystemChat )
			return;

		// Characters are looked up by nItemID and shown through a new CharData; every other
		// category shows the stored nItemData.
		if (m_cms.nItemCategory == NobDefine.ITEM_CATEGORY.Character)
		{
			// If GetCharData returns null, reading tableIndex throws.
			NobTableData.CharTableData table = Singleton<WorldData>.Instance.m_tableLoader.GetCharData (m_cms.nItemID);
			CharData charData = new CharData(table.tableIndex);
		
			CommonMsgBox.instance.ShowCharInfoPopup(charData, null, false);
		}
		else
		{
			CommonMsgBox.instance.DrawChattingItemInfoPopup(m_cms.nItemData);
		}					
	}
	
	/// <summary>
	/// Maps the acquisition path to a localized title wrapped in an NGUI colour tag; unlisted paths
	/// log and return an empty string.
	/// </summary>
	private string GetPathTitle( ChatMsgStruct cms )
	{
		string strMsg = string.Empty;

		switch( cms.nItemGetPath )
		{
		case NobDefine.CHAT_GETPAPH.Gacha_Normal_Hero		:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.001"));		break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Hero			:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.002"));		break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Hero10		:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.003"));		break;
		
		case NobDefine.CHAT_GETPAPH.Gacha_Normal_Item		:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.004"));		break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Item			:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.005"));		break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Item10		:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.006"));		break;

		case NobDefine.CHAT_GETPAPH.Character_Combine		:		strMsg = string.Format("[1DFFF5FF]{0}[-]",LanguageManager.GetText("UiText_328"));		break;
		case NobDefine.CHAT_GETPAPH.Character_Evolution		:		strMsg = string.Format("[1DFFF5FF]{0}[-]",LanguageManager.GetText("UiText_329"));		break;
		case NobDefine.CHAT_GETPAPH.Character_Awaken		:		strMsg = string.Format("[1DFFF5FF]{0}[-]",LanguageManager.GetText("UiText_330"));		break;
		case NobDefine.CHAT_GETPAPH.Character_Convert       :		strMsg = string.Format("[1DFFF5FF]{0}[-]",LanguageManager.GetText("UiText_331"));       break;
		case NobDefine.CHAT_GETPAPH.Item_Evolution			:		strMsg = string.Format("[1DFFF5FF]{0}[-]",LanguageManager.GetText("UiText_332"));		break;

		case NobDefine.CHAT_GETPAPH.SubItem_Upgrade			:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("soulweapon_03"));		break;
		case NobDefine.CHAT_GETPAPH.SubItem_mix				:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("soulweapon_04"));		break;

		case NobDefine.CHAT_GETPAPH.Gacha_Super_Hero			:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.004"));		break;
		case NobDefine.CHAT_GETPAPH.Gacha_Super_Hero10		:		strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("ShopItem.005"));		break;
		case NobDefine.CHAT_GETPAPH.PresentReceive		:	
		{
			// Field [0] is compared with a category name and field [1] is parsed as an item index.
			string[] presentIndex = cms.nMailInfo.Split('/');
			
			// Compares against only the first 16 characters of the enum name.
			if (presentIndex[0] == NobDefine.PRESENT_CATEGORY.Tower_Dungeon_Reward.ToString().Substring (0, 16))
			{
				strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("UiText_333"));
			}
			else
			{

				int index = 0;
				// A non-numeric or zero index leaves the title empty.
				int.TryParse (presentIndex [1], out index);
				if (index != 0)
				{
					// An index with no item row falls back to the UiText_334 text; otherwise the
					// item's own name is shown.
					if (Singleton<WorldData>.Instance.m_tableLoader.GetItemData (int.Parse (presentIndex [1])) == null) 
					{
						strMsg = string.Format("[FF8A00]{0}[-]",LanguageManager.GetText("UiText_334"));
					} 
					else 
					{
						strMsg = Util.CombineString ("[FF8A00]", Singleton<WorldData>.Instance.m_tableLoader.GetItemData (int.Parse (presentIndex [1])).name, "[-]");
					}
				}
			}					
		}		
			break;
									
		default : Debuger.Log("undefined type : " + cms.nItemGetPath); break;
		}


		return strMsg;
	}

	/// <summary>
	/// Builds the reward text from the UiText_335 template with a level value and a name: nItemID
	/// is first tried as a character id, and only when that lookup returns null is it read as an
	/// item id.
	/// </summary>
	private string GetRewardItemData( ChatMsgStruct cms )
	{
		string strMsg = string.Empty;

		if( Singleton<WorldData>.Instance.m_tableLoader.GetCharData(cms.nItemID) == null )		//아이템
		{
			NobTableData.ItemTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData (cms.nItemID);
			
			// The grade is passed as its integer value; grades SS, S, A and B get their own colour
			// tag, other grades stay uncoloured.
			strMsg = string.Format(LanguageManager.GetText("UiText_335"), ((int)itemTable.grade),itemTable.name);

			if (itemTable.grade == NobDefine.ITEM_GRADE.SS) 									strMsg = string.Format("[FF0000]{0}[-]", strMsg);
			else if (itemTable.grade == NobDefine.ITEM_GRADE.S)									strMsg = string.Format("[FFC70A]{0}[-]", strMsg);
			else if (itemTable.grade == NobDefine.ITEM_GRADE.A)									strMsg = string.Format("[F84C24]{0}[-]", strMsg);
			else if (itemTable.grade == NobDefine.ITEM_GRADE.B)									strMsg = string.Format("[CC33CC]{0}[-]", strMsg);
		}
		else																										//캐릭터
		{
			NobTableData.CharTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetCharData (cms.nItemID);

			strMsg = string.Format (LanguageManager.GetText ("UiText_335"), (itemTable.value), itemTable.name);
			
			// originValue 6 takes priority; otherwise values equal to 6, 5 or 4 are tagged, with 5
			// and 4 sharing a tag, so value 5 with originValue 3 looks like value 4, while value 3
			// stays plain.
			if (itemTable.originValue.Equals (6))  													strMsg = string.Format ("[C600FF]{0}[-]", strMsg);
			else {
				if (itemTable.value.Equals (6))  													strMsg = string.Format ("[F84C24]{0}[-]", strMsg);
				else if (itemTable.value.Equals (5))  												strMsg = string.Format ("[FFC70A]{0}[-]", strMsg);
				else if (itemTable.value.Equals (4))  												strMsg = string.Format ("[FFC70A]{0}[-]", strMsg);
			}
		}


		return strMsg;
	}

	/// <summary>
	/// Builds the clickable system line: picks a template by path, fills {0} with the underlined
	/// path title and {1} with the reward text, runs the result through JosaTranslator, then
	/// underlines the reward text as well.
	/// </summary>
	private string GetSystemString(ChatMsgStruct cms)
	{
		string strMsg = string.Empty;

		// Paths not listed log and leave the template empty.
		switch ( cms.nItemGetPath)
		{
		case NobDefine.CHAT_GETPAPH.Gacha_Normal_Hero			:		strMsg = LanguageManager.GetText("00191");			break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Hero			:		strMsg = LanguageManager.GetText("00191");			break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Hero10			:		strMsg = LanguageManager.GetText("00191");			break;
						
		case NobDefine.CHAT_GETPAPH.Gacha_Normal_Item			:	    strMsg = LanguageManager.GetText("00191");			break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Item			:	    strMsg = LanguageManager.GetText("00191");			break;
		case NobDefine.CHAT_GETPAPH.Gacha_High_Item10			:		strMsg = LanguageManager.GetText("00191");			break;
						
		case NobDefine.CHAT_GETPAPH.Character_Combine			:		strMsg = LanguageManager.GetText("00192");			break;
		case NobDefine.CHAT_GETPAPH.Character_Evolution		:		strMsg = LanguageManager.GetText("00192");			break;
		case NobDefine.CHAT_GETPAPH.Character_Awaken			:		strMsg = LanguageManager.GetText("00192");			break;
		case NobDefine.CHAT_GETPAPH.Character_Convert	    	:  strMsg = LanguageManager.GetText("00193");	    	break;
		case NobDefine.CHAT_GETPAPH.Item_Evolution			:		strMsg = LanguageManager.GetText("00192");			break;

		case NobDefine.CHAT_GETPAPH.PresentReceive			:		strMsg = LanguageManager.GetText("00193");			break;
		case NobDefine.CHAT_GETPAPH.SubItem_mix				:		strMsg = LanguageManager.GetText("00193");			break;
		case NobDefine.CHAT_GETPAPH.SubItem_Upgrade			:		strMsg = LanguageManager.GetText("00193");			break;

		case NobDefine.CHAT_GETPAPH.Gacha_Super_Hero			:		strMsg = LanguageManager.GetText("00191");			break;
		case NobDefine.CHAT_GETPAPH.Gacha_Super_Hero10			:		strMsg = LanguageManager.GetText("00191");			break;

			

		default : Debuger.Log("undefined type : " + cms.nItemGetPath); break;
		}


		// The search below calls GetRewardItemData again and looks for its exact text in the
		// translated line.
		string strCombineMsg = JosaTranslator.Instance().Translate(string.Format(strMsg
			                       , Util.CombineString("[u]",GetPathTitle(cms),"[/u]")
			                       , GetRewardItemData(cms)));

		// If the reward text no longer appears after translation, the method returns an empty
		// string and the notice label shows nothing.
		int index = strCombineMsg.IndexOf( GetRewardItemData(cms) );

		if (index >= 0)
		{
			string str1 = strCombineMsg.Substring(index, GetRewardItemData(cms).Length);
			// Replace tags every occurrence of that text, not just the first.
			strCombineMsg = strCombineMsg.Replace(str1, Util.CombineString("[u]",str1,"[/u]"));
			return strCombineMsg;
		}
	
		return string.Empty;
	}

	/// <summary>
	/// Bound by Init; all four must be set before SetData runs.
	/// </summary>
	UISprite sp_nickNameBG;
	UILabel lb_sendName;
	UILabel lb_sendMsg;
	UILabel lb_noticeMsg;
	
	/// <summary>
	/// Runs on the notice label's child component, which reads the parent row's hyperlinkLabel data
	/// before opening the popup, because SetMsgData does not fill this component's own m_cms.
	/// </summary>
	void OnClick()
	{
		UILabel tempLabel = GetComponent<UILabel> ();
		hyperlinkLabel tempParent = tempLabel.transform.parent.GetComponent<hyperlinkLabel>();
		m_cms = tempParent.m_cms;
		show ();
	}

	/// <summary>
	/// Sizes the label's BoxCollider to cover the last underlined segment, so only that part
	/// responds to clicks.
	/// </summary>
	void setCollder(UILabel label)
	{
		// n is the last underline opening tag and end the last closing tag; if either is missing
		// the collider is left unchanged.
		int n = label.text.LastIndexOf ("[u");
		if (n == -1)										
			return;
		
		int end = label.text.LastIndexOf ("[/u");
		if (end == -1)
			return;
		
		int close = label.text.IndexOf ("]", end);
		// The segment runs from n up to, but not including, the ']' that ends the closing tag.
		string strcom = label.text.Substring (n, close - n);
		
		var sb = new System.Text.StringBuilder (strcom);
		
		BoxCollider box = label.GetComponent<BoxCollider>();
		

		
		// j is the first place that segment appears; the text before it is measured as the prefix
		// width.
		int j = label.text.IndexOf (sb.ToString ());
		
		// Loads this label's font settings into NGUIText so the size measurements below use them.
		label.UpdateNGUIText ();
		
		// Centre x is prefix width plus half the segment width: a prefix 200 wide and a segment 80
		// wide give x = 240 and a box 80 wide.
		box.center = new Vector3 (NGUIText.CalculatePrintedSize( label.text.Substring(0,j)).x + NGUIText.CalculatePrintedSize( sb.ToString()).x / 2, 0.0f, 0.0f);
		box.size = new Vector3 (NGUIText.CalculatePrintedSize( sb.ToString()).x,NGUIText.CalculatePrintedSize(sb.ToString()).y, 0.0f);
	}

	/// <summary>
	/// Hides the row; the stored data stays.
	/// </summary>
	public void Reset()
	{
		NGUITools.SetActive (gameObject, false);
	}
}
