/*
 * Stores an item type on a GameObject, exposed through the Type property.
 */
using UnityEngine;

public class Blood_Type : MonoBehaviour {
	private NobDefine.ITEM_TYPE m_type;
	
	public NobDefine.ITEM_TYPE Type
	{
		get { return m_type; }
		set { m_type = value; }
	}
}
