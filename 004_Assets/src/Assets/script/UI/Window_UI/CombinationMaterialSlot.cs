/*
 * A Unity UI slot that shows one ingredient of a character combination: a required ingredient row,
 * a required character table entry, or a character the player has registered into it. Init must
 * run first, because it caches the child Face, Grade and Level widgets and creates the three
 * effect objects that every other method touches. Setting either kind of requirement clears any
 * registered character and hides the effects. RegistCharacter then fills the slot and mirrors the
 * selection in the lobby character scroll list. UpdateSlot redraws from whichever state is set,
 * and StartCombinationEffect animates the slot flying into a target position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class CombinationMaterialSlot : MonoBehaviour {

	private Transform m_transform;

	private OnCharacterCombination m_window;
	private NobTableData.CombIngreTableData m_data;
	private NobTableData.CharTableData m_charTableData;
	private CharData m_charData;
	
	private UISprite m_faceSpr;
	private UISprite m_gradeSpr;
	private UILabel m_levelText;

	private GameObject m_combinationStart;
	private GameObject m_combiantionEnd;
	private GameObject m_combinationTrail;

	/// <summary>
	/// Assumes child objects named Face, Grade and Level exist under the slot with the listed
	/// component types; no character is registered afterwards.
	/// </summary>
	public void Init(OnCharacterCombination window)
	{
		m_transform = transform;
		m_charData = null;
		m_window = window;
		m_faceSpr = m_transform.Find("Face").GetComponent<UISprite>();
		m_gradeSpr = m_transform.Find("Grade").GetComponent<UISprite>();
		m_levelText = m_transform.Find("Level").GetComponent<UILabel>();

		// Each effect is parented at the slot's origin with unit scale and starts hidden, so later
		// code only toggles and moves them.
		m_combinationStart = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_start");
		m_combinationStart.transform.parent = m_transform;
		m_combinationStart.transform.localPosition = Vector3.zero;
		m_combinationStart.transform.localScale = Vector3.one;
		m_combinationStart.SetActive(false);

		m_combiantionEnd = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_end");
		m_combiantionEnd.transform.parent = m_transform;
		m_combiantionEnd.transform.localPosition = Vector3.zero;
		m_combiantionEnd.transform.localScale = Vector3.one;
		m_combiantionEnd.SetActive(false);

		m_combinationTrail = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_trail");
		m_combinationTrail.transform.parent = m_transform;
		m_combinationTrail.transform.localPosition = Vector3.zero;
		m_combinationTrail.transform.localScale = Vector3.one;
		m_combinationTrail.SetActive(false);
	}

	/// <summary>
	/// SetCombIngreData and SetCharTableData are mutually exclusive: each nulls the other
	/// requirement and the registered character. Passing null with the other field already cleared
	/// leaves the slot showing the X mark.
	/// </summary>
	public void SetCombIngreData(NobTableData.CombIngreTableData data)
	{
		m_data = data;
		m_charTableData = null;
		m_charData = null;

		m_combinationStart.SetActive(false);
		m_combiantionEnd.SetActive(false);
		m_combinationTrail.SetActive(false);

		UpdateSlot();
	}

	public void SetCharTableData(NobTableData.CharTableData data)
	{
		m_data = null;
		m_charTableData = data;
		m_charData = null;
		
		m_combinationStart.SetActive(false);
		m_combiantionEnd.SetActive(false);
		m_combinationTrail.SetActive(false);
		
		UpdateSlot();
	}
	/// <summary>
	/// Registering the same character again returns early, so the scroll list is not toggled twice.
	/// A non-null argument marks that character's scroll slot as selected, while null unmarks the
	/// previously registered one, so null expects a character to be registered.
	/// </summary>
	public void RegistCharacter(CharData charData)
	{
		if( m_charData != null && m_charData.Equals(charData) )
			return;

		if(charData != null)
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, false);
		else
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(m_charData.dbIndex, false, false);

		m_charData = charData;
		UpdateSlot();
	}

	private void UpdateSlot()
	{
		// With no requirement at all, the slot shows an 80x80 X mark and hides grade and level;
		// otherwise the face becomes 105x105.
		if( m_data == null && m_charTableData == null )
		{
			m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("NoblessLobby");
			m_faceSpr.spriteName = "XMark";
			m_faceSpr.width = 80;
			m_faceSpr.height = 80;
			m_faceSpr.color = Color.white;
			m_faceSpr.gameObject.SetActive(true);
			m_gradeSpr.gameObject.SetActive(false);
			m_levelText.gameObject.SetActive(false);
		}
		else
		{
			m_faceSpr.width = 105;
			m_faceSpr.height = 105;
			m_faceSpr.gameObject.SetActive(true);
			m_gradeSpr.gameObject.SetActive(true);
			m_levelText.gameObject.SetActive(true);

			// A registered character takes priority over the requirement data and is drawn in full
			// colour, while both requirement views are dimmed to a 0.25 grey.
			if( m_charData != null )
			{
				m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_faceSpr.spriteName = m_charData.tableData.basePath;
				m_faceSpr.color = Color.white;
				
				// Awakened characters use the rank 6 sprite of their kind; others build the name
				// from value, so a value of 3 gives "Rank03".
				if( m_charData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken) )
					m_gradeSpr.spriteName = "PVP_Rank06";
				else if( m_charData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken) )
					m_gradeSpr.spriteName = "PVE_Rank06";
				else
					m_gradeSpr.spriteName = "Rank0" + m_charData.tableData.value.ToString();

				// MakePixelPerfect resets the grade sprite to its native size, and the 0.8 scale
				// is applied after it.
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				
				m_levelText.text = "LV." + m_charData.level.ToString();	
			}
			else if( m_data != null )
			{
				if( m_data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter ) )
				{
					m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					// Grades below 4 pick the first bloodstone icon; grade 4 and above pick the
					// second.
					if( m_data.ingredientGrade < 4 )
						m_faceSpr.spriteName = "2011001";
					else
						m_faceSpr.spriteName = "2011002";
				}else if( m_data.ingredientType.Equals( NobDefine.COMB_INGRE_TYPE.OriginValueCharacter) ){
					m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					m_faceSpr.spriteName = "2031007";
				}
				else
				{
					// Specific-character ingredients look up the table entry by group and grade to
					// get its icon path.
					NobTableData.CharTableData charTableData 
						= Util.GetCharDataByGroupIndex(m_data.ingredientGroupID, m_data.ingredientGrade);
					
					m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					m_faceSpr.spriteName = charTableData.basePath;
				}
				
				m_faceSpr.color = new Color(0.25f,0.25f,0.25f);
				m_gradeSpr.spriteName = "Rank0" + m_data.ingredientGrade.ToString();
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				
				m_levelText.text = "LV." + m_data.ingredientLevel.ToString();	
			}else if( m_charTableData != null )
			{
				m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_faceSpr.spriteName = m_charTableData.basePath;
				m_faceSpr.color = new Color(0.25f,0.25f,0.25f);
				
				if( m_charTableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken) )
					m_gradeSpr.spriteName = "PVP_Rank06";
				else if( m_charTableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken) )
					m_gradeSpr.spriteName = "PVE_Rank06";
				else
					m_gradeSpr.spriteName = "Rank0" + m_charTableData.value.ToString();
				
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				
				// Table-entry requirements always display level 1.
				m_levelText.text = "LV.1";
			}
		}
	}

	private void OnClick()
	{
		// Clicks are ignored while the window reports an effect playing; otherwise only a slot
		// with a registered character asks the window to release it.
		if (m_window.IsEffect()) { return; }

		if(m_charData != null)
		{
			//  캐릭터 선택 해제.
			m_window.ReleaseCharSlot(this);
		}
	}

	public NobTableData.CombIngreTableData GetMatData()
	{
		return m_data;
	}

	public NobTableData.CharTableData GetCharTableData()
	{
		return m_charTableData;
	}

	public CharData GetCharData()
	{
		return m_charData;
	}

	public bool IsRegistered()
	{
		return (m_charData != null);
	}

	public void HideSlotCheck()
	{
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
	}

	/// <summary>
	/// Turning the slot off also turns off the slot check in the lobby character scroll list.
	/// </summary>
	void OnDisable()
	{
		HideSlotCheck();
	}

	/// <summary>
	/// Must be run as a coroutine. It moves the trail from the slot, through a random point within
	/// 0.5 units of it, to targetPos over 0.8 s with cubic ease-in. It then waits 0.9 s, just past
	/// the tween's end, before swapping to the end effect at the target. The face, grade and level
	/// widgets stay hidden until UpdateSlot runs again.
	/// </summary>
	public IEnumerator StartCombinationEffect(Vector3 targetPos)
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_combination1", 0, 1);
		
		m_combinationStart.gameObject.SetActive(true);
		m_combinationTrail.gameObject.SetActive(true);
		m_combiantionEnd.gameObject.SetActive(false);

		List<Vector3> path = new List<Vector3>();
		float minX = m_transform.position.x - 0.5f;
		float maxX = m_transform.position.x + 0.5f;
		float minY = m_transform.position.y - 0.5f;
		float maxY = m_transform.position.y + 0.5f;
		m_combinationTrail.transform.position = m_transform.position;
		// The random waypoint is placed at z = 0 regardless of the slot's depth.
		path.Add( new Vector3(Random.Range(minX, maxX),Random.Range(minY, maxY),0));
		path.Add( targetPos );
		
		Hashtable hash = new Hashtable();
		hash.Add("path", path.ToArray() );
		hash.Add("time", 0.8f );
		hash.Add("easetype", iTween.EaseType.easeInCubic );
		iTween.MoveTo(m_combinationTrail.gameObject, hash );
		
		m_faceSpr.gameObject.SetActive(false);
		m_gradeSpr.gameObject.SetActive(false);
		m_levelText.gameObject.SetActive(false);
		
		yield return new WaitForSeconds(0.9f);
		
		m_combinationStart.gameObject.SetActive(false);
		m_combinationTrail.gameObject.SetActive(false);
		m_combiantionEnd.transform.position = targetPos;
		m_combiantionEnd.SetActive(true);
	}
}
