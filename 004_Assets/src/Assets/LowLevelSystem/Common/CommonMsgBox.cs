/*
 * Runs one persistent NGUI overlay that hosts the game's shared modal UI: text and image message
 * boxes, skill and buff tooltips, toast messages, a reward-preview box, and the character and item
 * info popups found under InfoPopup. Awake builds everything once and publishes the component
 * through the static instance, which the static Show methods use. Each Show method fills one
 * panel, moves the shared dark backdrop under that panel and sets IsShow. CloseWindow later clears
 * IsShow and hides only the first active panel in a fixed priority order, so stacked panels need
 * one close per layer.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class CommonMsgBox : MonoBehaviour {
	/// <summary>
	/// Set by Init and cleared in OnDestroy; every static Show method dereferences it, and only
	/// ShowToastMessage and close check it for null first.
	/// </summary>
	public static CommonMsgBox instance;
	
	private Transform m_transform;

	/// <summary>
	/// Shared dark backdrop. Each Show method reparents it under the panel being shown, so it is
	/// drawn with that panel, and the tooltip positioning code attaches a button to it that calls
	/// CloseWindow.
	/// </summary>
	public Transform m_dark;

	/// <summary>
	/// TweenAlpha added at runtime to the "White" child; showWhite and SetWhiteAlpha drive it as a
	/// full-screen fade.
	/// </summary>
	private TweenAlpha m_white;

	/// <summary>
	/// True while something opened through this component is visible. GetIsShow reports it, and
	/// CloseWindow and TipClose do nothing while it is false.
	/// </summary>
	private bool IsShow = false;
	/// <summary>
	/// Guards Init so that a second call neither reassigns instance nor adds a second TweenAlpha to
	/// "White".
	/// </summary>
	private bool m_isInit = false;

	// MessageBox
	private Transform m_messagingPanel; // 메세징박스
	private Transform m_messagingArea; // 메세지창 UI 영역
	private UILabel m_messagingLabel;
	private NoblessButton m_messagingButtonOk;
	private NoblessButton m_messagingButtonClose;
	private NoblessButton m_messagingButtonAlone;

	//Image Message Box
	private Transform m_messagingImagePanel; // 이미지 메시징박스
	private Transform m_messagingImageArea; // 이미지창 UI 영역
	private UISprite m_messagingImageIcon;
	private UILabel m_messagingImageLabel;
	private NoblessButton m_messagingImageButtonOk;
	private NoblessButton m_messagingImageButtonClose;
	private NoblessButton m_messagingImageButtonAlone;

	// ToolTip
	private Transform m_tooltipPanel; // tool tip
	private UILabel m_lbOption; // tool tip 본문 label
	private UILabel m_lbChain; // tool tip 연계 텍스트
	private UILabel m_tooltipName;
	private Transform m_trBlock_1;
	private UILabel m_lbBlock_1;
	/// <summary>
	/// Five bar blocks under Slider_1, filled by index in the skill tooltip; a bubble count above
	/// five would index past the end.
	/// </summary>
	private List<UISprite> m_spblocks_1;
	private Transform m_trBlock_2;
	private UILabel m_lbBlock_2;
	private List<UISprite> m_spblocks_2;

	// ToastMessage
	private Transform m_toastPanel;
	private Transform m_toastMessage;
	private UILabel m_toastText;
	private TweenAlpha m_toastTweenAlpha;
	private TweenPosition m_toastTweenPosition;
    
	//PopUp SendPresent Message
	private Transform m_sendPresentPanel;
	private UISprite m_outBackground;
	private UISprite m_inBackground;
	private UIGrid m_grid;
	private NoblessButton m_BtnOk;
	/// <summary>
	/// Pre-built reward slots, MAX_FIRST_REWARD_SLOT_COUNT of them, reused for every reward preview
	/// instead of being created per call.
	/// </summary>
	private List<SlotData> m_listRewardSlot;
	private UILabel m_lb_RewardType;


	// Character Info Popup
	public CharInfoPopup m_CharInfoPopup;
	//ItemInfoPopup
	ItemInfoPopup m_ItemInfoPopup;
	//ItemInfoPopup_Chat
	ItemInfoPopup_Chat m_ItemInfoPopup_Chat;

	void Awake() {
		Init();
	}

	void OnDestroy() {
		instance = null;
	}

	/// <summary>
	/// Safe to call more than once; only the first call registers the instance and builds the
	/// component tree.
	/// </summary>
	public void Init() {
		if(!m_isInit) {
			instance = this;
			InitComponent();
			m_isInit = true;
		}
	}

	/// <summary>
	/// 컴포넌트들 초기화
	/// </summary>
	private void InitComponent() {
		// Looks up every panel by fixed child path. The message panel, "White" and the panel's own
		// UIPanel are required, while the image, tooltip, toast and present panels are each
		// optional and are skipped when missing.
		m_transform = transform;

		m_transform.GetComponent<UIPanel>().depth = 300;
		LayerManager.ChangeLayers(m_transform.gameObject, 10);

		m_dark = m_transform.Find("dark");
		if(m_dark != null)
			NGUITools.SetActive(m_dark.gameObject, false);
		
		m_white = m_transform.Find("White").gameObject.AddComponent<TweenAlpha>() as TweenAlpha;
		NGUITools.SetActive(m_white.gameObject, false);
		//------------------------ Message Box ------------------------
		m_messagingPanel = m_transform.Find("MessagingPanel");
		m_messagingArea = m_messagingPanel.Find("MessagingArea");
		m_messagingLabel = m_messagingPanel.Find("MessagingArea/Text").GetComponent<UILabel>();
		m_messagingButtonOk = m_messagingPanel.Find("BtnMessagingOk").GetComponent<NoblessButton>();
		m_messagingButtonClose = m_messagingPanel.Find("BtnMessagingClose").GetComponent<NoblessButton>();
		m_messagingButtonAlone = m_messagingPanel.Find("BtnMessagingAlone").GetComponent<NoblessButton>();
		NGUITools.SetActive(m_messagingPanel.gameObject, false);

		//------------------------ Image Message Box ------------------------
		m_messagingImagePanel = m_transform.Find("ImageMessagingPanel");
		if(m_messagingImagePanel != null) {
			m_messagingImageArea = m_messagingImagePanel.Find("MessagingArea");
			m_messagingImageIcon = m_messagingImagePanel.Find("MessagingArea/Image").GetComponent<UISprite>();
			m_messagingImageLabel = m_messagingImagePanel.Find("MessagingArea/Text").GetComponent<UILabel>();
			m_messagingImageButtonOk = m_messagingImagePanel.Find("BtnMessagingOk").GetComponent<NoblessButton>();
			m_messagingImageButtonClose = m_messagingImagePanel.Find("BtnMessagingClose").GetComponent<NoblessButton>();
			m_messagingImageButtonAlone = m_messagingImagePanel.Find("BtnMessagingAlone").GetComponent<NoblessButton>();
			NGUITools.SetActive(m_messagingImagePanel.gameObject, false);
		}

		//------------------------ Tool Tip ------------------------
		m_tooltipPanel = m_transform.Find("ToolTipPanel");
		if (m_tooltipPanel != null) {
			NoblessButton btn = m_tooltipPanel.GetComponent<NoblessButton>();
			// Tapping anywhere on the tooltip calls TipClose, which hides only the tooltip, not
			// the other panels.
			btn.setMethod(this.gameObject, string.Empty, "TipClose", string.Empty);
			// Zero press time and no scale change make the tap respond at once without the usual
			// button shrink.
			btn.pressEventTime = 0f;
			btn.IsScaleChange = false;

			m_lbOption = m_tooltipPanel.Find("MessagingBackground/lb_Option").GetComponent<UILabel>();

			m_lbChain = m_tooltipPanel.Find("MessagingBackground/lb_Chain").GetComponent<UILabel>();

			m_tooltipName = m_tooltipPanel.Find("MessagingBackground/Background_Name/Name").GetComponent<UILabel>();

			m_trBlock_1 = m_tooltipPanel.Find("MessagingBackground/Slider_1").transform;
			m_lbBlock_1 = m_tooltipPanel.Find("MessagingBackground/Slider_1/Label").GetComponent<UILabel>();
			m_spblocks_1 = new List<UISprite>();
			// Block names are block0 through block4, matching the five-entry bars used by the
			// skill tooltip.
			for(int i=0; i<5; i++) {
				m_spblocks_1.Add(m_tooltipPanel.Find("MessagingBackground/Slider_1/block" + i).GetComponent<UISprite>());
			}

			m_trBlock_2 = m_tooltipPanel.Find("MessagingBackground/Slider_2").transform;
			m_lbBlock_2 = m_tooltipPanel.Find("MessagingBackground/Slider_2/Label").GetComponent<UILabel>();
			m_spblocks_2 = new List<UISprite>();
			for(int i=0; i<5; i++) {
				m_spblocks_2.Add(m_tooltipPanel.Find("MessagingBackground/Slider_2/block" + i).GetComponent<UISprite>());
			}

			NGUITools.SetActive(m_tooltipPanel.gameObject, false);
		}

		//------------------------ Toast ------------------------
		m_toastPanel = m_transform.Find("ToastMessagePanel");
		if(m_toastPanel != null) {
			// Hides every label in the toast panel, including inactive ones, then re-enables only
			// the Message label below.
			UILabel[] allLabels = m_toastPanel.GetComponentsInChildren<UILabel>(true);
			for(int i=0; i<allLabels.Length; i++)
				allLabels[i].gameObject.SetActive(false);

			m_toastMessage = m_toastPanel.Find("Message");
			m_toastText = m_toastMessage.GetComponent<UILabel>();
			m_toastTweenAlpha = m_toastMessage.GetComponent<TweenAlpha>();
			m_toastTweenPosition = m_toastMessage.GetComponent<TweenPosition>();
			m_toastMessage.gameObject.SetActive(true);

			m_toastPanel.GetComponent<UIPanel>().depth = 300;
			NGUITools.SetActive(m_toastPanel.gameObject, false);
		}

		//------------------------ Present Message ------------------------
		m_sendPresentPanel = m_transform.Find("SendPresentPanel");
		if(m_sendPresentPanel != null) {
			m_listRewardSlot = new List<SlotData>();
            
			m_grid = m_transform.Find("SendPresentPanel/SlotGrid").GetComponent<UIGrid>();
			m_BtnOk = m_transform.Find("SendPresentPanel/Btn_Ok").GetComponent<NoblessButton>();
        
			// The OK button hides only the present panel; it does not go through CloseWindow, so
			// IsShow is left as it was.
			m_BtnOk.setMethod(this.gameObject, "CloseSendPresentBox", string.Empty, string.Empty);

			// Creates all slots up front as children of the grid, each initialised and hidden
			// until _ShowSendPresentBox fills it.
			for(int i=0; i < NobDefine.Constant.MAX_FIRST_REWARD_SLOT_COUNT; i++) {
				GameObject slotObj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
				slotObj.name = "slot";
				slotObj.transform.parent = m_grid.transform;
				slotObj.transform.localPosition = Vector3.zero;
				slotObj.transform.localScale = Vector3.one;

				SlotData data = slotObj.GetComponent<SlotData>();
				data.Init(true);
				m_listRewardSlot.Add(data);
				NGUITools.SetActive(slotObj, false);
			}
            
			m_lb_RewardType = m_transform.Find("SendPresentPanel/Lb_RewardType").GetComponent<UILabel>();
            
			NGUITools.SetActive(m_sendPresentPanel.gameObject, false);
		}

		LayerManager.ChangeLayers(this.gameObject, Singleton<WorldData>.Instance.m_currentUi.UICamera.gameObject.layer);

		// The info popups live under InfoPopup, so they are wired only if it already exists;
		// otherwise InitInfo must be called later before any char or item popup method is used.
		if(InfoPopup.instance != null) {
			InitInfo();
		}

		// With IsShow still false this call only resets the message label position and hides
		// nothing.
		close();
	}

	/// <summary>
	/// Requires InfoPopup.instance to be set. Each popup is initialised and hidden, so CloseWindow
	/// and isShowInfoPopup can check its active state.
	/// </summary>
	public void InitInfo() {
		//------------------------ Char Info Popup ------------------------
		m_CharInfoPopup = InfoPopup.instance.transform.Find("CharInfoPopup").GetComponent<CharInfoPopup>();
		m_CharInfoPopup.Init();
		m_CharInfoPopup.gameObject.SetActive(false);

		//------------------------ Item Info Popup ------------------------
		m_ItemInfoPopup = InfoPopup.instance.transform.Find("ItemInfoPopup").GetComponent<ItemInfoPopup>();
		m_ItemInfoPopup.Init();
		m_ItemInfoPopup.gameObject.SetActive(false);

		//------------------------ Item Info Popup ------------------------
		m_ItemInfoPopup_Chat = InfoPopup.instance.transform.Find("ItemInfoPopup_Chat").GetComponent<ItemInfoPopup_Chat>();
		m_ItemInfoPopup_Chat.Init();
		m_ItemInfoPopup_Chat.gameObject.SetActive(false);
	}

	/// <summary>
	/// The default "CloseWindow" with a null target is routed to this component, so a plain call
	/// gives buttons that just close the box. A custom function name with a null target is passed
	/// through as null.
	/// </summary>
	public static void ShowMsgBox(ButtonType btnType, string msg, int fontSize = 26, GameObject btn1Target = null, string btn1Func = "CloseWindow" 
	                              , GameObject btn2Target = null, string btn2Func = "CloseWindow", UIWidget.Pivot pivot = UIWidget.Pivot.Center) {
		if(btn1Target == null && btn1Func.Equals("CloseWindow"))
			btn1Target = instance.gameObject;
		if(btn2Target == null && btn2Func.Equals("CloseWindow"))
			btn2Target = instance.gameObject;

		instance._ShowMsgBox(btnType, msg, fontSize, btn1Target, btn1Func, btn2Target, btn2Func, pivot);
	}
	/// <summary>
	/// One-button variant using the global font size; the button falls back to CloseWindow on this
	/// component in the same way as above.
	/// </summary>
	public static void ShowMsgBox(string msg, GameObject target = null, string functionName = "CloseWindow", UIWidget.Pivot pivot = UIWidget.Pivot.Center) {
		if(target == null && functionName.Equals("CloseWindow"))
			target = instance.gameObject;
        
		instance._ShowMsgBox(ButtonType.ONEBUTTON, msg, Global.global_fontSize, target, functionName, null, string.Empty, pivot);
	}
	private void _ShowMsgBox(ButtonType btnType, string msg, int fontSize, GameObject btn1Target, string btn1Func, GameObject btn2Target, string btn2Func, UIWidget.Pivot pivot) {
		Debuger.Log(msg);
		// Returns silently if the message panel was never wired.
		if ( null == m_messagingButtonOk ) { return;};
		
		// ONEBUTTON shows only the Alone button bound to btn1; any other type shows OK bound to
		// btn1 and Close bound to btn2.
		if ( btnType == ButtonType.ONEBUTTON ) {
			NGUITools.SetActive(m_messagingButtonOk.gameObject, false);
			NGUITools.SetActive(m_messagingButtonClose.gameObject, false);
			NGUITools.SetActive(m_messagingButtonAlone.gameObject, true);
			m_messagingButtonAlone.setMethod(btn1Target, btn1Func, string.Empty, string.Empty);
		} else {
			NGUITools.SetActive(m_messagingButtonOk.gameObject, true);
			NGUITools.SetActive(m_messagingButtonClose.gameObject, true);
			NGUITools.SetActive(m_messagingButtonAlone.gameObject, false);
			m_messagingButtonOk.setMethod(btn1Target, btn1Func, string.Empty, string.Empty);
			m_messagingButtonClose.setMethod(btn2Target, btn2Func, string.Empty, string.Empty);
		}
		
		m_messagingLabel.fontSize = fontSize;
		m_messagingLabel.pivot = pivot;
		m_messagingLabel.text = msg;

		NGUITools.SetActive(m_messagingPanel.gameObject, true);
		// The dark backdrop is reparented before being activated, so it sits under the message
		// panel from now on until another panel claims it.
		m_dark.transform.parent = m_messagingPanel.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
		
		IsShow = true;
	}

	/**
	 * 메세지박스용 함수. 타이틀 위치 조정함..
	 */
	public void SetMessageBoxLabelPosition( Vector3 pos ) {
		m_messagingLabel.transform.localPosition = pos;
	}
	
	public static void ShowImageMsgBox(ButtonType btnType, string msg, int fontSize, string iconName, UIAtlas atlas, GameObject target = null, string functionName = "CloseWindow") {
		instance._ShowImageMsgBox(btnType, target, functionName, msg, fontSize, iconName, atlas);
	}
	/// <summary>
	/// In ONEBUTTON mode the given target and function are ignored and the button only closes; in
	/// two-button mode only OK uses them and Close always calls CloseWindow.
	/// </summary>
	private void _ShowImageMsgBox(ButtonType btnType, GameObject target, string functionName, string msg, int fontSize, string iconName, UIAtlas atlas) {
		if( btnType == ButtonType.ONEBUTTON) {
			NGUITools.SetActive(m_messagingImageButtonOk.gameObject, false);
			NGUITools.SetActive(m_messagingImageButtonClose.gameObject, false);
			NGUITools.SetActive(m_messagingImageButtonAlone.gameObject, true);
			m_messagingImageButtonAlone.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		} else {
			NGUITools.SetActive(m_messagingImageButtonOk.gameObject, true);
			NGUITools.SetActive(m_messagingImageButtonClose.gameObject, true);
			NGUITools.SetActive(m_messagingImageButtonAlone.gameObject, false);
			m_messagingImageButtonOk.setMethod(target, functionName, string.Empty, string.Empty);
			m_messagingImageButtonClose.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		}
        
		m_messagingImageLabel.fontSize = fontSize;
		m_messagingImageLabel.text = msg;
		// Sizes the text area to the label plus half a font size, using integer division; a
		// 60-high label at size 26 gives 60 + 13 = 73.
		m_messagingImageArea.GetComponent<UISprite>().height = m_messagingImageLabel.height + (m_messagingImageLabel.fontSize / 2);
		// The background then adds twice the OK button height, and the pattern sprite below is
		// kept 45 units shorter than the background.
		m_messagingImagePanel.Find("MessagingBackground").GetComponent<UISprite>().height = m_messagingImageArea.GetComponent<UISprite>().height + m_messagingImageButtonOk.GetComponent<UISprite>().height * 2;
		m_messagingImagePanel.Find("MessagingBackground/SpritePatten").GetComponent<UISprite>().height = m_messagingImagePanel.Find("MessagingBackground").GetComponent<UISprite>().height - 45;
        
		m_messagingImageIcon.atlas = atlas;
		m_messagingImageIcon.spriteName = iconName;
		float xpos = m_messagingImageIcon.transform.localPosition.x;
		// Places the icon at half the area height, e.g. y = 36 for a 73-high area, while keeping
		// its current x.
		float ypos = (m_messagingImageArea.GetComponent<UISprite>().height / 2);
		m_messagingImageIcon.transform.localPosition = new Vector3(xpos, ypos, 0);
        
		// Also reparents and shows the dark backdrop, so it must run after the sizes above are
		// set.
		setImageBoxPosition();
 
		NGUITools.SetActive(m_messagingImagePanel.gameObject, true);
		IsShow = true;
	}

	public static void ShowSkillTipBox(SkillData skillData, GameObject obj, bool isCharSkill = true) {
		instance._ShowSkillTipBox(skillData, obj, isCharSkill);
	}
	private void _ShowSkillTipBox(SkillData skillData, GameObject obj, bool isCharSkill) {
		// Reparents the tooltip under the current UI camera and resets its scale, so the world
		// position copied from obj later lands in camera space.
		m_tooltipPanel.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
		m_tooltipPanel.localScale = Vector3.one;

		// 스킬 이름
		m_tooltipName.text = skillData.enchant == 0 ? skillData.tableData.name : skillData.tableData.name + " +" + skillData.enchant;

		// 스킬 설명 출력
		m_lbOption.text = skillData.GetSkillDesc();

		if(skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Awaken)) {
			// Reads the tens digit of the table index, e.g. 10123 / 10 = 1012 and 1012 % 10 = 2,
			// which selects SkEng.9999; any digit other than 1 or 2 clears the line.
			int awaitLv = (skillData.tableIndex / 10) % 10;
			if(awaitLv.Equals(1)) {
				m_lbChain.text = LanguageManager.GetText("SkEng.9998");
			} else if(awaitLv.Equals(2)) {
				m_lbChain.text = LanguageManager.GetText("SkEng.9999");
			} else {
				m_lbChain.text = string.Empty;
			}
		} else if(skillData.tableData.chainString != null) {
			// The table's chain format receives applyValue as a whole percentage, e.g. 0.25
			// becomes "25". It is shown only for character skills with useBubble > 0.
			string str = string.Format(skillData.tableData.chainString, (skillData.tableData.applyValue * 100f).ToString("N0"));
			m_lbChain.text = isCharSkill && skillData.tableData.useBubble > 0 ? string.Format(LanguageManager.GetText("UiText_322"), str) : string.Empty;
		} else {
			m_lbChain.text = string.Empty;
		}
		
		// Picks the bar layout from the two counts. With both positive, bar 1 shows stack (red)
		// and bar 2 shows use (blue); with only one positive, that one is drawn in bar 2 and bar 1
		// is hidden; with both zero, both bars are hidden. Counts above five would overrun the
		// block lists.
		if (skillData.tableData.stackBubble > 0 && skillData.tableData.useBubble > 0) {
			m_lbBlock_1.text = string.Format(LanguageManager.GetText ("UiText_323"), skillData.tableData.stackBubble);
			for (int i = 0; i < skillData.tableData.stackBubble; i++) {
				// The first stackBubble blocks are coloured and the rest are reset to black, so
				// every block is repainted on each call.
				m_spblocks_1 [i].color = new Color (1f, 0.039f, 0.039f);
			}
			for (int i = skillData.tableData.stackBubble; i < m_spblocks_1.Count; i++) {
				m_spblocks_1 [i].color = Color.black;
			}
			m_trBlock_1.gameObject.SetActive (true);
			
			m_lbBlock_2.text = string.Format(LanguageManager.GetText ("UiText_324"), skillData.tableData.useBubble);
			for (int i = 0; i < skillData.tableData.useBubble; i++) {
				m_spblocks_2 [i].color = new Color (0, 140/255f, 1f);
			}
			for (int i = skillData.tableData.useBubble; i < m_spblocks_2.Count; i++) {
				m_spblocks_2 [i].color = Color.black;
			}
			m_trBlock_2.gameObject.SetActive (true);
		} else if(skillData.tableData.stackBubble > 0 && skillData.tableData.useBubble == 0) {
			m_trBlock_1.gameObject.SetActive (false);
			
			m_lbBlock_2.text = string.Format(LanguageManager.GetText ("UiText_323"), skillData.tableData.stackBubble);
			for (int i = 0; i < skillData.tableData.stackBubble; i++) {
				m_spblocks_2 [i].color = new Color (1f, 0.039f, 0.039f);
			}
			for (int i = skillData.tableData.stackBubble; i < m_spblocks_2.Count; i++) {
				m_spblocks_2 [i].color = Color.black;
			}
			m_trBlock_2.gameObject.SetActive (true);
		} else if(skillData.tableData.stackBubble == 0 && skillData.tableData.useBubble > 0) {
			m_trBlock_1.gameObject.SetActive (false);
			
			m_lbBlock_2.text = string.Format(LanguageManager.GetText ("UiText_324"), skillData.tableData.useBubble);
			for (int i = 0; i < skillData.tableData.useBubble; i++) {
				m_spblocks_2 [i].color = new Color (0f, 140/255f, 1f);
			}
			for (int i = skillData.tableData.useBubble; i < m_spblocks_2.Count; i++) {
				m_spblocks_2 [i].color = Color.black;
			}
			m_trBlock_2.gameObject.SetActive (true);
		} else {
			m_trBlock_1.gameObject.SetActive (false);
			m_trBlock_2.gameObject.SetActive (false);
		}

		// For this skill type the chain line is replaced with the description of the skill four
		// table entries further on, or cleared if that entry is missing.
		if (skillData.tableData.type == NobDefine.SKILL_TYPE.GarmunSkill) {
			NobTableData.SkillTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetSkillTableData(skillData.tableIndex + 4);
			m_lbChain.text = (data == null) ? string.Empty : string.Format (LanguageManager.GetText ("UiText_325"), data.desc);
		}

		// Estimates the number of description lines from the rendered height, e.g. 90 / (26 + 4) =
		// 3, which then drives the background and title sizing.
		int lineCount = (int)(m_lbOption.printedSize.y / (m_lbOption.fontSize + m_lbOption.spacingY));
		setToolTipBoxPosition(m_tooltipPanel, obj, lineCount);
		IsShow = true;
		NGUITools.SetActive(m_tooltipPanel.gameObject, true);
		// Checks m_CharInfoPopup without a null test, so InitInfo must have run before any tooltip
		// is shown.
		if(!m_CharInfoPopup.transform.gameObject.activeSelf) {
			NGUITools.SetActive(m_tooltipPanel.gameObject, true);
		}
	}

	/// <summary>
	/// 계정 공용 특수효과 툴팁
	/// </summary>
	public static void ShowAccountBuffDesc(string desc, float leftTime, GameObject obj, int fontSize = 18) {
		instance._ShowAccountBuffDesc(desc, leftTime, obj, fontSize);
	}
	/// <summary>
	/// Reuses the skill tooltip panel; the float overload keeps the background's current size and
	/// lowers the box by 50 units.
	/// </summary>
	private void _ShowAccountBuffDesc(string desc, float leftTime, GameObject obj, int fontSize) {
		m_tooltipPanel.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
		m_tooltipPanel.localScale = Vector3.one;
		m_lbOption.fontSize = fontSize;
		m_lbOption.text = desc;
		// Shows the remaining time as HH:MM:SS in the name area, truncating fractional seconds.
		m_tooltipName.text = string.Format(LanguageManager.GetText("UiText_"), Util.GetTimeStringHHMMSS((int)leftTime));

		setToolTipBoxPosition(m_tooltipPanel, obj, -50f);
		IsShow = true;
		NGUITools.SetActive(m_tooltipPanel.gameObject, true);
		if(!m_CharInfoPopup.transform.gameObject.activeSelf) {
			NGUITools.SetActive(m_tooltipPanel.gameObject, true);
		}
	}

	/// <summary>
	/// Static entry point that tolerates a missing instance; the CloseCharInfoPopup,
	/// CloseItemRewardInfoPopup and CloseChattingItemInfoPopup methods all route here.
	/// </summary>
	public static void close() {
		if(instance != null)
			instance.CloseWindow();
	}

	/// <summary>
	/// 모든 팝업, 툴팁 닫기
	/// messagingPanel, toolTipPanel, toastPanel, ItemInfoPopup
	/// </summary>
	public void CloseWindow() {
		// Runs before the IsShow check, so the label position is reset even when nothing is open.
		instance.SetMessageBoxLabelPosition(new Vector3(0f, -40f, 0f));

		if (!IsShow){
			return;	
		}
		IsShow = false;

		// The branches form a priority chain: message box, image box, tooltip, toast, item info,
		// chat item info, char info, then present box. Each call hides only the first active one.
		if(null != m_messagingPanel && m_messagingPanel.gameObject.activeSelf) {
			// Removes any iTween components still on the three buttons and restores their scale,
			// so a box closed mid-animation opens at normal size next time.
			iTween[] tweens = m_messagingButtonOk.gameObject.GetComponents<iTween>();
			iTween[] tweensAlone = m_messagingButtonAlone.gameObject.GetComponents<iTween>();
			iTween[] tweensClose = m_messagingButtonClose.gameObject.GetComponents<iTween>();

			if(tweens.Length > 0) {
				for (int i = 0; i < tweens.Length; ++i)
					UnityEngine.Object.Destroy(tweens[i]);
			}

			if(tweensAlone.Length > 0) {
				for(int i=0; i<tweensAlone.Length; ++i)
					UnityEngine.Object.Destroy(tweensAlone[i]);
			}

			if(tweensClose.Length > 0) {
				for(int i=0; i<tweensClose.Length; ++i)
					UnityEngine.Object.Destroy(tweensClose[i]);
			}

			m_messagingButtonOk.transform.localScale = Vector3.one;
			m_messagingButtonAlone.transform.localScale = Vector3.one;
			m_messagingButtonClose.transform.localScale = Vector3.one;
			
			NGUITools.SetActive(m_messagingPanel.gameObject, false);
			if(null != m_dark) {
				NGUITools.SetActive(m_dark.gameObject, false);
			}
		} else if(null != m_messagingImagePanel && m_messagingImagePanel.gameObject.activeSelf) {
			NGUITools.SetActive(m_messagingImagePanel.gameObject, false);
		} else if(null != m_tooltipPanel && m_tooltipPanel.gameObject.activeSelf) {
			if(m_tooltipPanel.gameObject.activeSelf) {
				// While the character popup is open under the tooltip, IsShow stays true, so the
				// next close reaches the character popup branch.
				if(m_CharInfoPopup != null && m_CharInfoPopup.gameObject.activeSelf) {
					IsShow = true;
				} else {
					// Clears the lobby character only when every manager exists, the gacha popup
					// exists but is hidden, and the inventory view is neither character info nor
					// blood stone info.
					if(LobbyUIManager.Instance != null && LobbyUIManager.Instance.characterObjectManager != null 
					   && PopupGacha.instance != null && !PopupGacha.instance.gameObject.activeSelf 
					   && EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.GetInvenType() != NobDefine.CharInven_Type.Character_Info 
					   && EventLobbyCharacter.Instance.GetInvenType() != NobDefine.CharInven_Type.BloodStone_Info ) {
						LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
					}
				}
			}
			NGUITools.SetActive(m_tooltipPanel.gameObject, false);
		} else if(null != m_toastPanel && m_toastPanel.gameObject.activeSelf) {
			NGUITools.SetActive(m_toastPanel.gameObject, false);
		} else if(null != m_ItemInfoPopup && m_ItemInfoPopup.gameObject.activeSelf) {
			NGUITools.SetActive(m_ItemInfoPopup.gameObject, false);
			// Closing an item popup opened over the character popup keeps IsShow true so that the
			// character popup can still be closed.
			IsShow = (null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf);
		} else if(null != m_ItemInfoPopup_Chat && m_ItemInfoPopup_Chat.gameObject.activeSelf) {
			NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, false);
			IsShow = (null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf);
		} else if(null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf) {
			m_CharInfoPopup.OnClose();
			NGUITools.SetActive(m_CharInfoPopup.gameObject, false);
		} else if(null != m_sendPresentPanel && m_sendPresentPanel.gameObject.activeSelf) {
			NGUITools.SetActive(m_sendPresentPanel.gameObject, false);
		}
	}

	/// <summary>
	/// tooltip창만 닫는 함수
	/// messagingPanel이나 다른것은 그대로 있음.
	/// </summary>
	void TipClose() { // 툴팁이나 메세지 말풍선 눌렀을때 창닫기
		// Hides only the tooltip; IsShow stays true and the dark backdrop is re-enabled when the
		// character popup is still open beneath it.
		if (!IsShow){
			return;	
		}
		
		if(!m_CharInfoPopup.transform.gameObject.activeSelf) {
			IsShow = false;
		}else{
			NGUITools.SetActive(m_dark.gameObject, true);
		}

		if(null != m_tooltipPanel) {
			NGUITools.SetActive(m_tooltipPanel.gameObject, false);
		}
	}

	/// <summary>
	/// Activates the single panel that matches boxType and deactivates every other wired panel.
	/// </summary>
	private void setPanel(NobDefine.MSGBOX_TYPE boxType) {
		if(null != m_messagingPanel) {
			NGUITools.SetActive(m_messagingPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TEXTMSGBOX);
		}
		if(null != m_messagingImagePanel) {
			NGUITools.SetActive(m_messagingImagePanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.IMAGEMSGBOX);
		}
		if(null != m_tooltipPanel) {
			NGUITools.SetActive(m_tooltipPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TOOLTIPBOX);
		}
		if(null != m_toastPanel) {
			NGUITools.SetActive(m_toastPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TOASTMESSAGE);
		}
		if(null != m_CharInfoPopup) {
			NGUITools.SetActive(m_CharInfoPopup.gameObject, boxType == NobDefine.MSGBOX_TYPE.CharInfo);
		}
		if(null != m_ItemInfoPopup) {
			NGUITools.SetActive(m_ItemInfoPopup.gameObject, boxType == NobDefine.MSGBOX_TYPE.ItemInfo);
		}
		if(null != m_sendPresentPanel) {
			NGUITools.SetActive(m_sendPresentPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.SendPresent);
		}
		if(null != m_ItemInfoPopup_Chat) {
			NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, boxType == NobDefine.MSGBOX_TYPE.ChatItemInfo);
		}
	}

	protected void setImageBoxPosition() {
		float imageAreaWidth = m_messagingImageArea.GetComponent<UISprite>().width;
		float imageAreaHeight = m_messagingImageArea.GetComponent<UISprite>().height;
		
		// Half the design screen width; the clamp keeps the box at least 10 units inside each
		// screen edge.
		float screenWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
		float imageAreaHalfWidth = imageAreaWidth / 2f; 
		
		float posX = Mathf.Clamp(m_messagingImagePanel.Find("MessagingBackground").localPosition.x,
		                         -screenWidth + imageAreaHalfWidth + 10f, screenWidth - imageAreaHalfWidth - 10f);
		// Vertical position is 100 minus the absolute y of the text-box area, minus half the image
		// area height.
		float posY = (100f - Mathf.Abs(m_messagingArea.transform.localPosition.y)) - (imageAreaHeight / 2);
        
		Debuger.Log("posX = " + posX + ", posY = " + posY);
		m_messagingImagePanel.localPosition = new Vector3(posX, posY, 0f);
		m_dark.transform.parent = m_messagingImagePanel.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
	}

	/// <summary>
	/// tooltip 보여주기
	/// </summary>
	/// <param name="tooltip">Tooltip.</param>
	protected void setToolTipBoxPosition(Transform tooltip, GameObject obj, int lineCount, float gapY = 0f) {
		// Sizes the tooltip from lineCount. A value of 3 gives a 720 × 210 background, with the
		// title at y = 80 + 46 × 3 = 218.
		if(tooltip == null) return;

		UISprite bg = tooltip.Find("MessagingBackground").GetComponent<UISprite>();
		Transform tTitle = tooltip.Find("MessagingBackground/Background_Name").transform;

		if(bg == null) return;
		Vector3 pos = obj.transform.position;
		// Copies obj's world position first, so the clamps below work on the resulting local
		// position.
		tooltip.position = pos;

		// 배경의 크기를 조절해보자
		bg.width = 720;
		bg.height = 75 + 45 * lineCount;

		tTitle.localPosition = new Vector3(-176f, 80 + 46 * lineCount, 0f);

		float screenWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
		float messageWidth = bg.width / 2f;

		float screenHeight = NobDefine.Constant.DEFAULT_SCREEN_HEIGHT / 2f;
		float messageHeight = bg.height / 2f;

		float posX = Mathf.Clamp(tooltip.localPosition.x, 
		                         -screenWidth + messageWidth + 10f, screenWidth - messageWidth - 10f);
		// Raises the box above the anchor by half its height plus 65. Clamp with posY as its own
		// minimum only caps it at the top of the screen, 110 units below the edge, and never
		// raises it.
		float posY = tooltip.localPosition.y + (bg.height / 2f) + 65f;
        posY = Mathf.Clamp(posY, posY, screenHeight - messageHeight - 110);
        posY += gapY;

		tooltip.localPosition = new Vector3(posX, posY, 0);

		// Adds the close-on-tap button to the dark backdrop once and afterwards only re-enables
		// it.
		if(m_dark.gameObject.GetComponent<NoblessButton>() == null) {
			NoblessButton nb = m_dark.gameObject.AddComponent<NoblessButton>();
			nb.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		} else {
			m_dark.gameObject.GetComponent<NoblessButton>().enabled = true;
		}
	}

	/// <summary>
	/// Same placement as the overload above, but it keeps the background's current size and does
	/// not move the title.
	/// </summary>
	protected void setToolTipBoxPosition(Transform tooltip, GameObject obj, float gapY = 0f) {
		if(tooltip == null) return;
		UISprite bg = tooltip.Find("MessagingBackground").GetComponent<UISprite>();
		if(bg == null) return;
		Vector3 pos = obj.transform.position;
		tooltip.position = pos;
		
		float messageWidth = bg.width;
		float messageHeight = bg.height;
		
		float screenWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
		float screenWidthHalf = messageWidth / 2f; 
		
		float screenHeight = NobDefine.Constant.DEFAULT_SCREEN_HEIGHT / 2f;
		float screenHeightHalf = messageHeight / 2f; 
		
		float posX = Mathf.Clamp(tooltip.localPosition.x, 
		                         -screenWidth + screenWidthHalf + 10f, screenWidth - screenWidthHalf - 10f);
		float posY = tooltip.localPosition.y + (messageHeight / 2) + 65f;
        posY = Mathf.Clamp(posY, posY, screenHeight - screenHeightHalf - 110);
        posY += gapY;
		tooltip.localPosition = new Vector3(posX, posY, 0);

		if(m_dark.gameObject.GetComponent<NoblessButton>() == null) {
			NoblessButton nb = m_dark.gameObject.AddComponent<NoblessButton>();
			nb.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		} else {
			m_dark.gameObject.GetComponent<NoblessButton>().enabled = true;
		}
	}
	
	/// <summary>
	/// Resolves a language key into text; unlike ShowToastMessage it does not check instance for
	/// null.
	/// </summary>
	public static void ShowToastMessageByStringKey(string key) {
		string text = LanguageManager.GetText(key);
		instance._ShowToastMessage(text);
	}
	
	public static void ShowToastMessage(string text) {
		if(instance == null) {
			Debuger.Log("instance null : " + text);
			return;
		}

		instance._ShowToastMessage(text);
	}
	
	public void _ShowToastMessage(string text) {
		Debuger.Log("text : " + text);
		NGUITools.SetActive(m_toastPanel.gameObject, true);
		
		// Cancels any pending hide, so a new toast gets the full tween duration instead of being
		// cut off by the previous one's timer.
		CancelInvoke("HideToast");
		
		m_toastText.text = text;
		
		m_toastTweenAlpha.ResetToBeginning();
		m_toastTweenAlpha.PlayForward();
		
		m_toastTweenPosition.ResetToBeginning();
		m_toastTweenPosition.PlayForward();
		
		// Hides the panel once the position tween's duration has passed, without touching IsShow.
		Invoke("HideToast", m_toastTweenPosition.duration);
	}
	
	public void HideToast() {
		NGUITools.SetActive(m_toastPanel.gameObject, false);
	}
	
	void OnFinishToastAni() {
	}

	public bool GetIsShow()	{
		return IsShow;
	}

	//Character Info 공식 팝업 함수들
	public void ShowCharInfoPopup(CharData data, MonsterData monData = null, bool IsModelingShow = false) {
		// Each info popup opener clears InfoPopup.instance before showing its popup.
		InfoPopup.instance = null;

		NGUITools.SetActive(m_CharInfoPopup.gameObject, true);
		// Places the character popup at a fixed local offset of (-250, -320, 0); the awake variant
		// below takes the position from its caller.
		m_CharInfoPopup.SetCharData(data, new Vector3(-250f, -320f, 0f), monData, IsModelingShow);
		LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(true);
		IsShow = true;

		m_dark.transform.parent = m_CharInfoPopup.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
	}

	public void ShowAwakeCharInfoPopup(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos, bool IsModelingShow) {
		InfoPopup.instance = null;
		
		NGUITools.SetActive(m_CharInfoPopup.gameObject, true);
		m_CharInfoPopup.SetAwakeCharData(NotAwakenCharData, AwakeCharData, pos, IsModelingShow);
		LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(true);
		IsShow = true;

		m_dark.transform.parent = m_CharInfoPopup.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
	}

	public void CloseCharInfoPopup() {
		close();
	}

	//======Item Info Popup=======//
	public void ShowItemRewardInfoPopup(RewardTableData data) {
		InfoPopup.instance = null;

		// Fills the popup before activating it, and activates the dark backdrop first.
		m_ItemInfoPopup.SetData(data);
		IsShow = true;
		
		m_dark.transform.parent = m_ItemInfoPopup.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
		NGUITools.SetActive(m_ItemInfoPopup.gameObject, true);
	}

	public void CloseItemRewardInfoPopup() {
		close();
	}
	
	// 채팅 아이템 클릭 했을 때 그려지는 팝업
	public void DrawChattingItemInfoPopup (ItemData itemData) 
	{
		InfoPopup.instance = null;
		
		m_ItemInfoPopup_Chat.SetData(itemData);
		IsShow = true;
		
		m_dark.transform.parent = m_ItemInfoPopup_Chat.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
		NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, true);
		
	}
	
	public void CloseChattingItemInfoPopup() {
		close();
	}
	
	/// <summary>
	/// Requires InitInfo to have run; the chat item popup is not included in this check.
	/// </summary>
	public bool isShowInfoPopup() {
		return m_ItemInfoPopup.gameObject.activeSelf || m_CharInfoPopup.gameObject.activeSelf;
	}
	
	/// <summary>
	/// Converts table rows into SendData, using maxAmount as the displayed amount. The list must
	/// not be longer than the pre-built slot count.
	/// </summary>
	public static void ShowSendPresentBox(List<RewardTableData> rData , string titleName) {
		List<SendData> rewardData = new List<SendData>();
		for(int i = 0; i < rData.Count; i++) {
			SendData tempData = new SendData();
			tempData.tableIndex = rData[i].itemIndex;
			tempData.category = rData[i].category;
			tempData.amount = rData[i].maxAmount;
			rewardData.Add(tempData);
		}

		instance._ShowSendPresentBox(rewardData, titleName);
	}
	
	private void _ShowSendPresentBox(List<SendData> rData, string titleName) {
		m_lb_RewardType.text = titleName;
		// Hides every slot first, so slots left over from a longer earlier list do not remain
		// visible.
		for(int i = 0; i < NobDefine.Constant.MAX_FIRST_REWARD_SLOT_COUNT; i++) {
			NGUITools.SetActive(m_listRewardSlot[i].gameObject, false);
		}
		// Shifts the grid left by 60 units for each slot after the first, e.g. 3 rewards put it at
		// x = -120.
		m_grid.transform.localPosition = new Vector3 (-60 * (rData.Count - 1), 0, 0);
		
		for(int i = 0; i < rData.Count; i++) {
			// Character rewards are shown as a character slot and ignore the amount; every other
			// category becomes an item slot carrying the amount.
			if(rData[i].category.Equals(NobDefine.ITEM_CATEGORY.Character)) {
				CharData charData = new CharData(rData[i].tableIndex);
				m_listRewardSlot[i].SetCharData(charData, false, false);
			} else {
				ItemData itemData = new ItemData(rData[i].tableIndex);
				itemData.amount = rData[i].amount;
				m_listRewardSlot[i].SetItemData(itemData, false, false, true);
			}
			
			NGUITools.SetActive(m_listRewardSlot[i].gameObject, true);
			// The panel and IsShow are set inside the loop, so an empty list leaves the present
			// panel hidden and IsShow unchanged.
			NGUITools.SetActive(m_sendPresentPanel.gameObject, true);
			IsShow = true;
		}
		
		m_dark.transform.parent = m_sendPresentPanel.transform;
		NGUITools.SetActive(m_dark.gameObject, true);
	}
	
	void CloseSendPresentBox() {
		NGUITools.SetActive(m_sendPresentPanel.gameObject, false);
	}

	public void showWhite(bool b) {
		m_white.gameObject.SetActive (b);
	}

	/// <summary>
	/// Restarts the white fade from its beginning with the given alpha range, duration and delay;
	/// onfinish is registered through SetOnFinished.
	/// </summary>
	public void SetWhiteAlpha(float start, float finish, float time, float delay, EventDelegate onfinish) {
		m_white.from = start;
		m_white.to = finish;
		m_white.duration = time;
		m_white.delay = delay;
		m_white.SetOnFinished (onfinish);
		m_white.ResetToBeginning ();
		m_white.PlayForward ();
	}
}
