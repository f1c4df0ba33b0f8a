/*
 * Caches the icon and label widgets of one clear-user row by child name. Because the character
 * table data is set to null just before the check, Init logs an error and clears the icon sprite.
 */
using UnityEngine;

public class WorldBossReady_ClearUserInfo_Item : MonoBehaviour
{
	
	UISprite m_spChar;
	UILabel m_Name;
	UILabel m_lbLevel;
	
	UILabel m_Garmun;
	UILabel m_Success;
	
	
	public void Init()
	{
		m_spChar = transform.Find("sp_Icon").GetComponent<UISprite>();
		m_Name = transform.Find("lb_Name").GetComponent<UILabel>();
		m_lbLevel = transform.Find("lb_Level").GetComponent<UILabel>();
		m_Garmun = transform.Find("lb_Garmun").GetComponent<UILabel>();
		m_Success = transform.Find("lb_Success").GetComponent<UILabel>();
		

		NobTableData.CharTableData m_CharTableData =null;
		if(m_CharTableData == null)
		{
			Debuger.LogError("Can't Find Secret Dungeon Character Data!!");
			m_spChar.spriteName = string.Empty;
		}
		else
		{
			m_spChar.spriteName = m_CharTableData.basePath;
		}


	}
}
