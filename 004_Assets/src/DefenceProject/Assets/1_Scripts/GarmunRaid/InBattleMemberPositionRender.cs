/*
 * Shows one guild member's leader icon, name, level and team power as a row, and lets the player
 * assign that member to the battle-map area that is currently selected. Init must run before
 * SetData: it caches the child widgets, wires the register button and hides the row, and SetData
 * fills the row and shows it. Registering first frees the area's previous occupant, marks the map
 * as unsaved, then writes this member into the shared position list and the map's area view.
 */
using UnityEngine;

/// <summary>
/// 파일명 : 가르문 레이드 전투 멤버 배치 랜더 
/// 날짜 : 2016. 06. 22
/// </summary>

public class InBattleMemberPositionRender : MonoBehaviour
{
	private Transform m_transform = null;

    private UISprite m_spLeaderIcon = null;
    private UILabel  m_lbName = null;
    private UILabel  m_lbLevel = null;
    private UILabel  m_lbTotalPower = null;

    private NoblessButton m_btnRegister = null;

    GarmunBattlePositionData curData;

	public void Init()
	{
		m_transform = this.transform;
        
        m_spLeaderIcon = m_transform.Find("sp_icon").GetComponent<UISprite>();
        m_lbName = m_transform.Find("lb_name").GetComponent<UILabel>();
        m_lbLevel = m_transform.Find("lb_level").GetComponent<UILabel>();
        m_lbTotalPower = m_transform.Find("lb_totalPower").GetComponent<UILabel>();
        m_btnRegister = m_transform.Find("btn_positionRegister").GetComponent<NoblessButton>();
        // The button invokes RegisterBattlePosition by its string name, so renaming that method
        // silently breaks the click.
        m_btnRegister.setMethod(gameObject, "RegisterBattlePosition", string.Empty, string.Empty);
        gameObject.SetActive(false);
    }

    public void SetData(GarmunBattlePositionData data)
    {
        curData = data;

        NobTableData.CharTableData charTableData = WorldData.Instance.m_tableLoader.GetCharData(curData.member_leaderInfo.item_id);

        // A missing character table entry falls back to the default sprite instead of failing.
        m_spLeaderIcon.spriteName = charTableData == null ? "Default_Image" : charTableData.basePath;
        m_lbName.text = curData.member_name;
        m_lbLevel.text = "Lv." + curData.account_level.ToString();
        // A team power of zero shows an empty label rather than "0".
        m_lbTotalPower.text = curData.battleTeamPower == 0 ? string.Empty : Util.NumToCommaStr(curData.battleTeamPower);

        gameObject.SetActive(true);
    }

    void RegisterBattlePosition()
    {
        GarmunBattlePositionData garmunBattlePositionData = WorldData.Instance.m_playerData.m_guildData.GetGarmunBattlePosition(windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber);
        if (garmunBattlePositionData != null)
        {
            // Position 0 marks the member who previously held this area as unassigned, so that
            // member does not keep the area.
            garmunBattlePositionData.member_position = 0;
        }
        windowGarmunBattleMap.instance.isGarmunBattlePositionSave = false;
        
        curData.member_position = windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber;
        // Area numbers start at 1, so area 3 writes the user id into list index 2.
        WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList[windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber - 1] = curData.user_id;
        windowGarmunBattleMap.instance.m_garmunBattlePosition.SetData(curData, curData.member_position);
    }
}
