/*
 * Draws one row of the guild battle ranking and lets the player open that guild's info. SetData
 * writes the rank, a level derived from experience, the name, member count, comma-formatted total
 * damage and banner sprites, stores the guild uid and shows the row. The visit button sends a
 * guild info request for that uid, and the response opens the info window or shows a toast.
 */
using UnityEngine;
using NobTableData;
using NobDataType;
using NobDefine;
using noblesse;
using static noblesse.Common;
using NetWork;
using static noblesse.Packet;

public class GarmunBattleRankRender : MonoBehaviour
{
	private Transform m_transform;
	
	// Garmun data
	private UILabel m_lbRank; 			// rank

	private UILabel m_lbLevel; 			// garmun level
	private UILabel m_lbName; 			// garmun name
	private UILabel m_lbMemberCount; 	// member count
	private UILabel m_lbPoint; 		    // point
	private UILabel m_lbSeason; 		// season

	private UISprite m_spMarkBackground; 	// garmun banner background
	private UISprite m_spMarkSymbol; 		// garmun banner symbol

	private NoblessButton m_btnVisit; 	// visit btn

	/// <summary>
	/// Guild uid from the last SetData; the visit request sends this value.
	/// </summary>
	private int SelectGarmunUID;

	public void Init()
	{

		m_transform = this.transform;

		m_lbRank = m_transform.Find("lb_rank").GetComponent<UILabel>();
		m_lbLevel = m_transform.Find("lb_garmunLevel").GetComponent<UILabel>();
		m_lbName = m_transform.Find("lb_garmunName").GetComponent<UILabel>();
		m_lbMemberCount = m_transform.Find("lb_member").GetComponent<UILabel>();
		m_lbPoint = m_transform.Find("lb_point").GetComponent<UILabel>();
		m_lbSeason = m_transform.Find("lb_season").GetComponent<UILabel>();

		m_spMarkBackground = m_transform.Find("sp_markBackground").GetComponent<UISprite>();
		m_spMarkSymbol = m_transform.Find("sp_markSymbol").GetComponent<UISprite>();

		m_btnVisit = m_transform.Find("btn_visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(gameObject, "ShowUnLikeGarmun", "", "");

		// Rows start hidden and SetData shows them.
		this.transform.gameObject.SetActive(false);
	}

	public void SetData(noblesse.Common.RaidGuildInfo info)
	{
		SelectGarmunUID = info.guild_uid;
		m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.rank);
		// The level comes from the guild's experience through the table loader, not from a level
		// field.
		m_lbLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel(info.exp).ToString());
		m_lbName.text = (info.guild_name).ToString();
		m_lbMemberCount.text = string.Format(LanguageManager.GetText("UiText_407"), info.member_cnt);
		m_lbPoint.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(info.total_damage));
		// The season label is always left empty.
		m_lbSeason.text = string.Empty; // 시즌 정보
		m_spMarkBackground.spriteName = Util.CombineString("Background_", info.mark_id.ToString());
		m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", info.symbol_id.ToString());

		this.transform.gameObject.SetActive(true);
	}

	// 검색
	private void ShowUnLikeGarmun()
	{
		noblesse.Req kReq = new noblesse.Req();
		kReq.protocol = noblesse.Protocol.name.FIND_GUILD_INFO;
		kReq.find_guild_info = new noblesse.Packet.FindGuildInfo.Req();
		kReq.find_guild_info.find_type = 1;
		kReq.find_guild_info.guild_uid = SelectGarmunUID;
		// The same method is passed as both callbacks, so every outcome goes through the result
		// checks below.
		NetworkManager.Instance.Send(kReq, ReceiveGarmunData, ReceiveGarmunData, true);
	}

	private void ReceiveGarmunData(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			// 가문 정보를 받았을때 gui는 닫고 정보창을 띄워준다
			EventLobbyGarmun.instance.OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
		}
		else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
		{
			// An INVALID_GUILD_INFO result only shows a toast; any other failure goes to the
			// common network error handler.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
		}
		else
		{
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
	}
}
