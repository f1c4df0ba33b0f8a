/*
 * Fills one row of the PVP ranking list with the player's icon, title and name, level, league,
 * score, and a rank or win/loss marker. It also wires the row's button so the player can visit
 * that user. PvpRankInfoUi creates these rows once, calls Init on each and then reuses them
 * through SetSlot and SetActive. The PVPListInfo passed to SetSlot is kept so the visit click
 * knows whom to open.
 */
using System;
using UnityEngine;
using noblesse;
using Common = noblesse.Common;

public class PvpRankSlot : MonoBehaviour
{
	/// <summary>
	/// Floor for the score shown; in the friend list, a player at or below it gets "-" instead of a
	/// rank.
	/// </summary>
	private const int BASE_PVP_SCORE = 1000;
	private Transform m_transform;

	/// <summary>
	/// Replaced on every SetSlot, so the visit button always acts on the last user drawn into this
	/// pooled row.
	/// </summary>
	private Common.PVPListInfo m_info;
	private Define.PvpListType m_type;
	
	// sprite
	private UISprite m_faceSprite;
	
	// label
	private UILabel m_nameLabel, m_rankLabel;
	private UILabel m_levelLabel, m_leagueLabel, m_scoreLabel, m_visitBtnLabel;
	
	// button
	private NoblessButton m_visitBtn;
	
	/// <summary>
	/// Must run before SetSlot, since it caches every label, sprite and button looked up by fixed
	/// child paths.
	/// </summary>
	public void Init()
	{
		m_transform = transform;
		
		// get sprite reference
		m_faceSprite = m_transform.Find("SpriteCharIcon").GetComponent<UISprite>();
		
		// get label reference
		m_nameLabel = m_transform.Find("LabelName").GetComponent<UILabel>();
		m_rankLabel = m_transform.Find("SpriteRank/LabelRank").GetComponent<UILabel>();
		m_levelLabel = m_transform.Find("LabelLevel").GetComponent<UILabel>();
		m_leagueLabel = m_transform.Find("LabelLeague").GetComponent<UILabel>();
		m_scoreLabel = m_transform.Find("LabelScore").GetComponent<UILabel>();
		
		//get button reference
		m_visitBtn = m_transform.Find("BtnVisit").GetComponent<NoblessButton>();
		m_visitBtnLabel = m_visitBtn.transform.Find("Label").GetComponent<UILabel>();

		// Rows start hidden; the list shows them only once they hold data.
		SetActive (false);
	}
	
	public void SetActive(bool b)
	{
		NGUITools.SetActive(m_transform.gameObject, b);
	}
	
	/// <summary>
	/// Because rows are pooled, every field is rewritten here, except the icon when no table data
	/// is found.
	/// </summary>
	public void SetSlot(Common.PVPListInfo info, Define.PvpListType type, int index)
	{
		m_info = info;
		m_type = type;

		// If the leader's item_id has no table entry, the icon keeps the sprite from this row's
		// earlier contents.
		NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_info.leader_info.item_id);
		if(data != null)
		{
			m_faceSprite.spriteName = data.basePath;
		}

		// The grade depends on both points and rank, so friend entries depend on the rank assigned
		// during the client-side sort.
		NobDefine.PVP_League_Grade grade = Util.GetPVPLeagueGrade((uint)m_info.pvp_point, m_info.rank);

		// A grade missing from PVPLeagueInfoDic makes the dictionary indexer throw.
		m_leagueLabel.text = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(int)grade].leagueName;
		m_leagueLabel.color = Util.GetPVPRankLabelColor(grade);
		// A grade of 0 means no title; otherwise the localized title goes before the nickname,
		// separated by a space.
		string bfTitle = (m_info.ferocious_battlefield_grade == 0 ) ? string.Empty : LanguageManager.GetText("FierceBattleTitle_"+m_info.ferocious_battlefield_grade);
		if(bfTitle == string.Empty)
		{
			m_nameLabel.text = m_info.nick_name;
		}
		else
		{
			m_nameLabel.text = Util.CombineString(bfTitle, " ", m_info.nick_name);
		}
		
		m_levelLabel.text = Util.CombineString("Lv.", m_info.level.ToString());
		
		// Points are shown no lower than the base: 850 shows as 1000, while 1200 shows as 1200.
		int score = Mathf.Max(BASE_PVP_SCORE, m_info.pvp_point);
		m_scoreLabel.text = string.Format(LanguageManager.GetText("UiText_357"), Util.IntToStrBySpecificCulture(score));
		
		SetRankLabel(type);
		
		SetVisitBtn();
	}
	
	/// <summary>
	/// m_type was set to type by SetSlot just before this call, so the two checks below read the
	/// same value.
	/// </summary>
	private void SetRankLabel(Define.PvpListType type)
	{
		// The defense list shows a win or loss text in blue or red instead of a rank number.
		if(m_type.Equals(Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST))
		{
			if(m_info.win_flag)
			{
				m_rankLabel.text = LanguageManager.GetText("UiText_749");
				m_rankLabel.color = new Color(0.5F, 0.5F, 1.0F);
			}
			else
			{
				m_rankLabel.text = LanguageManager.GetText("UiText_750");
				m_rankLabel.color = new Color(1.0F, 0.5F, 0.5F);
			}
		}
		else
		{
			// Friend entries at or below 1000 points show "-"; for example, 1000 gives "-" and
			// 1001 gives the formatted rank.
			if(type == Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK)
			{
				m_rankLabel.text = (m_info.pvp_point <= BASE_PVP_SCORE ) ? "-" : string.Format(LanguageManager.GetText("UiText_159"), m_info.rank);
			}
			else
			{
				m_rankLabel.text = string.Format(LanguageManager.GetText("UiText_159"), m_info.rank);
			}
			m_rankLabel.color = Color.white;
		}
	}
	
	/// <summary>
	/// Every branch gives the button the same label, the IC_DetailView sprite and the OnClickVisit
	/// handler.
	/// </summary>
	private void SetVisitBtn()
	{
		UISprite sprite = m_visitBtn.GetComponent<UISprite>();

		if(m_type.Equals(Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST))
		{
			if(m_info.win_flag)
			{
				m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
				sprite.spriteName = "IC_DetailView";
				
				m_visitBtn.setMethod(m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
			}
			else
			{
				m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
				sprite.spriteName = "IC_DetailView";

				m_visitBtn.setMethod(m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
			}
			
		}
		else
		{
			m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
			sprite.spriteName = "IC_DetailView";
			
			m_visitBtn.setMethod(m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
		}
	}
	
	/// <summary>
	/// Stops a player from visiting their own row by comparing nicknames with the local player's,
	/// and shows a toast instead.
	/// </summary>
	private void OnClickVisit()
	{
		if(m_info.nick_name.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_752"));
			return;
		}

		VisitUser();
	}

	private void VisitUser()
	{
		// Passes the nickname, level and user_id of the user this row last showed.
		FriendVisit.Instance.OnVisit(m_info.nick_name, m_info.level, m_info.user_id);
	}
} 
