/*
 * Plain data holder describing one UI window: its type, depth, title, resource path, window
 * instance, tween style and two display flags.
 */
using UnityEngine;


public class newUIStruct
{
	public NobDefine.UI_Type			type;
	public int							depth;
	public string						m_title = string.Empty;
	public string						m_path = string.Empty;
	public WindowBase					m_windowBase;
	public NobDefine.UI_TweenerType		m_tweener = NobDefine.UI_TweenerType.Center;
	public bool							m_showModel;
	public bool							m_isCloseBefore = true;

	public newUIStruct()
	{
	}
}
