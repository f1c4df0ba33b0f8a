/*
 * Builds five clear-user rows under the scroll view's grid. It clones a template item found among
 * the children, hides the template and collects the clones in listItems.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldBossReady_ClearUserInfo : MonoBehaviour
{
	
	Transform m_transform;
	UIGrid m_preGrid;
	
	List<WorldBossReady_ClearUserInfo_Item> listItems = new List<WorldBossReady_ClearUserInfo_Item>();
	
	public void Init()
	{
		m_transform = transform;
		
		int ClearUserInfoCount = 5;
		WorldBossReady_ClearUserInfo_Item itemOrigin = m_transform.GetComponentInChildren<WorldBossReady_ClearUserInfo_Item>(true);
		m_preGrid = m_transform.transform.Find("Scroll View/Grid").GetComponent<UIGrid>();

		// With no template nothing is cloned, but the grid is still repositioned.
		if (itemOrigin != null)
		{
			itemOrigin.gameObject.SetActive( false );
			for(int i=0; i<ClearUserInfoCount; i++)
			{
				GameObject itemObj 	        = GameObject.Instantiate( itemOrigin.gameObject ) as GameObject;
				itemObj.transform.parent 	= m_preGrid.transform;
				itemObj.transform.localPosition = Vector3.zero;
				itemObj.transform.localScale 	= Vector3.one;
				itemObj.SetActive( true );
				
				//impot list
				listItems.Add(itemObj.GetComponent<WorldBossReady_ClearUserInfo_Item>());

			}
		}
		// Reposition lays out the clones, since each one was placed at the grid origin.
		m_preGrid.Reposition();
	}
}
