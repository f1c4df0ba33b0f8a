/*
 * Drives the lobby's four character slots. Init finds the character camera, UI camera and four
 * LobbyCharacter children, then LoadAll fills the slots from the player's current deck, while
 * LoadFriendCharacter fills them from a friend's item list. Each slot index keys three lazily
 * created objects: an info panel and two rank effects, which SetData styles from the character's
 * awaken type and transcend level. A self-rescheduling Invoke plays an idle animation on a random
 * loaded character, avoiding the last one when it can. Tapping a character runs a three-second
 * MENT state that shows a speech bubble, and SetTouchEventState(NONE) resets the camera, bubble
 * and selection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LobbyBackgroundManager : MonoBehaviour
{
	/// <summary>
	/// Bounds in seconds for the random wait between idle plays; each scheduling picks a fresh
	/// value between 5 and 10.
	/// </summary>
	private const float LOBBYIDLE2_DELAY_MIN 	= 5.0f;
	private const float LOBBYIDLE2_DELAY_MAX 	= 10.0f;
	private const float ROTATION_TIME 			= 1.0f;		// 캐릭터 터치시, rotation 타겟으로 회전하는데 걸리는 시간.

	private Transform m_transform;
	private List<LobbyCharacter>	m_charList;					// 캐릭터 오브젝트 리스트.
	/// <summary>
	/// Current touch phase. Only NONE lets OnClickCharacter start a new event, and Update moves the
	/// camera only outside NONE and MENT.
	/// </summary>
	private TOUCHEVENT_STATE		m_touchEventState;
	/// <summary>
	/// Character of the running touch event; cleared whenever the state returns to NONE.
	/// </summary>
	private LobbyCharacter 			m_selectedChar;
	/// <summary>
	/// Targets that Update eases the character camera toward.
	/// </summary>
	Vector3		m_camMoveTargetPos;
	Quaternion	m_camMoveTargetRot;

	public Camera m_camera; // = Camera_Character
	public Camera m_uiCamera; // = Camera_Front

	/// <summary>
	/// Speech bubble parented to the UI camera. It is created on the first MENT, reused afterwards,
	/// and hidden on NONE and ZOOMOUT.
	/// </summary>
	private GameObject m_mentLabel;

	private Dictionary<int, GameObject> infoDic;		// Key : Character List Index, Value : LobbyCharacterInfo UI;
	private Dictionary<int, GameObject> PVPRankEffectDic;	// Key : Character List Index, Value : StarShine_Sal_Lobby prefab.
	private Dictionary<int, GameObject> PVERankEffectDic;	// Key : Character List Index, Value : StarShine_Tu_Lobby prefab.

	/// <summary>
	/// Model of the character that last played the idle animation, so the next random pick can skip
	/// it.
	/// </summary>
	private Transform m_lastIdle2Char;



	/// <summary>	초기화.	</summary>
	public void Init()
	{
		// Must run before any other method here, because it creates the list and dictionaries that
		// the load, touch and SetData code index.
		m_transform = transform;
		m_camera = m_transform.Find("Camera_Character").GetComponent<Camera>();

		infoDic = new Dictionary<int, GameObject>();
		PVPRankEffectDic = new Dictionary<int, GameObject>();
		PVERankEffectDic = new Dictionary<int, GameObject>();

		m_charList = new List<LobbyCharacter>();
		// There are exactly four fixed children. List index i is the slot index: it keys every
		// dictionary and selects OnClickProfile0 to OnClickProfile3.
		m_charList.Add(m_transform.Find("CharList/CharacterModel0").GetComponent<LobbyCharacter>());
		m_charList[0].Init(this, 0);

		m_charList.Add(m_transform.Find("CharList/CharacterModel1").GetComponent<LobbyCharacter>());
		m_charList[1].Init(this, 1);

		m_charList.Add(m_transform.Find("CharList/CharacterModel2").GetComponent<LobbyCharacter>());
		m_charList[2].Init(this, 2);

		m_charList.Add(m_transform.Find("CharList/CharacterModel3").GetComponent<LobbyCharacter>());
		m_charList[3].Init(this, 3);

		// This runs before m_uiCamera is assigned. That is harmless because the NONE branch only
		// uses m_camera and a null-checked m_mentLabel.
		SetTouchEventState(TOUCHEVENT_STATE.NONE);

		m_uiCamera = m_transform.Find("Camera_Front").GetComponent<Camera>();

		// LoadAll parents info panels to m_uiCamera, so the UI camera must be found first.
		LoadAll();

		Invoke("PlayIdle2RandomCharacter", Random.Range(LOBBYIDLE2_DELAY_MIN, LOBBYIDLE2_DELAY_MAX));
	}



	/// <summary>	유휴시간동안 랜덤캐릭터 재생.	</summary>
	void PlayIdle2RandomCharacter()
	{	
		// Rescheduled before the active check, so the loop keeps ticking while the object is
		// hidden and resumes playing once it is shown again.
		Invoke("PlayIdle2RandomCharacter", Random.Range(LOBBYIDLE2_DELAY_MIN, LOBBYIDLE2_DELAY_MAX));	// 다음 유휴시간 예약.
		
		if (!gameObject.activeSelf) return;

		List<LobbyCharacter> list = new List<LobbyCharacter>();
		for (int i=0; i<m_charList.Count; ++i)
		{
			// Only slots with a loaded model are candidates.
			if (null != m_charList[i].GetTargetModel()) list.Add(m_charList[i]);
		}
		if (list.Count <= 0) return;

		else if (list.Count.Equals(1))
		{
			// With a single candidate it plays every time, and m_lastIdle2Char is left unchanged.
			list[0].PlayLobbyIdle2();
			return;
		}
		else
		{
			List<LobbyCharacter> cantPlayIdleList = new List<LobbyCharacter>();
			for (int i=0; i<list.Count; ++i)
			{
				// Keeps each candidate whose model differs from the last one played. For example,
				// with models A, B and C where A played last, the pick is between B and C. With no
				// previous model, every candidate stays.
				if (null == m_lastIdle2Char || !list[i].GetTargetModel().Equals(m_lastIdle2Char)) cantPlayIdleList.Add(list[i]);
			}

			// The integer overload of Random.Range excludes the maximum, so index runs from 0 to
			// Count-1.
			int index = Random.Range(0, cantPlayIdleList.Count);
			m_lastIdle2Char = cantPlayIdleList[index].GetTargetModel();
			cantPlayIdleList[index].PlayLobbyIdle2();
		}
	}



	/// <summary>	해당 매니저 활성/비활성화.	</summary>
	public void SetActive(bool b)
	{
		transform.gameObject.SetActive(b);
		if(b)
		{
			// Deactivation stops running coroutines, which could leave the state stuck at MENT.
			// Resetting to NONE here reopens touches and resets the camera and bubble.
			SetTouchEventState(TOUCHEVENT_STATE.NONE);
		}
	}



	/// <summary>	로드 메서드 모아두는 곳.	</summary>
	public	void	LoadAll()
	{
		LoadCharacterList();
	}



	/// <summary>	실시간 편성 캐릭터 로드.	</summary>
	public void LoadCharacterList()
	{
		// Panel prefab loaded once and instantiated for each slot that has no panel yet.
		Object ResInfo = ResourcesLoader.Load("UI/Lobby/LobbyCharacterInfo");

		Singleton<WorldData>.Instance.m_playerData.SetSavedDeckForced();
		foreach (KeyValuePair<NobDefine.DECK_POS, int> kvp in Singleton<WorldData>.Instance.m_playerData.GetCurDeck().CharacterList)
		{
			// Deck positions are shifted down by one to form slot indexes; for example, position
			// value 1 maps to slot 0.
			int charListIndex = ((int)kvp.Key - 1); 
			if (charListIndex < NobDefine.Constant.MY_DECK_COUNT)
			{
				CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(kvp.Value);
				if (null != charData)
				{
					LoadCharacter(charData, charListIndex);

					// A slot's panel and both rank effects are created together the first time the
					// slot is seen, so later calls only refresh and toggle them.
					if (infoDic.ContainsKey(charListIndex))
					{
						SetData(charListIndex, charData, false);
						NGUITools.SetActive(infoDic[charListIndex], true);
					}
					else
					{
						// info
						GameObject infoObject = Instantiate(ResInfo) as GameObject;
						infoObject.transform.parent = m_uiCamera.transform;
						infoObject.transform.localPosition = GetCharacterInfoPosition(charListIndex);
						infoObject.transform.localScale = Vector3.one;
						infoDic.Add(charListIndex, infoObject);

						// Sal 랭크 초과 이펙트.
						GameObject PVPRankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal_Lobby")) as GameObject;
						PVPRankEffectObject.AddComponent<UIParticle>();
						PVPRankEffectDic.Add(charListIndex, PVPRankEffectObject);

						// Tu 랭크 초과 이펙트.
						GameObject PVERankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu_Lobby")) as GameObject;
						PVERankEffectObject.AddComponent<UIParticle>();
						PVERankEffectDic.Add(charListIndex, PVERankEffectObject);

						// set
						SetData(charListIndex, charData, false);
						NGUITools.SetActive(infoDic[charListIndex], true);
					}
				}
				else
				{
					// Empty deck slot: the model is cleared and the panel hidden. The panel and
					// effects are still created, so the slot gets entries in all three
					// dictionaries.
					m_charList[charListIndex].ClearTargetModel();
					if (infoDic.ContainsKey(charListIndex))
					{
						NGUITools.SetActive(infoDic[charListIndex], false);
					}
					else
					{
						// info
						GameObject infoObject = Instantiate(ResInfo) as GameObject;
						infoObject.transform.parent = m_uiCamera.transform;
						infoObject.transform.localPosition = GetCharacterInfoPosition(charListIndex);
						infoObject.transform.localScale = Vector3.one;
						infoDic.Add(charListIndex, infoObject);

						// Sal 랭크 초과 이펙트.
						GameObject PVPRankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal_Lobby")) as GameObject;
						PVPRankEffectObject.AddComponent<UIParticle>();
						PVPRankEffectDic.Add(charListIndex, PVPRankEffectObject);

						// Tu 랭크 초과 이펙트.
						GameObject PVERankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu_Lobby")) as GameObject;
						PVERankEffectObject.AddComponent<UIParticle>();
						PVERankEffectDic.Add(charListIndex, PVERankEffectObject);

						NGUITools.SetActive(infoDic[charListIndex], false);
					}
				}
			}
		}
	}


	/// <summary>
	/// Fills a slot's panel. It first hides both rank effects, then picks the star sprite by awaken
	/// type, and for PVE or PVP awakened characters above NORMAL_TRANSCEND_STEP it shows the
	/// matching effect. The index must already be a key in infoDic and in both effect dictionaries.
	/// </summary>
	public void SetData(int index, CharData charData, bool isFriend)
	{
		GameObject infoObject = infoDic[index];
		UILabel nameLabel = infoObject.transform.Find("Label").GetComponent<UILabel>();
		UISprite star = infoObject.transform.Find("Star").GetComponent<UISprite>();

		// 간단하게 점검
		if (PVPRankEffectDic[index] != null)
			PVPRankEffectDic[index].SetActive(false);
		if (PVERankEffectDic[index] != null)
			PVERankEffectDic[index].SetActive(false);

		// set rank sprite
		if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.IRON)
		{
			// IRON characters get a sprite name built from "Rank0" and the table value; the
			// awakened types use fixed sprite names.
			star.spriteName = Util.CombineString("Rank0", charData.tableData.value.ToString());
		}
		else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
		{
			if (charData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
				if (PVERankEffectDic[index] != null)
				{
					// Effects are instantiated without a parent, so each one is moved under the
					// panel and reset to the panel's origin at unit scale before it is shown.
					PVERankEffectDic[index].transform.parent = infoObject.transform;
					PVERankEffectDic[index].transform.localPosition = Vector3.zero;
					PVERankEffectDic[index].transform.localScale = Vector3.one;
					PVERankEffectDic[index].SetActive(true);
				}

			star.spriteName = "PVE_Rank06";
		}
		else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
		{
			if (charData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
				if (PVPRankEffectDic[index] != null)
				{
					PVPRankEffectDic[index].transform.parent = infoObject.transform;
					PVPRankEffectDic[index].transform.localPosition = Vector3.zero;
					PVPRankEffectDic[index].transform.localScale = Vector3.one;
					PVPRankEffectDic[index].SetActive(true);
				}

			star.spriteName = "PVP_Rank06";
		}

		// Resizes the sprite to the native size of the newly chosen art.
		star.MakePixelPerfect();

		// set name text
		string strLv = "[00FFFF]Lv.";
		// The level text takes one colour tag at transcend level 0, a second up to
		// NORMAL_TRANSCEND_STEP, and a third above it. The "[-]" that follows closes the colour.
		if (0 == charData.transLv)
			strLv = "[00FFFF]Lv.";
		else if (charData.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP)
			strLv = "[FF00E4]Lv.";
		else
			strLv = "[FF2B2F]Lv.";
		nameLabel.text = Util.CombineString(strLv, charData.level.ToString(), "[-]  ", charData.tableData.name);

		NoblessButton profile = infoObject.transform.Find("BtnProfile").GetComponent<NoblessButton>();
		if (isFriend)
		{
			profile.gameObject.SetActive(true);
			// The button calls a method by name on this object; for example, index 2 targets
			// OnClickProfile2. Only friend slots show the button.
			profile.setMethod(gameObject, Util.CombineString("OnClickProfile", index.ToString()), string.Empty, string.Empty);
		}
		else
		{
			profile.gameObject.SetActive(false);
		}
	}

	#region 캐릭터 프로필 팝업 버튼
	/// <summary>
	/// Named targets for the profile buttons wired in SetData; each one opens the profile of its
	/// fixed slot.
	/// </summary>
	void OnClickProfile0()
	{
		m_charList[0].ShowProfile();
	}

	void OnClickProfile1()
	{
		m_charList[1].ShowProfile();
	}

	void OnClickProfile2()
	{
		m_charList[2].ShowProfile();
	}

	void OnClickProfile3()
	{
		m_charList[3].ShowProfile();
	}
	#endregion

	private Vector3 GetCharacterInfoPosition(int index)
	{
		// Panel positions in UI-camera local space. Any index other than 0, 1 or 2 gets the slot 3
		// position.
		if (index.Equals(0))
			return new Vector3(-471, 290, 0);
		else if (index.Equals(1))
			return new Vector3(-155, 305, 0);
		else if (index.Equals(2))
			return new Vector3(163, 305, 0);
		else
			return new Vector3(452, 300, 0);
	}



	/// <summary>	친구 편성 캐릭터 로드.	</summary>
	public void LoadFriendCharacter(List<noblesse.Common.ItemInfo> info)
	{
		for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			// Slot i reads info[i]. A short list, a zero id or a zero uid empties the slot,
			// clearing any character shown there before.
			if (i >= info.Count || info[i].item_id.Equals(0) || info[i].item_uid.Equals(0))
			{
				m_charList[i].ClearTargetModel();
				if (infoDic.ContainsKey(i))
				{
					NGUITools.SetActive(infoDic[i], false);
				}
			}
			else
			{
				// The friend's character is built straight from the item info, and SetData
				// receives true so the profile button appears.
				CharData charData = new CharData(info[i]);
				LoadCharacter(charData, i);

				if (infoDic.ContainsKey(i))
				{
					SetData(i, charData, true);
					NGUITools.SetActive(infoDic[i], true);
				}
				else
				{
					// info
					GameObject infoObject = Instantiate(ResourcesLoader.Load("UI/Lobby/LobbyCharacterInfo")) as GameObject;
					infoObject.transform.parent = m_uiCamera.transform;
					infoObject.transform.localPosition = GetCharacterInfoPosition(i);
					infoObject.transform.localScale = Vector3.one;
					infoDic.Add(i, infoObject);

					// Sal 랭크 초과 이펙트.
					GameObject PVPRankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal_Lobby")) as GameObject;
					PVPRankEffectObject.AddComponent<UIParticle>();
					PVPRankEffectDic.Add(i, PVPRankEffectObject);

					// Tu 랭크 초과 이펙트.
					GameObject PVERankEffectObject = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu_Lobby")) as GameObject;
					PVERankEffectObject.AddComponent<UIParticle>();
					PVERankEffectDic.Add(i, PVERankEffectObject);

					// set
					SetData(i, charData, true);
					NGUITools.SetActive(infoDic[i], true);
				}
			}
		}
	}



	/// <summary>	캐릭터 로드.	</summary>
	private void LoadCharacter(CharData charData, int index)
	{
		Vector3 charPos	= Vector3.zero;			// 모델이 설 좌표.
		Vector3 charRot	= Vector3.zero;			// 모델의 rotation.

		// Slots stand in a row and turn inward: x of -1.82 and -0.62 with yaw 150 and 165 on the
		// left, and 0.62 and 1.82 with yaw -165 and -150 on the right.
		if (index.Equals(0))
		{
			charPos = new Vector3(-1.82f, -1.0f, 2.90f);
			charRot = new Vector3 (0.0f, 150.0f, 0.0f);
		}
		else if (index.Equals(1))
		{
			charPos = new Vector3(-0.62f, -1.0f, 2.90f);
			charRot = new Vector3 (0.0f, 165.0f, 0.0f);
		}
		else if (index.Equals(2))
		{
			charPos = new Vector3(0.62f, -1.0f, 2.90f);
			charRot = new Vector3 (0.0f, -165.0f, 0.0f);
		}
		else if (index.Equals(3))
		{
			charPos = new Vector3(1.82f, -1.0f, 2.90f);
			charRot = new Vector3 (0.0f, -150.0f, 0.0f);
		}

		// The model is set before the slot is placed; the yaw is handed to SetOriginRotation
		// instead of being written to the transform.
		m_charList[index].SetTargetModel(charData, Vector3.one);
		m_charList[index].transform.position = charPos;
		m_charList[index].SetOriginRotation(Quaternion.Euler(charRot));
	}



	/// <summary>	캐릭터 터치 이벤트 요청	</summary>
	public void OnClickCharacter(LobbyCharacter lobbyChar)
	{
		// A touch is ignored until every tutorial is complete, while another touch event runs,
		// when a lobby UI is open and IsVisit is false, or on an empty slot.
		if (!Singleton<TutorialManager>.Instance.IsAllComplete()) return;
		if (!m_touchEventState.Equals(TOUCHEVENT_STATE.NONE)) return;
		if (LobbyUIManager.Instance.GetLast() != null && !LobbyUIManager.Instance.IsVisit) return;
		if (null == lobbyChar.GetTargetModel()) return;

		// Started by name so that SetTouchEventState can stop it with StopCoroutine using the same
		// string.
		StartCoroutine("StartTouchEvent", lobbyChar);
	}



	private	IEnumerator	StartTouchEvent(LobbyCharacter lobbyChar)
	{
		// Selection must be set before entering MENT, because MENT positions the bubble by
		// comparing m_selectedChar with each slot.
		m_selectedChar = lobbyChar;
		SetTouchEventState(TOUCHEVENT_STATE.MENT);
		// The bubble stays for three seconds, then NONE resets everything and reopens touches.
		yield return new WaitForSeconds(3.0f);
		SetTouchEventState(TOUCHEVENT_STATE.NONE);
	}



	/// <summary>	터치이벤트 상태 갱신.	</summary>
	private	void	SetTouchEventState(TOUCHEVENT_STATE state)
	{
		m_touchEventState = state;

		// CONSTRUCT
		if (state.Equals(TOUCHEVENT_STATE.NONE))
		{
			// Stopping the coroutine lets a NONE from SetActive or Init cancel a pending event.
			// The camera then returns to the origin with zero rotation.
			StopCoroutine("StartTouchEvent");
			m_camera.transform.position = Vector3.zero;
			m_camera.transform.rotation = Quaternion.Euler(Vector3.zero);
			m_selectedChar = null;
			
			if (null != m_mentLabel)
				m_mentLabel.SetActive(false);
		}
		else if (state.Equals(TOUCHEVENT_STATE.ZOOMIN))
		{
			SetActiveCharInfo(false);
		}
		else if (state.Equals(TOUCHEVENT_STATE.MENT))
		{
			if (m_mentLabel == null)
			{
				Object mentLabelObject = ResourcesLoader.Load("UI/Lobby/LobbyMent");
				m_mentLabel = Instantiate(mentLabelObject) as GameObject;
				m_mentLabel.transform.parent = m_uiCamera.transform;
				m_mentLabel.transform.localScale = Vector3.one;
			}
			
			// Bubble placement per slot. Slots 0 and 2 flip the sprite horizontally and shift the
			// label 7.5 to the right; slots 1 and 3 leave it unflipped and shift it 7.5 to the
			// left.
			if (m_selectedChar.Equals(m_charList[0]))
			{
				m_mentLabel.transform.localPosition = new Vector3(-300, 240, 0);
				m_mentLabel.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Horizontally;
				m_mentLabel.transform.Find("Label").localPosition = new Vector3(7.5f, 0, 0);
			}
			else if (m_selectedChar.Equals(m_charList[1]))
			{
				m_mentLabel.transform.localPosition = new Vector3(-330, 240, 0);
				m_mentLabel.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
				m_mentLabel.transform.Find("Label").localPosition = new Vector3(-7.5f, 0, 0);
			}
			else if (m_selectedChar.Equals(m_charList[2]))
			{
				m_mentLabel.transform.localPosition = new Vector3(350, 240, 0);
				m_mentLabel.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Horizontally;
				m_mentLabel.transform.Find("Label").localPosition = new Vector3(7.5f, 0, 0);
			}
			else if (m_selectedChar.Equals(m_charList[3]))
			{
				m_mentLabel.transform.localPosition = new Vector3(254, 240, 0);
				m_mentLabel.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
				m_mentLabel.transform.Find("Label").localPosition = new Vector3(-7.5f, 0, 0);
			}

			m_mentLabel.SetActive(true);
			// The selected character writes its touch line into the bubble's label.
			m_selectedChar.ShowTouchMotion(m_mentLabel.transform.Find("Label").GetComponent<UILabel>());
		}
		else if (state.Equals(TOUCHEVENT_STATE.ZOOMOUT))
		{
			if(null != m_mentLabel)
				m_mentLabel.SetActive(false);
		}
	}

	/// <summary>
	/// Touch phases. ZOOMIN hides the info panels, MENT shows the bubble, ZOOMOUT hides it, and
	/// NONE resets the camera.
	/// </summary>
	public enum	TOUCHEVENT_STATE
	{
		NONE,
		ZOOMIN,
		MENT,
		ZOOMOUT,
	}


	/// <summary>	업데이트.	</summary>
	void Update()
	{
		// No camera movement while idle or while the bubble shows.
		if (m_touchEventState.Equals(TOUCHEVENT_STATE.NONE) || m_touchEventState.Equals(TOUCHEVENT_STATE.MENT)) return;

		if (null != m_selectedChar)
		{
			float camLerpSpeed = 5.0f;
			float camRotSpeed = 5.0f;
			// Frame-rate-scaled easing toward the targets. With a factor of deltaTime times 5 at
			// 60 fps, about 8% of the remaining gap closes each frame.
			m_camera.transform.position = Vector3.Lerp(m_camera.transform.position, m_camMoveTargetPos, Time.deltaTime * camLerpSpeed);
			m_camera.transform.rotation = Quaternion.Lerp(m_camera.transform.rotation, m_camMoveTargetRot, Time.deltaTime * camRotSpeed);
		}
	}



	/// <summary>	활성 캐릭터 정보 활성/비활성화.	</summary>
	private	void	SetActiveCharInfo(bool b)
	{
		foreach(KeyValuePair<int, GameObject> kvp in infoDic)
			NGUITools.SetActive(kvp.Value, b && m_charList[kvp.Key].GetTargetModel() != null);
	}
}
