/*
 * Shows one guild attendance reward tier from a table row. Init caches the labels and writes the
 * energy, gold and required member count. Set then toggles the AttendCheck mark from the player's
 * current guild data.
 */
using UnityEngine;

public class OnAttendRewardObject : MonoBehaviour
	{
		private Transform						m_transform;
		private UISprite						m_spEnergy;
		private	UILabel							m_lbEnergy;
		private UISprite						m_spGold;
		private	UILabel							m_lbGold;
		private	UILabel							m_lbPepoleCount;
		
		private Transform						m_attendCheck;
		private NobTableData.GuildAttendData 	tableData;
		
		/// <summary>
		/// Init must run before Set, because Set reads the table row stored here.
		/// </summary>
		public void Init(NobTableData.GuildAttendData data)
		{
			tableData	= data;
			m_transform	= transform;
			m_attendCheck	= m_transform.Find("AttendCheck").transform;
			m_spEnergy		= m_transform.Find("sp_energy").GetComponent<UISprite>();
			m_lbEnergy		= m_transform.Find("lb_energy").GetComponent<UILabel>();
			m_spGold		= m_transform.Find("sp_gold").GetComponent<UISprite>();
			m_lbGold		= m_transform.Find("lb_gold").GetComponent<UILabel>();
			m_lbPepoleCount	= m_transform.Find("lb_memberCnt").GetComponent<UILabel>();
			
			int iconId		= 11;
			m_spEnergy.spriteName	= iconId.ToString();
			m_lbEnergy.text		= "x" + data.rewardEnergy.ToString();
			
			iconId			= 2;
			m_spGold.spriteName		= iconId.ToString();
			m_lbGold.text		= Util.NumToCommaStr(data.rewardGold);
			
			m_lbPepoleCount.text	= string.Format(LanguageManager.GetText("UiText_523"),data.attendCount);
		}
		
		public void Set()
		{
			// The mark shows only when IsAttend is true and yesterdayCount reaches the tier's
			// attendCount. For example, attendCount 10 with yesterdayCount 10 shows it, while 9
			// hides it.
			if( Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend )
			{
				if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().yesterdayCount >= tableData.attendCount )
				{
					m_attendCheck.gameObject.SetActive(true);
				}
				else
				{
					m_attendCheck.gameObject.SetActive(false);
				}
			}
			else
			{
				m_attendCheck.gameObject.SetActive(false);
			}
		}
	}
