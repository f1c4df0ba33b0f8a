/*
 * Holds one package icon in the lobby. Init clears its sprite and name and binds a click to
 * OnClickLobbyPackage. SetData stores the goods data, exposes it through CurPackageData, and shows
 * the object.
 */
using UnityEngine;

public class LobbyIconPackageRender : MonoBehaviour
{
	Transform m_transform;
	noblesse.Packet.PurchaseList.Ack.InfoGoods m_curPackageData;

	UISprite	m_spPackageIcon = null;
	UILabel		m_lbPackageName = null;
	NoblessButton m_btnPurchase = null;
	public noblesse.Packet.PurchaseList.Ack.InfoGoods CurPackageData { get { return m_curPackageData; } }

	public void Init()
	{
		m_transform = transform;
		m_spPackageIcon = m_transform.GetComponent<UISprite>();
		m_spPackageIcon.spriteName = string.Empty;
		m_lbPackageName = m_transform.Find("lb_PackageName").GetComponent<UILabel>();
		m_lbPackageName.text = string.Empty;
		m_btnPurchase = m_transform.GetComponent<NoblessButton>();
		m_btnPurchase.setMethod(gameObject, "OnClickLobbyPackage", string.Empty, string.Empty);
	}

	/// <summary>
	/// Only stores the data and shows the object; the icon and name stay as Init cleared them.
	/// </summary>
	public void SetData(noblesse.Packet.PurchaseList.Ack.InfoGoods data)
	{
		m_curPackageData = data;
		gameObject.SetActive(true);

	}

	private void OnClickLobbyPackage()
	{

	}
}
