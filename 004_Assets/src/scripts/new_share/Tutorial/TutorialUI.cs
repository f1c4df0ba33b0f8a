/*
 * Drives a tutorial overlay drawn by its own camera: typed-out dialogue, a notice popup, a
 * full-screen sprite for white fades or black, a dark overlay, an animated finger for drag hints,
 * and a target marker that limits which click advances the tutorial. Init resolves every child by
 * path and must run before any other call. Each SetActiveIndicator variant stores one kind of
 * click target together with a callback. That target is an object, a world position, a character
 * or blood-stone slot looked up every frame, or none. Update tests each mouse press against the
 * stored target, fires the callback on a hit, and moves and animates the marker and the finger.
 */
using UnityEngine;

public class TutorialUI : MonoBehaviour {

	private Transform		m_transform;

	private Camera			m_tutCamera;

	// 대화 말풍선.
	private UILabel			m_dialogueLabel;
	private TypewriterEffect m_dialogueTypeEffect;

	// 텍스트 출력 팝업.
	private Transform		m_noticeObject;
	private UILabel			m_noticeText;

	// 버튼 클릭.
	private BoxCollider		m_indicator;

	// 페이드 아웃.
	private UISprite		m_whiteSprite;

	// 손가락.
	private Transform		m_fingerSprite;

	// 영화 검은막.
	private Transform m_darkObject;

	/// <summary>
	/// The SetActiveIndicator methods write this click state and Update reads it. m_clickTargetPos
	/// equals NO_POS whenever no world position is targeted, and m_posGap is added to the marker's
	/// local position.
	/// </summary>
	private Camera			m_clickCamera;
	private GameObject		m_clickObject;
	private Vector3			m_clickTargetPos;
	private System.Action	m_clickCallback;
	private Vector3			m_posGap;

	/// <summary>
	/// When a window is set, Update replaces m_clickObject every frame with a slot from it. It
	/// looks up by group index when that is positive, otherwise by blood-stone index when that is
	/// positive.
	/// </summary>
	private EventLobbyCharacter		m_charWindow;
	private int				m_charGroupIndex;
	private int				m_bloodStoneIndex;


	// Click Indicator.
	private GameObject m_clickTargetObject;
	private UISprite m_clickArrowDown;
	private UISprite m_clickArrowUp;
	private UISprite m_clickRect;


	// Drag Sprite.
	private Vector3 m_startDragPos;
	/// <summary>
	/// Both drag endpoints are in tutorial-camera world space, with z forced to zero.
	/// </summary>
	private Vector3 m_endDragPos;
	
	public void Init ()
	{
		m_transform = transform;
		m_tutCamera = m_transform.Find("TutorialCamera").GetComponent<Camera>();

		// Dialogue Label.
		m_dialogueLabel = m_transform.Find( "TutorialCamera/Panel_Tutorial/Dialogue").GetComponent<UILabel>();
		m_dialogueTypeEffect = m_transform.Find( "TutorialCamera/Panel_Tutorial/Dialogue").GetComponent<TypewriterEffect>();
		NGUITools.SetActive( m_dialogueLabel.gameObject, false);

		// Notice Popup.
		m_noticeObject = m_transform.Find( "TutorialCamera/Panel_Tutorial/Notice");
		m_noticeText = m_noticeObject.Find( "Text").GetComponent<UILabel>();
		NGUITools.SetActive( m_noticeObject.gameObject, false );

		// 클릭 인디케이터.
		m_indicator = m_transform.Find("TutorialCamera/Panel_Tutorial").GetComponent<BoxCollider>();
		m_indicator.enabled = false;

		// FadeOut 스프라이트.
		m_whiteSprite = m_transform.Find("TutorialCamera/Panel_Tutorial/White").GetComponent<UISprite>();
		NGUITools.SetActive( m_whiteSprite.gameObject, false);

		// 클릭 타겟.
		m_clickTargetObject = m_transform.Find("TutorialCamera/Panel_Tutorial/TargetMark").gameObject;
		m_clickArrowDown = m_transform.Find("TutorialCamera/Panel_Tutorial/TargetMark/ArrowDown").GetComponent<UISprite>();
		m_clickArrowUp = m_transform.Find("TutorialCamera/Panel_Tutorial/TargetMark/ArrowUp").GetComponent<UISprite>();
		m_clickRect = m_transform.Find("TutorialCamera/Panel_Tutorial/TargetMark/Rect").GetComponent<UISprite>();
		NGUITools.SetActive( m_clickTargetObject.gameObject, false );

		// 손가락.
		m_fingerSprite = m_transform.Find("TutorialCamera/Panel_Tutorial/Finger");
		NGUITools.SetActive( m_fingerSprite.gameObject, false );

		// 검은색.
		m_darkObject = m_transform.Find("TutorialCamera/Panel_Tutorial/Dark");
		NGUITools.SetActive( m_darkObject.gameObject, false );

		// Keeps the overlay and its cached child references alive across scene loads.
		GameObject.DontDestroyOnLoad( m_transform.gameObject);
	}

	public void SetActive( bool b)
	{
		NGUITools.SetActive( m_transform.gameObject, b);
	}

	public void ShowDialogue( string key )
	{
		ShowDialogueByText( LanguageManager.GetText(key) );
	}
	public void ShowDialogueByText(string text)
	{
		NGUITools.SetActive( m_dialogueLabel.gameObject, true);


		// 글자 출력.
		m_dialogueTypeEffect.keepFullDimensions = true;
		// Typing runs at 10 characters per second with a half-second pause per new line, so a
		// 30-character single line takes about 3 seconds. Clearing onFinished drops any handlers
		// added for earlier lines.
		m_dialogueTypeEffect.charsPerSecond = 10;
		m_dialogueTypeEffect.delayOnNewLine = 0.5f;
		m_dialogueTypeEffect.onFinished.Clear();

		// The text is set while the object is inactive and the effect is then reset, so a new line
		// replaces the old one and starts typing from its first character.
		NGUITools.SetActive( m_dialogueTypeEffect.gameObject, false );
		m_dialogueLabel.text = text;
		NGUITools.SetActive( m_dialogueTypeEffect.gameObject, true );
		
		m_dialogueTypeEffect.ResetToBeginning();
	}
	public void HideDialogue()
	{
		NGUITools.SetActive( m_dialogueLabel.gameObject, false);
	}



	// Top Notice.
	public void ShowNotice(string key, bool posTop = true)
	{
		NGUITools.SetActive( m_noticeObject.gameObject, true );
		m_noticeText.text = LanguageManager.GetText(key);

		if( posTop ) // 상단.
		{
			// A local y of 150 or -150 places the popup above or below the panel centre.
			m_noticeObject.localPosition = new Vector3( 0f, 150f, 0f );
		}
		else // 하단.
		{
			m_noticeObject.localPosition = new Vector3( 0f, -150f, 0f );
		}
	}
	public void HideNotice()
	{
		NGUITools.SetActive( m_noticeObject.gameObject, false );
	}



	// 클릭 버튼.
	public void SetActiveIndicator(bool b, Camera clickCam = null, GameObject clickObject = null, System.Action callback = null)
	{
		// Each variant first clears the other variants' state, so only one kind of target is live
		// at a time. Disabling also puts m_clickTargetPos back to NO_POS, which lets Update hide
		// the marker.
		m_indicator.enabled = b;

		m_posGap = Vector3.zero;

		m_charWindow = null;
		m_charGroupIndex = 0;
		
		m_bloodStoneIndex = 0;

		if( b )
		{
			m_clickCamera = clickCam;
			m_clickObject = clickObject;
			m_clickCallback = callback;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
		else
		{
			m_clickCamera = null;
			m_clickObject = null;
			m_clickCallback = null;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
	}


	// 월드 카메라 클릭.
	public void SetActiveIndicatorWithTargetPosition(bool b, Camera clickCam, Vector3 clickPos, System.Action callback = null)
	{
		m_indicator.enabled = b;

		m_posGap = Vector3.zero;

		m_charWindow = null;
		m_charGroupIndex = 0;
		
		m_bloodStoneIndex = 0;

		if(b)
		{
			m_clickCamera = clickCam;
			m_clickObject = null;
			m_clickCallback = callback;
			m_clickTargetPos = clickPos;
		}
		else
		{
			m_clickCamera = null;
			m_clickObject = null;
			m_clickCallback = null;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
	}
	

	// 클릭 버튼.
	public void SetActiveIndicatorWithGap(bool b, Vector3 posGap, Camera clickCam = null, GameObject clickObject = null, System.Action callback = null)
	{
		m_indicator.enabled = b;

		m_posGap = posGap;

		m_charWindow = null;
		m_charGroupIndex = 0;
		
		m_bloodStoneIndex = 0;

		if( b )
		{
			m_clickCamera = clickCam;
			m_clickObject = clickObject;
			m_clickCallback = callback;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
		else
		{
			m_clickCamera = null;
			m_clickObject = null;
			m_clickCallback = null;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
	}


	// 캐릭터 그룹 슬롯 튜토리얼.
	public void SetActiveIndicatorCharSlot(bool b, Camera clickCam, EventLobbyCharacter window, int charGrounIndex, System.Action callback)
	{
		m_indicator.enabled = b;

		m_posGap = Vector3.zero;
		// Only the blood-stone index is cleared here, so Update takes the group-slot branch. The
		// blood-stone variant below does the reverse.
		m_bloodStoneIndex = 0;

		if( b )
		{
			m_clickCamera = clickCam;

			m_charWindow = window;
			m_charGroupIndex = charGrounIndex;
			m_clickCallback = callback;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
		else
		{
			m_clickCamera = null;

			m_charWindow = null;
			m_charGroupIndex = 0;

			m_clickCallback = null;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
	}


	// 피의 결정핵 슬롯 튜토리얼.
	public void SetActiveIndicatorBloodStoneSlot(bool b, Camera clickCam, EventLobbyCharacter window, int bloodStoneIndex, System.Action callback)
	{
		m_indicator.enabled = b;

		m_posGap = Vector3.zero;
		m_charGroupIndex = 0;

		if( b )
		{
			m_clickCamera = clickCam;

			m_charWindow = window;
			m_bloodStoneIndex = bloodStoneIndex;
			m_clickCallback = callback;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
		else
		{
			m_clickCamera = null;

			m_charWindow = null;
			m_bloodStoneIndex = 0;

			m_clickCallback = null;
			m_clickTargetPos = NobDefine.Constant.NO_POS;
		}
	}



	// 손가락이 드레그
	public void StartDragSprite(Vector3 startScreenPos, Vector3 endScreenPos)
	{
		m_indicator.enabled = true;

		// Screen points are converted through the tutorial camera and flattened to z zero, so the
		// finger moves in the panel's plane.
		m_startDragPos = m_tutCamera.ScreenToWorldPoint(startScreenPos);
		m_startDragPos = new Vector3( m_startDragPos.x, m_startDragPos.y, 0f );

		m_endDragPos = m_tutCamera.ScreenToWorldPoint(endScreenPos);
		m_endDragPos = new Vector3( m_endDragPos.x, m_endDragPos.y, 0f );

		NGUITools.SetActive( m_fingerSprite.gameObject, true );
		m_fingerSprite.transform.position = m_startDragPos;
	}

	public void HideDragSprite()
	{
		m_indicator.enabled = false;

		NGUITools.SetActive( m_fingerSprite.gameObject, false );
	}


	// 캐릭터 촬영 모션 페이드 아웃.
	public void StartFadeOut(float time)
	{
		// The sprite starts fully transparent and tweens its alpha to 1 over the given seconds,
		// ending as opaque white. EndFadeOut returns it to transparent and hidden.
		NGUITools.SetActive( m_whiteSprite.gameObject, true );
		m_whiteSprite.color = Color.white;
		m_whiteSprite.alpha = 0f;

		TweenAlpha.Begin( m_whiteSprite.gameObject, time, 1f );
	}

	public void EndFadeOut()
	{
		m_whiteSprite.color = Color.white;
		m_whiteSprite.alpha = 0f;
		NGUITools.SetActive( m_whiteSprite.gameObject, false );
	}



	public void SetActiveBlack(bool b)
	{
		// Black reuses the same full-screen sprite at full opacity. Turning it off restores white,
		// so a later fade starts from white.
		if( b ) // Black.
		{
			NGUITools.SetActive( m_whiteSprite.gameObject, true );
			m_whiteSprite.color = Color.black;
			m_whiteSprite.alpha = 1f;
		}
		else // White
		{
			NGUITools.SetActive( m_whiteSprite.gameObject, false );
			m_whiteSprite.color = Color.white;
			m_whiteSprite.alpha = 1f;
		}
	}

	/// <summary>
	/// Each frame re-resolves slot targets, tests the click, then animates the marker and the
	/// finger. While more than one touch is down it returns at once, so none of this runs that
	/// frame.
	/// </summary>
	void Update ()
	{
		// 멀티 터치 선 해제 방지.
		if( Input.touchCount > 1 ) {
			return;
		}

		// 그룹 슬롯 룩업 업데이트 시점에 버튼 재조정.
		if( null != m_charWindow )
		{
			// Looking the slot up every frame keeps the marker and the hit test on whichever slot
			// currently holds that index.
			if( m_charGroupIndex > 0 )
			{
				m_clickObject = m_charWindow.m_charScrollUI.GetCharacterSlotByGroupID(m_charGroupIndex).gameObject;
			}
			else if( m_bloodStoneIndex > 0 )
			{
				m_clickObject = m_charWindow.m_ItemScrollList.GetSlotByTableIndex( m_bloodStoneIndex ).gameObject;
			}
		}

		// Clicks are matched in priority order: a target object, then a target world position,
		// then any press when only a callback is set. A press that misses the target falls through
		// to the marker update without calling back.
		if( Input.GetMouseButtonDown(0) )
		{
			if( null != m_clickObject ) // 특정 오브젝트만 클릭하게 한다.
			{
				if( IsOverdObject( Input.mousePosition, m_clickCamera, m_clickObject ))
				{
					if( null != m_clickCallback ) {
						m_clickCallback();
					}
					return;
				}
			}
			else if( NobDefine.Constant.NO_POS != m_clickTargetPos ) // 특정 위치만 클릭하게 한다.
			{
				if( IsOverdPosition( Input.mousePosition, m_clickCamera, m_clickTargetPos ))
				{
					if( null != m_clickCallback ) {
						m_clickCallback();
					}
					return;
				}
			}
			else if( null != m_clickCallback ) // 슬롯 위치를 모르는 상황에 인풋 받음.
			{
				if( null != m_clickCallback ) {
					m_clickCallback();
				}
				return;
			}
		}

		// The marker is hidden when there is nothing to point at, no camera to project with, or
		// the lobby dark overlay is showing.
		if( (null == m_clickObject && NobDefine.Constant.NO_POS == m_clickTargetPos) || null == m_clickCamera ) {
			NGUITools.SetActive( m_clickTargetObject.gameObject, false );
		}
		else if( null != LobbyUIManager.Instance && LobbyUIManager.Instance.m_lobbyDark.isActive() ) // 다른 다크 발생 상황에 대해 숨김.
		{
			NGUITools.SetActive( m_clickTargetObject.gameObject, false );
		}
		else
		{
			NGUITools.SetActive( m_clickTargetObject.gameObject, true );

			// 타겟 표시.
			Vector3 targetPos;
			if( null != m_clickObject ) {
				// The target is projected to the screen with the click camera and unprojected with
				// the tutorial camera. Its local z is then zeroed and the gap offset applied.
				targetPos = m_clickCamera.WorldToScreenPoint( m_clickObject.transform.position );
			}
			else {
				targetPos = m_clickCamera.WorldToScreenPoint( m_clickTargetPos );
			}
			m_clickTargetObject.transform.position = m_tutCamera.ScreenToWorldPoint(targetPos );
			m_clickTargetObject.transform.localPosition -= new Vector3( 0f, 0f, m_clickTargetObject.transform.localPosition.z);
			m_clickTargetObject.transform.localPosition += m_posGap;

			// These speeds use unscaled time, so the animation keeps moving when the time scale is
			// changed.
			float arrowDelta = 100f * Time.unscaledDeltaTime;
			float rectDelta = 3.5f * Time.unscaledDeltaTime;

			// Above local y 200, the up arrow replaces the down arrow. The up arrow rises 100
			// units per second from -120 and jumps back once it would pass -50. The down arrow
			// falls from 120 and jumps back before going below 50, so each cycle lasts about 0.7
			// seconds.
			if( m_clickTargetObject.transform.localPosition.y > 200f )
			{
				NGUITools.SetActive( m_clickArrowDown.gameObject, false );
				NGUITools.SetActive( m_clickArrowUp.gameObject, true );
				{
					float x = m_clickArrowUp.transform.localPosition.x;
					float y = m_clickArrowUp.transform.localPosition.y;
					float z = ((y + arrowDelta) > -50f) ? -120f : y + arrowDelta;
					m_clickArrowUp.transform.localPosition = new Vector3(x, z, 0f);
				}
			}
			else
			{
				NGUITools.SetActive( m_clickArrowDown.gameObject, true );
				NGUITools.SetActive( m_clickArrowUp.gameObject, false );
				{
					float x = m_clickArrowDown.transform.localPosition.x;
					float y = m_clickArrowDown.transform.localPosition.y;
					float z = ((y - arrowDelta) < 50f) ? 120f : y - arrowDelta;
					m_clickArrowDown.transform.localPosition = new Vector3(x, z, 0f);
				}
			}
			{
				// The rectangle shrinks by 3.5 per second from scale 3 and snaps back to 3 before
				// dropping below 1, a pulse of about 0.57 seconds.
				float x = m_clickRect.transform.localScale.x;
				float y = (x - rectDelta) < 1f ? 3f : x - rectDelta;
				m_clickRect.transform.localScale = new Vector3(y, y, 1f);
			}
		}

		// Drag Logic
		if( m_fingerSprite.gameObject.activeSelf )
		{
			// The finger advances 1.5 world units per second from the start toward the end. Once a
			// step would pass the end distance, it jumps back to the start and repeats the drag.
			float dragDelta = 1.5f * Time.unscaledDeltaTime;
			Vector3 pos = m_fingerSprite.transform.position;

			Vector3 dir = (m_endDragPos - m_startDragPos).normalized;
			Vector3 target = pos + dir * dragDelta;

			float curDistance = Vector3.Distance(m_startDragPos, target);
			float totalDistance = Vector3.Distance(m_startDragPos, m_endDragPos );

			if( curDistance > totalDistance )
			{
				target = m_startDragPos;
			}

			m_fingerSprite.transform.position = target;
		}
	}

	// Main Camera 용.
	private bool IsOverdObject(Vector3 inputPos, Camera targetCamera, GameObject targetObject )
	{
		// 클릭한 지점에 클릭 타겟 오브젝트가 있는지 체크.
		RaycastHit[] arrayHit = Physics.RaycastAll( targetCamera.ScreenPointToRay( inputPos ));

		// RaycastAll returns every collider on the ray, so the target counts as hit even with
		// another collider in front of it. The target needs its own collider, because only the hit
		// collider's object is compared.
		if( 0 < arrayHit.Length )
		{
			for( int i = 0; i < arrayHit.Length; i++ )
			{
				if( arrayHit[ i ].collider.gameObject.Equals( targetObject ) )
				{
					return true;
				}
			}
		}
		return false;
	}

	// Click DB 용.
	private bool IsOverdPosition(Vector3 inputPos, Camera targetCamera, Vector3 targetPos )
	{
		// Without a camera, no position can match. Otherwise the press must land within 20 pixels
		// of the projected point. A target at (100,100) and a press at (112,116) are exactly 20
		// apart, so that press does not count.
		if( null == targetCamera ) {
			return false;
		}

		Vector3 realPos = targetCamera.WorldToScreenPoint( targetPos );
		float dist = Vector2.Distance( inputPos, new Vector2( realPos.x, realPos.y ));
		return ( dist < 20f );
	}

	public void SetActiveFilmDark(bool b)
	{
		NGUITools.SetActive(m_darkObject.gameObject, b );
	}

	void OnDestroy()
	{
		// Clearing the callback releases whatever it captured once the overlay is destroyed.
		m_clickCallback = null;
	}
	
}
