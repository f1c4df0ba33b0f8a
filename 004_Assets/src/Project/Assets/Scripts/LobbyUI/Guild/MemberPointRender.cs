/*
 * Draws one row of a guild member contribution list. Init builds a character slot at the sp_icon
 * placeholder and caches the row's labels. SetData then fills them from a
 * GarmunBattleMemberContribute entry and shows the row.
 */
using UnityEngine;

public class MemberPointRender : MonoBehaviour
	{
		Transform 			m_transform;
		SlotData 			m_slotData;
		UISprite			m_spJoin;
		UILabel				m_lbRank;
		UILabel				m_lbLevel;
		UILabel				m_lbName;
		UILabel				m_lbDailyPoint;
		UILabel				m_lbSeasonPoint;
		UILabel				m_lbJoin;
		
		/// <summary>
		/// Call once before SetData; the row starts hidden and only SetData shows it.
		/// </summary>
		public void Init()
		{
			m_transform		= transform;
			Object slot		= ResourcesLoader.Load("UI/Common/Slot");
			GameObject go	= GameObject.Instantiate(slot) as GameObject;
			go.transform.parent 		= m_transform;
			go.transform.localPosition	= m_transform.Find("sp_icon").transform.localPosition;
			go.transform.localScale 	= m_transform.Find("sp_icon").transform.localScale;
			m_slotData 		= go.GetComponent<SlotData>();
			m_slotData.Init(true, null, "empty", false);
			m_spJoin		= m_transform.Find("sp_join").GetComponent<UISprite>();
			m_lbRank		= m_transform.Find("lb_rank").GetComponent<UILabel>();
			m_lbLevel		= m_transform.Find("lb_level").GetComponent<UILabel>();
			m_lbName		= m_transform.Find("lb_nickname").GetComponent<UILabel>();
			m_lbDailyPoint	= m_transform.Find("lb_dailyPoint").GetComponent<UILabel>();
			m_lbSeasonPoint	= m_transform.Find("lb_seasonPoint").GetComponent<UILabel>();
			m_lbJoin		= m_transform.Find("sp_join/lb_join").GetComponent<UILabel>();
			
			m_transform.gameObject.SetActive(false);
		}
		
		public void SetData(GarmunBattleMemberContribute info)
		{
			CharData cData = new CharData(info.m_leaderInfo);
			m_slotData.SetCharData(cData, false, false, false, false);
			// The slot's own level text is blanked because the level is shown in lb_level instead.
			m_slotData.GetCharLevelLabel().text = string.Empty;
			// The sprite and the join label both switch on whether m_dailyPoint is zero. A value
			// of 0 gives Special_Not_Check and GuildTxt.04, and any other value gives
			// Special_Check and GuildTxt.05.
			m_spJoin.spriteName	= info.m_dailyPoint == 0 ? "Special_Not_Check" : "Special_Check";
			m_lbRank.text		= string.Format(LanguageManager.GetText("UiText_159"), info.m_rank);
			m_lbLevel.text		= "Lv " + info.m_level.ToString();
			m_lbName.text		= info.m_nickName.ToString();
			m_lbDailyPoint.text = Util.NumToCommaStr(info.m_dailyPoint);
			m_lbSeasonPoint.text = Util.NumToCommaStr(info.m_seasonPoint);
			m_lbJoin.text		= info.m_dailyPoint == 0 ? LanguageManager.GetText("GuildTxt.04") : LanguageManager.GetText("GuildTxt.05");
			m_transform.gameObject.SetActive(true);
		}
	}
