/*
 * Lobby shortcut button for one special-package type. Set stores the type and runs Init, which
 * registers this instance in the shared WindowSpecialPackage.m_dicLobbyBtns map, creating the map
 * if it is null and replacing any earlier button of the same type. Init then calls the overridable
 * Refresh hook, and a click opens the package window on this type.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialPackageLobbyButton : MonoBehaviour {
	public WindowSpecialPackage.type m_type;
	public int m_GoodsIdx;//패키지 키값

	protected NoblessButton m_btn;

	public void Set(WindowSpecialPackage.type type)
	{
		m_type = type;
		Init();
	}

	protected virtual void Init()
	{
		m_btn = GetComponent<NoblessButton>();
		m_btn.IsColorChange = false;

		if(WindowSpecialPackage.m_dicLobbyBtns == null) {
			WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();
		}
		if(WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type)){
			WindowSpecialPackage.m_dicLobbyBtns[m_type] = this;
		} else {
			WindowSpecialPackage.m_dicLobbyBtns.Add(m_type,this);
		}

		Refresh();
	}

	public virtual void Refresh()
	{

	}

	void OnClickBtn()
	{
		WindowSpecialPackage.instance.ShowByType(m_type);
	}
	
	protected int GetPackageInfoKey(int shopTableID)
	{
		return 0;
	}
}
