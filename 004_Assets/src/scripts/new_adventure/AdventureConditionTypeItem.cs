/*
 * Shows one adventure condition slot: either a character portrait or a sub-type icon with its
 * label, plus a check mark. Init must run first, because it looks up the child widgets by name and
 * hides them. SetData or SetCharData then decide which widgets are visible. Assigning DbIdx shows
 * the check mark for any nonzero value and hides it for zero.
 */
using UnityEngine;

public class AdventureConditionTypeItem : MonoBehaviour {

	UILabel m_lbType;
	UISprite m_iconType;
	UISprite m_charIcon;
	UISprite m_charBack;
	GameObject m_check;

	public int m_conditionIdx = 0;
	public int ConditionIdx { get { return m_conditionIdx; } set { m_conditionIdx = value; } }

	public int m_DbIdx = 0;

	/// <summary>
	/// A nonzero index marks the slot as filled by showing the check, and zero clears it. isCheck
	/// reads the same check object's state back.
	/// </summary>
	public int DbIdx {
		get {
			return m_DbIdx;
		}
		set {
			m_DbIdx = value;
			SetCheck( ( m_DbIdx != 0 ? true : false ) );
		} 
	}

	public void Init()
	{
		m_lbType = transform.Find("Label").GetComponent<UILabel>();
		m_iconType = transform.Find("iconSubType").GetComponent<UISprite>();
		m_charIcon = transform.Find("icon").GetComponent<UISprite>();
		m_charBack = transform.Find("back/Sprite").GetComponent<UISprite>();
		m_check = transform.Find("check").gameObject;

		m_lbType.gameObject.SetActive( false );
		m_iconType.gameObject.SetActive( false );
		m_charIcon.gameObject.SetActive( false );
		m_check.SetActive( false );
	}


	public void SetData(NobTableData.AdventureConditionTableData.CONDITION_TYPE type, int conditionIdx)
	{
		// Every widget except the check mark and the back colour is hidden first, so a slot reused
		// for another type does not keep the previous widgets.
		m_lbType.gameObject.SetActive( false );
		m_iconType.gameObject.SetActive( false );
		m_charIcon.gameObject.SetActive( false );

		ConditionIdx = conditionIdx;

		switch( type )
		{
		case NobTableData.AdventureConditionTableData.CONDITION_TYPE.Char: // 그룹 인덱스.
			// If both lookups fail, the method returns with the portrait hidden and the back
			// colour left as it was.
			NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData( conditionIdx);
			if( null == charData ) { // 진화 레벨 3 되기 전에 이미 캐릭이 선택되어 있었으면, 그냥 그걸로 처리한다.
				charData = Util.GetCharDataByGroupIndex( conditionIdx, 3 );
				if( null == charData ) { return; }
			}
			m_charIcon.spriteName = charData.basePath;
			m_charIcon.gameObject.SetActive( true );
			m_charBack.color = Color.gray;
			break;

		case NobTableData.AdventureConditionTableData.CONDITION_TYPE.SubType: // 서브 타입 m_DB_Index 는 Type * 100 + SubType;
			// The index packs two values. For 203, 203 % 100 gives sub-type 3 for the text key and
			// icon, and 203 / 100 gives type 2 for the colour that the icon and back share.
			m_lbType.text = LanguageManager.GetText( "CharSubType." + (conditionIdx % 100) );
			m_iconType.spriteName = Util.GetCharacterCapaIconName( (NobDefine.CHAR_SUB_TYPE)( conditionIdx % 100 ));
			m_iconType.color = Util.GetCharacterCapaBackgroundColor((NobDefine.CHAR_TYPE)(conditionIdx / 100));
			m_charBack.color = m_iconType.color;
			m_iconType.gameObject.SetActive( true );
			m_lbType.gameObject.SetActive( true );
			break;

		default:
			Debuger.LogError("undefined type : " + type);
			// An unknown type resets both indices, and setting DbIdx to zero also hides the check.
			ConditionIdx = 0;
			DbIdx = 0;
			break;
		}
	}

	// 캐릭터 정보를 예외적으로 세팅해주기.
	public void SetCharData(NobTableData.CharTableData data )
	{
		m_lbType.gameObject.SetActive( false );
		m_iconType.gameObject.SetActive( false );

		m_charIcon.spriteName = data.basePath;
		m_charBack.color = Util.GetColorCharGrade( data );
		m_charIcon.gameObject.SetActive( true );
	}
	public bool isCheck()
	{
		return m_check.active;
	}

	private void SetCheck(bool b)
	{
		m_check.SetActive( b );
	}
}
