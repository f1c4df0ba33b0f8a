/*
 * Draws one entry of the guild battle log: the result of a battle, with banners, levels, names and
 * points for the player's guild and for the opposing guild. SetData picks the result sprite, color
 * and text from win_status. It reads the player's side from the player's own guild data and the
 * opponent from the log entry, stores the opponent uid and shows the row. The visit button
 * requests the opponent guild's info by that uid, and the response opens the info window, shows a
 * toast for an invalid guild or goes to the common network error handler.
 */
using UnityEngine;
using NobTableData;
using NobDataType;
using NobDefine;
using noblesse;
using static noblesse.Common;
using NetWork;
using static noblesse.Packet;

public class GarmunBattleRecordRender : MonoBehaviour
{
	private Transform m_transform;

	//  data
	private UISprite m_spResult; 						// win state
	private UISprite m_spMyMarkBackground; 				// my garmun banner background
	private UISprite m_spMyMarkSymbol; 					// my garmun banner symbol
	private UISprite m_spEnemyMarkBackground; 			// enemy garmun banner background
	private UISprite m_spEnemyMarkSymbol; 				// enemy garmun banner symbol
	private UILabel m_lbResult; 						// result
	private UILabel m_lbMyLevel; 						// my garmun level
	private UILabel m_lbMyName; 						// my garmun name
	private UILabel m_lbMyPoint; 						// my point
	private UILabel m_lbEnemyLevel; 					// enemy garmun level
	private UILabel m_lbEnemyName; 						// enemy garmun name
	private UILabel m_lbEnemyPoint;						// enemy point
	private NoblessButton m_btnVisit; 					// visit btn

	/// <summary>
	/// Opponent guild uid from the last SetData; the visit request sends it.
	/// </summary>
	private int SelectGarmunUID;

	public void Init()
	{
		m_transform = this.transform;
		
		m_spResult = m_transform.Find("sp_result").GetComponent<UISprite>();
		m_spMyMarkBackground = m_transform.Find("sp_myMarkBackground").GetComponent<UISprite>();
		m_spMyMarkSymbol = m_transform.Find("sp_myMarkSymbol").GetComponent<UISprite>();
		m_spEnemyMarkBackground = m_transform.Find("sp_enemyMarkBackground").GetComponent<UISprite>();
		m_spEnemyMarkSymbol = m_transform.Find("sp_enemyMarkSymbol").GetComponent<UISprite>();
		m_lbResult = m_transform.Find("lb_result").GetComponent<UILabel>();
		m_lbMyLevel = m_transform.Find("lb_myLevel").GetComponent<UILabel>();
		m_lbMyName = m_transform.Find("lb_myName").GetComponent<UILabel>();
		m_lbMyPoint = m_transform.Find("lb_myPoint").GetComponent<UILabel>();
		m_lbEnemyLevel = m_transform.Find("lb_enemyLevel").GetComponent<UILabel>();
		m_lbEnemyName = m_transform.Find("lb_enemyName").GetComponent<UILabel>();
		m_lbEnemyPoint = m_transform.Find("lb_enemyPoint").GetComponent<UILabel>();
		m_btnVisit = m_transform.Find("sp_visit").GetComponent<NoblessButton>();
		m_btnVisit.IsScaleChange = false;
		m_btnVisit.setMethod(gameObject, "ShowUnLikeGarmun", "", "");
		// Entries start hidden until SetData.
		this.transform.gameObject.SetActive(false);
	}
	
	public void SetData(noblesse.Common.GuildBattleLog info)
	{

		// 승패 
		switch (info.win_status)
		{
			// Case 3 reuses the draw logo and white color but has its own text key. A win_status
			// outside 0 to 3 changes nothing, so a reused entry keeps the result of its previous
			// log.
			case 0:			// 무승부
				m_spResult.spriteName = "Logo_Draw";
				m_lbResult.color = Color.white;
				m_lbResult.text = LanguageManager.GetText("UiText_410");
				break;
			case 1:			// 승리
				m_spResult.spriteName = "Logo_Victory";
				m_lbResult.color = new Color(0f, 1f, 0.955f);
				m_lbResult.text = LanguageManager.GetText("UiText_416");
				break;
			case 2:			// 패배
				m_spResult.spriteName = "Logo_Lose";
				m_lbResult.color = Color.red;
				m_lbResult.text = LanguageManager.GetText("UiText_419");
				break;
			case 3:			// 부전승
				m_spResult.spriteName = "Logo_Draw";
				m_lbResult.color = Color.white;
				m_lbResult.text = LanguageManager.GetText("UiText_420");
				break;
		}

		// 내 가문 정보 양식
		GarmunData myGarmunData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();

		// Only the opponent side comes from the log entry. Banner, level and name for the player's
		// side are read from current guild data, so they show the guild as it is now.
		m_spMyMarkBackground.spriteName = Util.CombineString("Background_", myGarmunData.markBackground.ToString());
		m_spMyMarkSymbol.spriteName = Util.CombineString("Symbol_", myGarmunData.markSymbol.ToString());
		m_spEnemyMarkBackground.spriteName = Util.CombineString("Background_", info.target_mark_id.ToString());
		m_spEnemyMarkSymbol.spriteName = Util.CombineString("Symbol_", info.target_symbol_id.ToString());

		// Both levels come from experience through the table loader.
		m_lbMyLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel(myGarmunData.exp).ToString());
		m_lbEnemyLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel(info.target_exp).ToString());

		m_lbMyName.text = (myGarmunData.garmunName).ToString();
		m_lbEnemyName.text = (info.target_guild_name).ToString();

		// Points go into the format text as raw numbers, without the comma formatting that the
		// ranking row uses.
		m_lbMyPoint.text = string.Format(LanguageManager.GetText("UiText_357"), info.guild_point);
		m_lbEnemyPoint.text = string.Format(LanguageManager.GetText("UiText_357"), info.target_point);

		SelectGarmunUID = info.target_guild_uid;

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
		// The same method is passed as both callbacks, so every result goes through the checks
		// below.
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
			// An invalid guild only shows a toast; other failures go to the common network error
			// handler.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
		}
		else
		{
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
	}
}
