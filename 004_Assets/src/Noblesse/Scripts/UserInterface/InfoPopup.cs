/*
 * Publishes itself as the static instance on Awake, prompting CommonMsgBox.InitInfo, and clears
 * that instance on destroy.
 */
using UnityEngine;

public class InfoPopup : MonoBehaviour
{
	public static InfoPopup instance;

	void Awake()
	{
		instance = this;
		
		if( CommonMsgBox.instance != null )
		{
			CommonMsgBox.instance.InitInfo();	
		}
	}

	void OnDestroy()
	{
		instance = null;
	}


}
