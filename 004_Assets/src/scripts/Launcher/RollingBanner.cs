/*
 * Shows a horizontally rolling promotional banner inside the lobby shop. Init builds the banner
 * list and calls SetBanner(0), which shows the current and next images and schedules RollBanner
 * after a five-second pause. RollBanner makes Update slide the roller left; once it reaches -600,
 * SetBannerNext advances to the next entry and the cycle starts again. Clicks open the current
 * banner's package, but only while the roller is still.
 */
using UnityEngine;
using System.Collections.Generic;

public class RollingBanner : MonoBehaviour 
{
	
	public struct BANNER_INFO
	{
		public int index;
		public string imageName;
		public WindowSpecialPackage.type packageType;
	}

	const float BANNER_STOP_TIME = 5f;
	const float BANNER_ROLLING_TIME = 1f;

	Transform m_transform;
	EventLobbyShop m_shopWindow;
	
	List<BANNER_INFO> m_infoList = null;

	GameObject m_roller;
	UISprite m_image1;
	UISprite m_image2;

	int m_curIndex;
	int m_nextIndex;
	
	bool m_isMoving;


	public void Init(EventLobbyShop shopWindow)
	{
		m_transform = transform;
		m_transform.GetComponent<UIPanel>().depth = 51;
		m_shopWindow = shopWindow;

		m_roller = m_transform.Find("Roll").gameObject;
		m_image1 = m_transform.Find("Roll/Image1").GetComponent<UISprite>();
		m_image2 = m_transform.Find("Roll/Image2").GetComponent<UISprite>();

		m_infoList = new List<BANNER_INFO>();
		
		// When ContentsDefine.isCBT is set, nothing is added here, and the fallback below supplies
		// a single default banner that has no package.
		if(!ContentsDefine.isCBT)
		{
			BANNER_INFO _bannerInfo;
			_bannerInfo = new BANNER_INFO();
			_bannerInfo.index = 0;
			_bannerInfo.imageName = "Banner4";
			_bannerInfo.packageType = WindowSpecialPackage.type.Daily;
			m_infoList.Add(_bannerInfo);

			_bannerInfo = new BANNER_INFO();
			_bannerInfo.index = 1;
			_bannerInfo.imageName = "Banner6";
			_bannerInfo.packageType = WindowSpecialPackage.type.StoryPack;
			m_infoList.Add(_bannerInfo);
			
			_bannerInfo = new BANNER_INFO();
			_bannerInfo.index = 2;
			_bannerInfo.imageName = "Banner5";
			_bannerInfo.packageType = WindowSpecialPackage.type.ChallengePack;
			m_infoList.Add(_bannerInfo);
		}

		if(m_infoList.Count <= 0)
		{
			BANNER_INFO _emptyInfo;
			_emptyInfo = new BANNER_INFO();
			_emptyInfo.index = 0;
			_emptyInfo.imageName = "BannerDefault";
			_emptyInfo.packageType = WindowSpecialPackage.type.None;
			m_infoList.Add(_emptyInfo);
		}

		SetBanner(0);

	}


	void RollBanner()
	{
		CancelInvoke("RollBanner");
		CancelInvoke("SetBannerNext");
		m_isMoving = true;
	}

	void Update() 
	{
		if(m_transform.gameObject.activeInHierarchy)
		{
			if(m_isMoving)
			{
				// Moves 600 units per BANNER_ROLLING_TIME seconds, so one slide takes about one
				// second; at 60 frames per second that is -10 units per frame.
				float addValue = (Time.deltaTime * -600) / BANNER_ROLLING_TIME;
				m_roller.transform.localPosition += new Vector3(addValue, 0, 0);
				if(m_roller.transform.localPosition.x <= -600)
				{
					m_roller.transform.position = new Vector3(-600, 0, 0);
					SetBannerNext();
				}
			}
		}
	}

	void SetBannerNext()
	{
		CancelInvoke("RollBanner");
		CancelInvoke("SetBannerNext");
		SetBanner(m_nextIndex);
	}


	void SetBanner(int index)
	{
		m_curIndex = index;
		// Wraps to 0 after the last entry: with three banners, SetBanner(2) gives next 0. With one
		// banner, both images show that same banner.
		m_nextIndex = (m_infoList.Count <= (index + 1)) ? 0 : (index + 1);
		m_isMoving = false;

		m_roller.transform.localPosition = Vector3.zero;
		m_image1.spriteName = m_infoList[m_curIndex].imageName;
		m_image2.spriteName = m_infoList[m_nextIndex].imageName;
		
		// A single banner never schedules RollBanner, so m_isMoving stays false and the banner
		// never slides.
		if(m_infoList.Count > 1)
			Invoke("RollBanner", BANNER_STOP_TIME);
	}


	void OnClick()
	{
		// Clicks during a slide are ignored, because m_curIndex still names the outgoing banner.
		if(!m_isMoving)
		{
			WindowSpecialPackage.type _packageType = m_infoList[m_curIndex].packageType;
			if(null != WindowSpecialPackage.instance &&
			   !_packageType.Equals(WindowSpecialPackage.type.None))
			{
				WindowSpecialPackage.instance.ShowByType(_packageType);
			}
		}
	}
}
