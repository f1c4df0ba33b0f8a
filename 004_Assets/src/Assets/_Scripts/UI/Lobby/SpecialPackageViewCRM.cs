/*
 * Runs the CRM package offer. The view collects goods indices from the player's goods conditions
 * for its type. Draw offers the first index that has no package info, with its platform price, or
 * shows a sold-out label once every index has package info. It then picks a texture numbered by
 * position in the list. The matching lobby button greys itself out once package info exists for
 * its own goods index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpecialPackageLobbyButtonCRM : SpecialPackageLobbyButton
{
	protected override void Init()
	{
		base.Init();
		// The button calls OnClickBtn on this object by name, so that handler has to keep this
		// exact name.
		m_btn.setMethod(gameObject, "OnClickBtn");
	}
	
	public override void Refresh()
	{
		Debuger.Log("SpecialPackageLobbyButtonCRM refresh");
		base.Refresh();
		WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);

		// The button stays enabled only while player data holds no package info for m_GoodsIdx.
		// Once info appears, the button is disabled and tinted gray.
		m_btn.isEnabled = (info == null);
		m_btn.GetComponent<UISprite>().color = (m_btn.isEnabled ? Color.white : Color.gray);
	}
}

public class SpecialPackageViewCrm : SpecialPackageViewBase
{
	public List<int> m_packageIdList = new List<int>();

	public override void Init(System.Action acNext)
	{
		base.Init(acNext);

		if(Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type) == null)
		{
			m_isShowLobby = false;
		}
		else
		{
			// Goods indices are kept in the order the conditions list returns them, and Draw
			// relies on that order to offer them one after another.
			for(int i=0; i < Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type).Count; i++)
			{
				m_packageIdList.Add(Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type)[i].goods_idx);
			}
			m_GoodsIdx = m_packageIdList[0];
		}
	}
	
	protected override void Draw()
	{
		base.Draw();
		
		int loopCount = 0;
		
		 WindowSpecialPackage.PackageInfo info = null;
		
		// The loop stops at the first goods index with no package info. Example: with list [a, b,
		// c] and only a bought, m_GoodsIdx becomes b and loopCount is 2. If all three are bought,
		// m_GoodsIdx ends on c and the else branch sets loopCount to 3.
		for(int i=0; i < m_packageIdList.Count; i++)
		{
			m_GoodsIdx = m_packageIdList[i];
			info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
			
			if(info == null)
			{
				loopCount = i + 1;
				break;
			}
		}
		
		if(info == null)
		{
			m_btnBuy.isEnabled = true;
			noblesse.Packet.PurchaseList.Ack.InfoGoods goodsInfo = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
			
			if(SDKManager.isAndroid)
			{
				m_btnBuy.SetLabel("¥" + Util.NumToCommaStr(goodsInfo.aos_price));
			}
			else
			{
				m_btnBuy.SetLabel("¥" + Util.NumToCommaStr(goodsInfo.ios_price));
			}
		}
		else
		{
			loopCount = m_packageIdList.Count;
			m_btnBuy.IsColorChange = false;
			m_btnBuy.isEnabled = false;
			m_btnBuy.SetLabelKey("UiText_776");
		}

		// WindowSpecialPackage.OnDestroy sets this static dictionary to null, so it is recreated
		// here before the lookup.
		if(WindowSpecialPackage.m_dicLobbyBtns == null)
			WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();

		if(WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type))
			WindowSpecialPackage.m_dicLobbyBtns[m_type].Refresh();

		// For CrmPackage, loopCount picks the texture crm_<loopCount>_dither; other types ignore
		// it.
		SetTexture(m_type, loopCount);
	}
}
