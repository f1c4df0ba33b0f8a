/*
 * Hosts the guild battle screen's four tabs. Init binds each toggle's change event to a handler
 * and finds the four panels, and Draw resets to the first tab and shows the screen. Every handler
 * invalidates the four toggles' label colour components, hides the other three panels and calls
 * Show on its own, so one panel is visible after each switch. Show simply calls Draw.
 */
using noblesse;
using NetWork;
using UnityEngine;

public class OnGarmunBattle : MonoBehaviour
	{
		// public member variables.
		public 	GarmunBattleInfo		m_battleInfo;
		
		// private member variables.
		Transform						m_transform;
		NoblessToggle					m_toggle_1;
		NoblessToggle					m_toggle_2;
		NoblessToggle					m_toggle_3;
		NoblessToggle					m_toggle_4;
		OnGarmunMemberPoint				m_memberPoint;
		GarmunBattleRank				m_battleRank;
		OnGarmunBattleRecord			m_battleRecord;
		
		public void Init ()
		{
			m_transform	= transform;
			
			m_toggle_1		= m_transform.Find("Toggles/toggle_1").GetComponent<NoblessToggle>();
			// EventDelegate resolves the handler by method name on this component, so renaming a
			// handler breaks the binding without a compile error.
			EventDelegate toggleChangeEvent1	= new EventDelegate(this, "OnToggleGarmunBattleInfo");
			EventDelegate.Add(m_toggle_1.onChange, toggleChangeEvent1);
			
			m_toggle_2		= m_transform.Find("Toggles/toggle_2").GetComponent<NoblessToggle>();
			EventDelegate toggleChangeEvent2	= new EventDelegate(this, "OnToggleGarmunMemberPoint");
			EventDelegate.Add(m_toggle_2.onChange, toggleChangeEvent2);
			
			m_toggle_3		= m_transform.Find("Toggles/toggle_3").GetComponent<NoblessToggle>();
			EventDelegate toggleChangeEvent3	= new EventDelegate(this, "OnToggleGarmunBattleRank");
			EventDelegate.Add(m_toggle_3.onChange, toggleChangeEvent3);
			
			m_toggle_4		= m_transform.Find("Toggles/toggle_4").GetComponent<NoblessToggle>();
			EventDelegate toggleChangeEvent4	= new EventDelegate(this, "OnToggleGarmunBattleRecord");
			EventDelegate.Add(m_toggle_4.onChange, toggleChangeEvent4);
			
			m_battleInfo	= m_transform.Find("GarmunBattleInfo").GetComponent<GarmunBattleInfo>();
			m_memberPoint	= m_transform.Find("GarmunMemberPoint").GetComponent<OnGarmunMemberPoint>();
			m_battleRank	= m_transform.Find("GarmunBattleRank").GetComponent<GarmunBattleRank>();
			m_battleRecord	= m_transform.Find("GarmunBattleRecord").GetComponent<OnGarmunBattleRecord>();
			
			// Starts hidden; Draw is what makes the screen visible.
			m_transform.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Sets the top menu to the guild stamina mode, selects toggle 1 and clears the rest. It
		/// then calls the info handler directly, so the info panel is shown and the other three
		/// hidden whether or not a change event fires.
		/// </summary>
		public void Draw()
		{
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Garmun);
			
			OnToggleInvalidate();
			m_toggle_1.Set(true);
			m_toggle_2.Set(false);
			m_toggle_3.Set(false);
			m_toggle_4.Set(false);
			OnToggleGarmunBattleInfo();
			m_transform.gameObject.SetActive(true);
		}
		
		public void Show()
		{
			Draw();
		}
		
		/// <summary>
		/// Runs before every tab switch and at the start of Draw, so all four toggles are
		/// invalidated together rather than only the newly selected one.
		/// </summary>
		void OnToggleInvalidate()
		{
			m_toggle_1.GetComponent<UIToggleChangeLabelColor>().invalidate();	
			m_toggle_2.GetComponent<UIToggleChangeLabelColor>().invalidate();	
			m_toggle_3.GetComponent<UIToggleChangeLabelColor>().invalidate();	
			m_toggle_4.GetComponent<UIToggleChangeLabelColor>().invalidate();	
		}
		
		void OnToggleGarmunBattleInfo()
		{
			OnToggleInvalidate();
			m_memberPoint.gameObject.SetActive(false);
			m_battleRank.gameObject.SetActive(false);
			m_battleRecord.gameObject.SetActive(false);
			m_battleInfo.Show();
		}
		
		void OnToggleGarmunMemberPoint()
		{
			OnToggleInvalidate();
			m_battleRank.gameObject.SetActive(false);
			m_battleRecord.gameObject.SetActive(false);
			m_battleInfo.gameObject.SetActive(false);
			m_memberPoint.Show();
		}
		
		void OnToggleGarmunBattleRank()
		{
			OnToggleInvalidate();
			m_battleRecord.gameObject.SetActive(false);
			m_memberPoint.gameObject.SetActive(false);
			m_battleInfo.gameObject.SetActive(false);
			m_battleRank.Show();
		}
		
		void OnToggleGarmunBattleRecord()
		{
			OnToggleInvalidate();
			m_battleRank.gameObject.SetActive(false);
			m_memberPoint.gameObject.SetActive(false);
			m_battleInfo.gameObject.SetActive(false);
			m_battleRecord.Show();
		}
	}
