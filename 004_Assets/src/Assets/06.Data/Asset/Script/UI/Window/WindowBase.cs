/*
 * Base window: UiInit runs once per instance, guarded by m_isInit, and wires an optional btnClose
 * child to Close by name. Show initializes if needed, activates the object, then calls the
 * overridable Draw.
 */
using UnityEngine;

[RequireComponent(typeof(SetUIType))]
public class WindowBase : MonoBehaviour
{
	protected bool m_isInit = false;
	protected NoblessButton btnClose;

	public virtual void UiInit()
	{
		if (m_isInit)
		{
			return;
		}
		m_isInit = true;
		
		Transform t = transform.Find("btnClose");
		if (null != t)
		{
			btnClose = t.GetComponent<NoblessButton>();
			btnClose.setMethod(gameObject, "Close");
		}
	}
	protected virtual void Draw() { }
	public virtual void Show()
	{
		if (!m_isInit)
		{
			UiInit();
		}
		gameObject.SetActive(true);
		Draw();
	}
	public virtual void Close()
	{
		gameObject.SetActive(false);
	}
}
