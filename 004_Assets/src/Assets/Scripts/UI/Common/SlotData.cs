/*
 * Drives one reusable NGUI slot widget that can show a character, an item or a skill, switching
 * between three child panels under the slot's transform. Init must run first: it caches every
 * child sprite and label by path, wires the button's click target, then hides the slot and marks
 * it enabled, and every other method relies on those cached references. SetCharData, SetItemData
 * and SetSkillData each fill the shared icon and background, store the data and its serial, and
 * call SetCurSlot so only the matching panel stays visible. They call Reset when the data or its
 * table data is null. The stored slot type later decides what OnClickSlot opens, and the world
 * boss flag set by SetRemainState carries over into later SetCharData calls.
 */
using UnityEngine;
using NobTypes;
using System.Collections.Generic;
using NobHttpCommunicator;

public class SlotData : MonoBehaviour
{
	private Transform m_transform = null;
	/// <summary>
	/// Maps each slot type to its child panel. Init fills it with exactly three entries, and
	/// SetCurSlot, Reset and EquipBloodSetUI index it, so calling any of them before Init throws.
	/// </summary>
	private Dictionary<NobDefine.Slot_Type, Transform> m_slotList = null;
	private NobDefine.Slot_Type m_curSlotType = NobDefine.Slot_Type.None;
	
	/// <summary>
	/// Database index of the shown data: the character's dbIndex, or the item's or skill's
	/// dataIndex. Reset sets it to 0, and SetCharData and SetItemData treat 0 as a case that hides
	/// the lock, leader and new markers.
	/// </summary>
	private int m_serial = 0;
	private UISprite m_icon = null;
	private NoblessButton m_button = null;
	private GameObject m_slotCheck;
	/// <summary>
	/// Stored by SetSkillData and passed to ShowSkillTipBox when the skill slot is clicked.
	/// </summary>
	private bool m_isCharSkill = true;

	private UISprite m_spBackground = null;
	private UISprite m_spLegendDeco_1 = null;
	// CharacterSlot ---------------------------------------------------------
	private CharData m_charData = null;
	
	private UISprite m_charCapa = null;

	private UISprite m_charRank = null;
	private UILabel m_charLevel = null;
	private UILabel m_charStr = null;
	private UISprite m_charLock = null;
	private UISprite m_charNew = null;
	private UISprite m_charLeader = null;
	private UISprite m_charSlotCheck = null;

	private UISprite m_spJoinIcon = null;
	private GameObject m_charTranIcon = null;
	private UILabel m_charTranValue = null;

	private GameObject m_notUse = null;
	/// <summary>
	/// Result of the last ban-list check in SetCharData, returned by GetUseCharAble. It keeps its
	/// previous value when isBenChar is set but no list is found, and when the world boss flag is
	/// on.
	/// </summary>
	private bool isNotUseChar = false;

	private UISprite m_spImprove = null;
	private UILabel m_lbImprove = null;
	// --------------------------------------------------------------------------------

	// ItemSlot --------------------------------------------------------------
	[SerializeField]
	private ItemData m_itemData = null;

	private UISprite m_itemRank = null;

	private UISprite m_itemLock = null;
	private UISprite m_itemNew = null;
	private UISprite m_itemSet = null;

	private UILabel m_itemStr = null;
	private UILabel m_itemSpecialStr = null;

	private UILabel m_itemAmount = null;

	// --------------------------------------------------------------------------------

	// SkillSlot -------------------------------------------------------------
	private SkillData m_skillData = null;
	private bool m_skillAble = false;
	private UISprite m_skillLock = null;
	private UILabel m_skillStr = null;
	private UISprite m_spLearnBackground = null;

	// --------------------------------------------------------------------------------

	private Color m_defaultColor = Color.black;
	/// <summary>
	/// Cleared by SetRemainState(true) and set by SetEnableState; it is only read through
	/// GetEnableState.
	/// </summary>
	private bool m_enable = true;

	private UILabel m_RemainLabel = null;

	private UISprite m_spDisabled = null;
	/// <summary>
	/// Set only by SetRemainState and kept across SetCharData calls; while it is true and isBenChar
	/// is false, SetCharData leaves the not-use overlay shown.
	/// </summary>
	private bool worldBossState = false;

	public NobDefine.Slot_Type CurSlotType
	{
		get{ return m_curSlotType; }
		set{ m_curSlotType = value; }
	}

	public Color DefaultColor
	{
		get{ return m_defaultColor; }
		set{ m_defaultColor = value; }
	}

	/// <summary>
	/// Must be called once before any other method. With useExternalFunction true, clicks call
	/// FunctionName on target; otherwise they call this slot's own OnClickSlot and FunctionName is
	/// ignored. Every Find path must exist in the prefab, because a null result makes the chained
	/// GetComponent or gameObject access throw.
	/// </summary>
	public void Init( bool useExternalFunction = false, GameObject target = null, string FunctionName = "empty", bool NobButtonColorChange = false)
	{
		m_transform = transform;
		m_slotList = new Dictionary<NobDefine.Slot_Type, Transform>();
		m_slotList.Add( NobDefine.Slot_Type.Character, m_transform.Find( "Slot_Character" ) );
		m_slotList.Add( NobDefine.Slot_Type.Item, m_transform.Find( "Slot_Item" ) );
		m_slotList.Add( NobDefine.Slot_Type.Skill, m_transform.Find( "Slot_Skill" ) );
		
		m_serial = 0;
		m_spDisabled = m_transform.Find("spDisabled").GetComponent<UISprite>();
		m_icon = m_transform.Find( "Icon" ).GetComponent< UISprite >();
		m_button = m_transform.GetComponent< NoblessButton >();
		
		m_button.IsColorChange = NobButtonColorChange;
		m_button.IsScaleChange = false;
		m_button.soundFileName = "ui_select";

		m_spBackground = m_transform.Find("Background").GetComponent<UISprite>();
		// Decoration tinted together with the background; SetCharData shows it only when the
		// character's originValue is 6.
		m_spLegendDeco_1 = m_transform.Find("Background/1").GetComponent<UISprite>();
		m_slotCheck = m_transform.Find("Slot_Check").gameObject;
		m_slotCheck.SetActive( false );
		// CharacterSlot ---------------------------------------------------
		m_charCapa = m_transform.Find( "Slot_Character/capa" ).GetComponent< UISprite >() ;

		m_charRank = m_transform.Find( "Slot_Character/rank" ).GetComponent< UISprite >();
		m_charLevel = m_transform.Find( "Slot_Character/level" ).GetComponent< UILabel >();
		m_charStr = m_transform.Find( "Slot_Character/str" ).GetComponent< UILabel >();
		m_charLock = m_transform.Find( "Slot_Character/lock" ).GetComponent< UISprite >();
		
		m_charNew = m_transform.Find( "Slot_Character/new" ).GetComponent< UISprite >();
		// The new, slot-check, transcend, not-use, skill-lock and remain-time markers start
		// hidden, and the Set methods turn them on as needed.
		NGUITools.SetActive(m_charNew.gameObject, false);
		
		m_charLeader = m_transform.Find( "Slot_Character/leader" ).GetComponent< UISprite >();
		m_charSlotCheck = m_transform.Find( "Slot_Character/slotCheck" ).GetComponent< UISprite >();
		m_charSlotCheck.gameObject.SetActive( false );

		m_spJoinIcon = m_transform.Find( "Slot_Character/join" ).GetComponent<UISprite>();
		m_charTranIcon = m_transform.Find( "Slot_Character/sp_trancend" ).gameObject;
		m_charTranValue = m_transform.Find( "Slot_Character/sp_trancend" ).Find( "Label" ).GetComponent<UILabel>();
		m_charTranIcon.gameObject.SetActive( false );

		m_notUse = m_transform.Find( "Slot_Character/NotUse" ).gameObject;
		m_notUse.gameObject.SetActive( false );

		m_spImprove = m_transform.Find( "Slot_Character/sp_improve" ).GetComponent<UISprite>();
		m_lbImprove = m_transform.Find( "Slot_Character/sp_improve" ).Find( "Label" ).GetComponent<UILabel>();		
		// --------------------------------------------------------------------------
		
		// ItemSlot --------------------------------------------------------
		m_itemRank = m_transform.Find( "Slot_Item/rank" ).GetComponent< UISprite >();
		m_itemLock = m_transform.Find( "Slot_Item/lock" ).GetComponent< UISprite >();
		
		m_itemNew = m_transform.Find( "Slot_Item/new" ).GetComponent< UISprite >();
		NGUITools.SetActive(m_itemNew.gameObject, false);
		
		m_itemSet = m_transform.Find( "Icon/set" ).GetComponent< UISprite >();
		m_itemStr = m_transform.Find( "Slot_Item/str" ).GetComponent< UILabel >();
		m_itemSpecialStr = m_transform.Find( "Slot_Item/SpecialStr/str" ).GetComponent< UILabel >();
		
		m_itemAmount = m_transform.Find( "Slot_Item/amount" ).GetComponent< UILabel >();
		// --------------------------------------------------------------------------

		// SkillSlot -------------------------------------------------------
		m_skillLock = m_transform.Find( "Slot_Skill/lock" ).GetComponent< UISprite >();
		NGUITools.SetActive(m_skillLock.gameObject, false);
		
		m_skillStr = m_transform.Find( "Slot_Skill/str" ).GetComponent< UILabel >();
		m_spLearnBackground = m_transform.Find( "Slot_Skill/Learn" ).GetComponent<UISprite>();
		// --------------------------------------------------------------------------
		m_RemainLabel = m_transform.Find("RemainTime/lb_RemainTime").GetComponent<UILabel>();
		NGUITools.SetActive(m_RemainLabel.gameObject, false);

		// Runs after m_button is assigned above, because SetFunction calls setMethod on it.
		SetFunction( useExternalFunction ,target , FunctionName );
		
		// The slot starts hidden; SetCharData, SetItemData, SetSkillData and Reset make it visible
		// again.
		SetActive( false );

		SetEnableState( true );
	}
	
	public void SetActive( bool b )
	{
		m_transform.gameObject.SetActive( b );
	}
	
	public int GetDBIndex()
	{
		return m_serial;
	}
	
	// Character ------------------------------------------------------------
	public CharData GetCharData()
	{
		return m_charData;
	}
	// -------------------------------------------------------------------------------
	
	// Item -----------------------------------------------------------------
	public ItemData GetItemData()
	{
		return m_itemData;
	}
	// -------------------------------------------------------------------------------
	
	// Skill ----------------------------------------------------------------
	public SkillData GetSkillData()
	{
		return m_skillData;
	}
	//--------------------------------------------------------------------------------
	public void SetData(NobDefine.ITEM_CATEGORY category, int index)
	{
		// Builds fresh data from the index. Only Character and Equip are handled; any other
		// category is only logged and leaves the slot as it was.
		switch (category) {
		case NobDefine.ITEM_CATEGORY.Character:
			SetCharData(new CharData(index));
			break;
		case NobDefine.ITEM_CATEGORY.Equip:
			SetItemData(new ItemData (index), false);
			break;
		default:
			Debuger.Log("undefined type " + category);
			break;
		}
	}
	
	// Character ---------------------------------------------------------------------------------------------------
	public void SetCharData( CharData charData
	                       , bool  showLeader = false
	                       , bool  showClickIcon = false 
	                       , bool  showNewIcon = false
	                       , bool  isBenChar = false
	                       )
	{
		// Computed before the null check, so the ternary guards against a null charData.
		bool isInbattleCharacter = (charData == null) ? false : Singleton<WorldData>.Instance.m_playerData.IsInDeck( charData.dbIndex );

		if( null == charData || null == charData.tableData ) {
			Reset();
			return;
		}
		
		PlayerData pd = Singleton<WorldData>.Instance.m_playerData;

		SetActive(true);
		m_itemSet.gameObject.SetActive(false);

		SetCurSlot( NobDefine.Slot_Type.Character );
		
		m_charData = charData;
		m_serial = charData.dbIndex;
		
		m_icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas( "HeroIcon" );
		m_icon.spriteName = m_charData.tableData.basePath;
		m_icon.width = 90;
		m_icon.height = 90;
		m_charCapa.spriteName = Util.GetCharacterCapaIconName( m_charData.tableData );
		m_charCapa.color = Util.GetCharacterCapaBackgroundColor( m_charData.tableData );
		// SetRankImage clamps the value to 6 and adds an awaken prefix; for example, value 5 with
		// PVE_Awaken gives "PVE_Rank05", and value 7 with None gives "Rank06".
		m_charRank.spriteName = SetRankImage( m_charData.tableData.value, m_charData.tableData.wakenType );
		m_charRank.MakePixelPerfect();
		m_charRank.transform.localScale = ( Vector3.one * 0.7f );
		
		m_charTranValue.text = m_charData.transLv.ToString();
		m_charTranIcon.gameObject.SetActive( m_charData.transLv > 0 ? true : false );
		
		// The background and decoration tint is chosen from tableData.value: 6 is tinted by awaken
		// type, 5 and 4 each get their own colour, and anything else gets grey. For 6 with an
		// awaken type other than the three tested, the previous tint stays.
		if ( m_charData.tableData.value.Equals( 6 ) )
		{
			if( NobDefine.AWAKE_TYPE.None == m_charData.tableData.wakenType )
			{
				m_spBackground.color = new Color(1.0f,0.117f,0.117f  );
				m_spLegendDeco_1.color = new Color(1.0f,0.117f,0.117f  );
			}
			else if( NobDefine.AWAKE_TYPE.PVE_Awaken == m_charData.tableData.wakenType )
			{
				m_spBackground.color = new Color( 0.0f , 1.0f , 0.955f );
				m_spLegendDeco_1.color = new Color( 0.0f , 1.0f , 0.955f );
			}
			else if( NobDefine.AWAKE_TYPE.PVP_Awaken == m_charData.tableData.wakenType )
			{
				m_spBackground.color = new Color( 0.769f , 0.0f , 1.0f );
				m_spLegendDeco_1.color = new Color( 0.769f , 0.0f , 1.0f );
			}
		}
		else if ( m_charData.tableData.value.Equals( 5 ) )
		{
			m_spBackground.color = new Color(0.349f,0.592f,0.925f  );
			m_spLegendDeco_1.color = new Color(0.349f,0.592f,0.925f );
		}
		else if ( m_charData.tableData.value.Equals( 4 ) )
		{
			m_spBackground.color = new Color(0.352f,0.784f,0.352f  );
			m_spLegendDeco_1.color = new Color(0.352f,0.784f,0.352f  );
		}
		else
		{
			m_spBackground.color = new Color( 0.701f, 0.701f, 0.701f );
			m_spLegendDeco_1.color = new Color( 0.701f, 0.701f, 0.701f );
		}
		
		m_spBackground.gameObject.SetActive( true );
		// Uses originValue rather than value, so the decoration can differ from what the tint
		// above chose.
		m_spLegendDeco_1.gameObject.SetActive( m_charData.tableData.originValue.Equals( 6 ) ? true : false );

		// 배치중인 얼티밋 SP 감추기
		if ( m_serial.Equals( 0 ) )
		{
			NGUITools.SetActive( m_spJoinIcon.gameObject, false );
			NGUITools.SetActive( m_charLock.gameObject, false );
			NGUITools.SetActive( m_charLeader.gameObject, false );
			NGUITools.SetActive( m_charNew.gameObject, false );

			SetCheck(false);
		}
		else
		{
			NGUITools.SetActive( m_spJoinIcon.gameObject, isInbattleCharacter );

			NGUITools.SetActive( m_charLock.gameObject, m_charData.isLock );
			NGUITools.SetActive( m_charLeader.gameObject, showLeader && pd.IsInCurDeckLeader( m_serial ) );
			NGUITools.SetActive( m_charNew.gameObject, m_charData.isNew && showNewIcon);
			
			SetCheck(showClickIcon);
		}
		
		// Level 0 shows no text. Otherwise the NGUI colour markup ([RRGGBB] … [-]) depends on
		// transLv: 0 gets white, up to NORMAL_TRANSCEND_STEP gets one colour, and anything above
		// gets another.
		if(m_charData.level == 0)
			m_charLevel.text = string.Empty;
		else 
		{
			if(m_charData.transLv == 0)
				m_charLevel.text = Util.CombineString( "[FFFFFF]Lv.", m_charData.GetCharLevelString(), "[-]" );
			else if(m_charData.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP)
				m_charLevel.text = Util.CombineString( "[FF00E4]Lv.", m_charData.GetCharLevelString(), "[-]" );
			else
				m_charLevel.text = Util.CombineString( "[FF2B2F]Lv.", m_charData.GetCharLevelString(), "[-]" );
		}

		// For example, str 3 gives "+3", and str 0 leaves the label empty.
		m_charStr.text = ( m_charData.str == 0 ) ? string.Empty : Util.CombineString( "+" , m_charData.str.ToString() );

		// The improve badge appears only above level 0, but its label is written either way.
		m_spImprove.gameObject.SetActive( m_charData.GetImproveLevel() > 0 ? true : false );
		m_lbImprove.text = m_charData.GetImproveLevel().ToString();
		
		// 길드보스 길드동료사용불가
		m_notUse.gameObject.SetActive( false );
		
		// The ban list depends on the topmost UI from LobbyUIManager.GetLast: GarmunRaid uses the
		// guild's BenCharacterList and WorldBossDeck uses the used group IDs. Under any other UI
		// the list stays null and the overlay stays hidden, as set just above.
		if( isBenChar )
		{
			List<int> checkList = null;
			
			// 길드 레이드 덱 출력시 적용
			if ( LobbyUIManager.Instance.GetLast().type == NobDefine.UI_Type.GarmunRaid )
			{
				checkList = pd.m_guildData.BenCharacterList;
			}
			else if( LobbyUIManager.Instance.GetLast().type == NobDefine.UI_Type.WorldBossDeck)
			{
				checkList = pd.m_WorldBossData.m_lUsedChar_GroupID;
			}
			if( checkList != null)
			{
				// Group indices 1 and 690 are matched as one: if either is in the list, the other
				// is appended to checkList itself before the lookup.
				if( checkList.Contains( 1 ) )
				{
					checkList.Add( 690 );
				}
				else if ( checkList.Contains( 690 ) )
				{
					checkList.Add( 1 );
				}

				bool isContain = checkList.Contains( m_charData.tableData.groupIndex );
				isNotUseChar = isContain;

				m_notUse.gameObject.SetActive( isContain );
			}
		}
		// 길드보스 입장 필터 작업
		else if( worldBossState == true )
		{
			m_notUse.gameObject.SetActive( true );
		}
		else if( worldBossState == false  && isBenChar == false)
		{
			isNotUseChar = false;
			m_notUse.gameObject.SetActive( false );
		}
	}
	
	// 출입중인 월드보스 세션 체크, 사용 불가 캐릭터로 만들기
	public void SetRemainState( bool state )
	{
		worldBossState = state;
		m_enable = !state;
		m_notUse.gameObject.SetActive(state);
	}

	/// <summary>
	/// Writes the HHMM-formatted text only. Init hides this label and nothing in this class shows
	/// it again, so the caller has to activate it.
	/// </summary>
	public void SetRemainLabel(int sec)
	{
		m_RemainLabel.text = Util.GetTimeStringHHMM(sec);
	}

	public GameObject GetCharSlotLockIcon()
	{
		return m_charLock.gameObject;
	}

	public GameObject GetCharSlotJoinIcon()
	{
		return m_spJoinIcon.gameObject;
	}

	public UISprite GetIconSprite()
	{
		return m_icon;
	}

	/// <summary>
	/// Clears the level text until the next SetCharData rewrites it.
	/// </summary>
	public void DisenableCharLevel()
	{
		m_charLevel.text = string.Empty;
	}

	//대중들 월드 보스 창 캐릭터 레벨 비활성화
	public UILabel GetCharLevelLabel()
	{
		return m_charLevel;
	}

	public GameObject GetCharLeaderImage()
	{
		return m_charLeader.gameObject;
	}

	// ----------------------------------------------------------
	public bool GetUseCharAble()
	{
		// Returns isNotUseChar as it stands, so true means the last ban check found the
		// character's group.
		return isNotUseChar;
	}
	// -------------------------------------------------------------------
	
	// -------------------------------------------------------------------------------------------------------------------------
	
	public void EquipBloodSetUI()
	{
		NGUITools.SetActive(m_spBackground.gameObject, false);
		NGUITools.SetActive(m_slotList[NobDefine.Slot_Type.Item].gameObject, false);
		
	}
	
	
	// Item --------------------------------------------------------------------------------------------------------
	public void SetItemData( ItemData data, bool isSet = false, bool showNewIcon = false, bool showItemAmount = true)
	{
		SetActive( true );
		m_itemSet.gameObject.SetActive( false );

		if( null == data || null == data.tableData ) {
			m_itemData = null;
			Reset();
			return;
		}
		
		SetCurSlot( NobDefine.Slot_Type.Item );
		m_itemData = data;
		m_serial = m_itemData.dataIndex;

		m_itemAmount.color = Color.white;
		m_spBackground.color = new Color( 0.701f, 0.701f, 0.701f );
		NGUITools.SetActive(m_spBackground.gameObject, true);
		m_spLegendDeco_1.gameObject.SetActive( false );
		
		// Every item icon is looked up in the "BloodStone" atlas.
		m_icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas( "BloodStone" );

		m_icon.spriteName = m_itemData.tableData.iconName;
		m_icon.color = Color.white;		
		NGUITools.SetActive( m_itemNew.gameObject, m_itemData.isNew && showNewIcon); 

		// For serial 0, the lock sprite name is blanked instead of the lock being hidden, and
		// enchant texts appear only when the item is equipped on a character (equipedCharDbIndex
		// is non-zero).
		if( m_serial.Equals( 0 ) )
		{
			m_itemLock.spriteName = string.Empty;
			
			if( m_itemData.equipedCharDbIndex == 0 )
			{
				m_itemStr.text = string.Empty;
				m_itemSpecialStr.text = string.Empty;
			}
			else
			{
				m_itemStr.text = ( m_itemData.enchant_lv == 0 ) ? string.Empty : Util.CombineString( "+", m_itemData.enchant_lv.ToString() );
				m_itemSpecialStr.text = ( m_itemData.special_enchant_lv == 0 ) ? string.Empty : Util.CombineString( "+", m_itemData.special_enchant_lv.ToString() );
			}
		}
		else
		{
			NGUITools.SetActive( m_itemLock.gameObject, m_itemData.isLock );

			m_itemStr.text = ( m_itemData.enchant_lv == 0 ) ? string.Empty : Util.CombineString( "+", m_itemData.enchant_lv.ToString() );
			m_itemSpecialStr.text = ( m_itemData.special_enchant_lv == 0 ) ? string.Empty : Util.CombineString( "+", m_itemData.special_enchant_lv.ToString() );
		}
				
		// Equip and SubItem get a rank sprite and a set icon but no amount. The enum's GetHashCode
		// yields its underlying int, and the set icon name is built from setIndex, so setIndex 3
		// with isSet true gives "OnStoneSet_3" and with isSet false gives "OffStoneSet_3".
		if( m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.Equip ) || m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.SubItem ) )
		{
			m_itemRank.spriteName = SetRankImage( m_itemData.tableData.grade.GetHashCode(), NobDefine.AWAKE_TYPE.None );
			m_itemRank.MakePixelPerfect();
			m_itemRank.transform.localScale = ( Vector3.one * 0.7f );
			NGUITools.SetActive( m_itemSet.gameObject, true );
			m_itemSet.spriteName = isSet ? Util.CombineString( "OnStoneSet_", m_itemData.tableData.setIndex.ToString() ) : Util.CombineString( "OffStoneSet_", m_itemData.tableData.setIndex.ToString() );
			m_itemSet.MakePixelPerfect();
			m_itemAmount.text = string.Empty;
		}
		else
		{
			m_itemRank.spriteName = string.Empty;
			NGUITools.SetActive( m_itemSet.gameObject, false );
			
			if( m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.Goods ) ||
			    m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.Consume ) ||
			    m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.Stamina ) ||
			    m_itemData.tableData.category.Equals( NobDefine.ITEM_CATEGORY.Ticket ))
			{
				// Only amounts above 1 are shown: amount 1 gives an empty label, and amount 5
				// gives "5".
				m_itemAmount.text = ( m_itemData.amount <= 1 ) ? string.Empty : m_itemData.amount.ToString();
			}
			else
			{
				m_itemAmount.text = ( m_itemData.amount <= 1 ) ? string.Empty : m_itemData.amount.ToString();
			}
		}

		// Applied last, so it overrides any amount chosen above.
		if( !showItemAmount )
			m_itemAmount.text = string.Empty;
		
	}
	
	/// <summary>
	/// SetItemData resets the icon and amount colours to white, so this has to be called after it
	/// to take effect.
	/// </summary>
	public void SetItemEnoughAmountCheck( bool isEnough )
	{
		m_icon.color = isEnough ? Color.white : new Color(0.282f, 0.282f, 0.282f);
		m_itemAmount.color = isEnough ? Color.white : Color.red;
	}
	// ----------------------------------------------------------------------------------------------------------------------
	
	private void SetFunction( bool useExternalFunction, GameObject target, string FunctionName )
	{
		GameObject changeTarget = gameObject;
		string changeFunction = FunctionName;

		if ( useExternalFunction )
		{
			changeTarget = target;
		}
		else
		{
			changeFunction = "OnClickSlot";
		}

		m_button.setMethod( changeTarget, changeFunction, string.Empty, string.Empty );
		
	}
	
	/// <summary>
	/// Clears the button's target and method name, so clicks on the slot call nothing.
	/// </summary>
	public void SetEmptyFunction()
	{
		m_button.setMethod( null, string.Empty, string.Empty, string.Empty );
	}
	
	/// <summary>
	/// Exactly one of the three panels stays active for Character, Item or Skill; a type outside
	/// those three, such as None, hides all of them.
	/// </summary>
	private void SetCurSlot( NobDefine.Slot_Type type )
	{
		m_curSlotType = type;

		NGUITools.SetActive( m_slotList[NobDefine.Slot_Type.Skill].gameObject, ( ( NobDefine.Slot_Type.Skill == type ) ? true : false ) );
		NGUITools.SetActive( m_slotList[NobDefine.Slot_Type.Item].gameObject, ( ( NobDefine.Slot_Type.Item == type ) ? true : false ) );
		NGUITools.SetActive( m_slotList[NobDefine.Slot_Type.Character].gameObject, ( ( NobDefine.Slot_Type.Character == type ) ? true : false ) );
	}
	
	/// <summary>
	/// Clears all three data references and the serial, and hides every panel, the background, the
	/// new marker and the check, but keeps the slot itself active. It leaves m_curSlotType, the
	/// icon atlas and the labels as they were.
	/// </summary>
	public void Reset()
	{
		SetActive(true);
		
		m_icon.spriteName = string.Empty;
		m_icon.color = Color.white;
		m_itemSet.spriteName = string.Empty;
		m_serial = 0;

		m_charData = null;
		m_itemData = null;
		m_skillData = null;
		
		NGUITools.SetActive( m_itemNew.gameObject, false );
		NGUITools.SetActive( m_spBackground.gameObject, false);
		
		m_slotCheck.SetActive(false);
		
		foreach ( KeyValuePair< NobDefine.Slot_Type, Transform > action in m_slotList )
		{
			NGUITools.SetActive( action.Value.gameObject, false );
		}
		
	}
	
	/// <summary>
	/// Builds the rank sprite name from "Rank0" plus the value, with a "PVE_" or "PVP_" prefix for
	/// the awakened types; values above 6 are clamped to 6.
	/// </summary>
	private string SetRankImage( int value, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.None)
	{
		if( value > 6)
		{
			value = 6;
		}
		
		string str = Util.CombineString( "Rank0", value.ToString() );

		switch( type )
		{
			case NobDefine.AWAKE_TYPE.PVE_Awaken:
				str = Util.CombineString( "PVE_Rank0", value.ToString() );
				break;
			case NobDefine.AWAKE_TYPE.PVP_Awaken:
				str = Util.CombineString( "PVP_Rank0", value.ToString() );
				break;
		}
		
		return str;
	}
	
	/// <summary>
	/// Default click target set by SetFunction. It dispatches on the slot type last set by
	/// SetCurSlot or CurSlotType.
	/// </summary>
	private void OnClickSlot()
	{
		switch( m_curSlotType )
		{
			case NobDefine.Slot_Type.Character:
				CommonMsgBox.instance.ShowCharInfoPopup( m_charData, null, false );
				break;
			case NobDefine.Slot_Type.Item:
				CommonMsgBox.instance.DrawChattingItemInfoPopup( m_itemData );
				break;
			case NobDefine.Slot_Type.Skill:
				skillslotClick( gameObject );
				break;
			default:
				Debuger.LogError( "undefined type : " + m_curSlotType );
				break;
		}
	}
	
	/// <summary>
	/// Null data or table data clears the slot through Reset, then shows the "Default_Sk" icon on
	/// the skill panel with empty text and no lock or learn markers. Because m_skillData stays
	/// null, skillslotClick then does nothing.
	/// </summary>
	public void SetSkillData( SkillData data, bool showSkillLock = false, bool isCharSkill = true, bool isPlayerSkillLearn = false )
	{
		SetActive(true);
		m_itemSet.gameObject.SetActive(false);
		if( data == null || data.tableData == null )
		{
			m_skillData = null;
			Reset();
			
			m_icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas( "At_Skill" );
			m_icon.spriteName = "Default_Sk";
			m_icon.width = 90;
			m_icon.height = 90;
			
			SetCurSlot( NobDefine.Slot_Type.Skill );
			
			m_skillStr.text = string.Empty;
			m_skillLock.gameObject.SetActive(false);
			m_spLearnBackground.gameObject.SetActive(false);
			return;
		}
		SetCurSlot( NobDefine.Slot_Type.Skill );
		m_skillData = data;
		m_isCharSkill = isCharSkill;
		m_serial = m_skillData.dataIndex;
		
		m_spBackground.color = new Color( 1.0f, 1.0f, 1.0f );
		NGUITools.SetActive(m_spBackground.gameObject, true);
		
		m_spLegendDeco_1.gameObject.SetActive( false );
		
		m_icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas( "At_Skill" );
		
		m_icon.spriteName = m_skillData.tableData.iconName;
		m_icon.width = 90;
		m_icon.height = 90;
		// The grey icon and the lock sprite go together; SetSkillLockIconActive later toggles the
		// same pair.
		m_icon.color = showSkillLock ? Color.gray : Color.white;
		m_spLearnBackground.gameObject.SetActive(isPlayerSkillLearn);
		NGUITools.SetActive( m_skillLock.gameObject, showSkillLock );
		
		// For example, enchant 2 gives "+2", and enchant 0 leaves the label empty.
		m_skillStr.text = ( m_skillData.enchant == 0 ) ? string.Empty : Util.CombineString( "+", m_skillData.enchant.ToString() );
	}

	public void SetSkillLockIconActive( bool b )
	{
		m_icon.color = b ? Color.gray : Color.white;
		NGUITools.SetActive( m_skillLock.gameObject, b );
	}

	/// <summary>
	/// GarmunSkill types show the tip box directly. For other types, a visible lock on a
	/// non-PlayerSkill first shows a toast keyed by the type's number (a type value of 2 gives
	/// "SkillLearnTerm.2"), and then the tip box.
	/// </summary>
	public void skillslotClick( GameObject obj )
	{
		if( GetSkillData() != null ){
			if( GetSkillData().tableData.type == NobDefine.SKILL_TYPE.GarmunSkill )
			{
				CommonMsgBox.ShowSkillTipBox( GetSkillData(),obj, m_isCharSkill);
			}
			else
			{
				if( m_skillLock.gameObject.activeSelf == true 
				   && GetSkillData().tableData.type != NobDefine.SKILL_TYPE.PlayerSkill  ) {
					CommonMsgBox.ShowToastMessageByStringKey("SkillLearnTerm." + (int)GetSkillData().tableData.type );
				}
				CommonMsgBox.ShowSkillTipBox( GetSkillData(),obj, m_isCharSkill);
			}
		}
	}
	//-------------------------------------------------------------------------------------------------------------------------
	
	public void SetEnableState( bool enable )
	{
		m_enable = enable;
		m_spDisabled.gameObject.SetActive( !m_enable );
	}

	public UISprite getBackGround()
	{
		return m_spBackground;
	}
	
	public bool GetEnableState()
	{
		return m_enable;
	}
	
	public void SetCheck( bool b )
	{
		m_slotCheck.SetActive( b );
	}
	
	/// <summary>
	/// Reads the check object's own active flag, as set by SetCheck, Reset or SetCharData.
	/// </summary>
	public bool GetCheck()
	{
		return m_slotCheck.active;
	}

	/// <summary>
	/// Toggles only the label's object; SetSkillData writes the text but never reactivates it.
	/// </summary>
	public void SetSkillEnchantText( bool b )
	{
		m_skillStr.gameObject.SetActive( b );
	}
}
