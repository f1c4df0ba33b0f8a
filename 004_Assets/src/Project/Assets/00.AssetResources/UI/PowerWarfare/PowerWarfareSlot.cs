/*
 * Fills one row of the power warfare ranking. SetData takes a server rank entry and uses a grey
 * back, while SetMyData builds the row from the local player's data and uses a yellow back. Init
 * hides the row, and each method shows it only after filling every field.
 */
using UnityEngine;
using NobDefine;
using NobTableData;
using noblesse;

public class PowerWarfareRankChildRender : MonoBehaviour
{
	private UISprite m_spBack, m_spIcon;
	private UILabel m_lbLevel, m_lbName, m_lbScore, m_lbRank;

	public void Init()
	{
		m_spBack = transform.Find("sp_Back").GetComponent<UISprite>();
		m_spIcon = transform.Find("sp_Icon").GetComponent<UISprite>();
		m_lbLevel = transform.Find("lb_Level").GetComponent<UILabel>();
		m_lbName = transform.Find("lb_Name").GetComponent<UILabel>();
		m_lbScore = transform.Find("lb_Score").GetComponent<UILabel>();
		m_lbRank = transform.Find("lb_Rank").GetComponent<UILabel>();

		gameObject.SetActive(false);
	}

	/// <summary>
	/// A null entry hides the row.
	/// </summary>
	public void SetData(noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank rankData)
	{
		if (null == rankData)
		{
			gameObject.SetActive(false);
			return;
		}
		
		// With no table data for the leader, it returns without changing the row, which stays
		// hidden if it was never filled.
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rankData.leader_info.item_id);
		if(charData == null)
			return;

		m_spBack.color = Color.gray;
		m_spIcon.spriteName = charData.basePath;
		m_lbLevel.text = Util.CombineString("Lv.", rankData.user_level.ToString());

		string bfTitle = (rankData.ferocious_battlefield_grade == 0) ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + rankData.ferocious_battlefield_grade);
		if(bfTitle == string.Empty)
		{
			m_lbName.text = rankData.nick_name;
		}
		else
		{
			m_lbName.text = Util.CombineString(bfTitle, " ", rankData.nick_name);
		}
		
		m_lbScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_62"), rankData.power_warfare_score);
		// A rank of 0 shows "-" rather than a number.
		m_lbRank.text = (rankData.user_rank == 0) ? "-" : string.Format(LanguageManager.GetText("UiText_159"), rankData.user_rank);
	
		gameObject.SetActive(true);
	}

	/// <summary>
	/// The main leader comes from player data; if no character is found, it returns and leaves the
	/// row as it was.
	/// </summary>
	public void SetMyData(int rank, int power_warfare_score, int powerwarfare)
	{
		CharData charInfo = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
		if(charInfo == null)
			return;
		
		m_spBack.color = Color.yellow;
		m_spIcon.spriteName = charInfo.tableData.basePath;
		m_lbLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString());
		m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
		// A powerwarfare of 0, or one equal to the player's own power type, shows the score; any
		// other value shows the AreaWarTxt_63 text. For example, 2 against a player type of 2
		// shows the score, but 3 does not.
		if(powerwarfare == (int)Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType || powerwarfare == 0)
		{
			m_lbScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_62"), power_warfare_score);
		}
		else
		{
			m_lbScore.text = LanguageManager.GetText("AreaWarTxt_63");
		}

		m_lbRank.text = (rank == 0) ? "-" : string.Format(LanguageManager.GetText("UiText_159"), rank);
	
		gameObject.SetActive(true);
	}

}
