/*
 * Displays one guild entry in the ranking list: Init caches its sprites, labels and detail button
 * and hides the row, SetData copies a GarmunData into those widgets and shows the row, and the
 * detail button passes the last bound data to EventLobbyGarmun. Init must run before SetData,
 * because SetData writes to the cached widgets.
 */
using UnityEngine;

public class GarmunRankingRender : MonoBehaviour {

	private Transform			m_transform;
	private UISprite			m_spBackground;
	private	UISprite			m_spSymbol;
	private	UILabel				m_lbGarmunName;
	private	UILabel				m_lbGarmunLevel;
	private	UILabel				m_lbGarmunPoint;
	private	UILabel				m_lbRank;
	private	UILabel				m_lbMemberCount;
	private	NoblessButton		m_btnDetailGarmunInfo;
	
	private GarmunData	curGarmunInfo = null;

	public void Init()
	{
		m_transform = transform;
		m_spBackground = m_transform.Find("garmunMark/back").GetComponent<UISprite>();
		m_spSymbol = m_transform.Find("garmunMark/symbol").GetComponent<UISprite>();

		m_lbRank = m_transform.Find ("lb_rank").GetComponent<UILabel>();

		m_lbGarmunName = m_transform.Find ("lb_garmunName").GetComponent<UILabel>();
		m_lbGarmunLevel = m_transform.Find ("lb_garmunLevel").GetComponent<UILabel>();
		m_lbGarmunPoint = m_transform.Find ("lb_garmunPoint").GetComponent<UILabel>();
		m_lbMemberCount = m_transform.Find ("lb_memberCount").GetComponent<UILabel>();

		m_btnDetailGarmunInfo = m_transform.Find("btn_detailGarmunInfo").GetComponent<NoblessButton>();
		// The button is bound by the method name as a string, so renaming ShowUnLikeGarmun must
		// also change this string.
		m_btnDetailGarmunInfo.setMethod(this.gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	public void SetData(GarmunData info)
	{
		if (null == info)
		{
			Debuger.Log("guild info null");
			return;
		}

		// Rebinding the same object only logs; the widgets are still rewritten below.
		if (curGarmunInfo == info)
		{
			Debuger.Log("unchanged");
		}

		curGarmunInfo = info;

		// Sprite names join a prefix and the mark number, e.g. markBackground 3 gives
		// "Background_3".
		m_spBackground.spriteName = "Background_" + curGarmunInfo.markBackground.ToString();
		m_spSymbol.spriteName = "Symbol_" + curGarmunInfo.markSymbol.ToString();
		
		m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), curGarmunInfo.rank);
		m_lbGarmunName.text = curGarmunInfo.garmunName.ToString();
		m_lbGarmunLevel.text = "Lv" + Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(curGarmunInfo.exp);

		m_lbGarmunPoint.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(curGarmunInfo.exp));
		m_lbMemberCount.text = string.Format(LanguageManager.GetText("UiText_425"), curGarmunInfo.memberCount, NobDefine.Constant.MAX_GARMUN_MEMBER);
		
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	private void ShowUnLikeGarmun()
	{
		// Does nothing until SetData has stored an entry.
		if (null == curGarmunInfo)
			return;

		EventLobbyGarmun.instance.OnUnLikeGarmunInfo(curGarmunInfo);
	}
}
