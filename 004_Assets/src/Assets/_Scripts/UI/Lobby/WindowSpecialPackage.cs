/*
 * Hosts the special package popups. UiInit registers every view found under the "using" child,
 * keyed by its type. The lobby flow then queues the views allowed to appear and shows them one at
 * a time. Each view gets CheckNext as its continuation, so closing a view dequeues the next one.
 * When the queue is empty, the window hides and hands control back to LobbyUIManager.CheckNext.
 * ShowByType instead forces a single view open. The nested PackageInfo holds a server package
 * record plus the moment it was converted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using NetEaseSDK;

public class WindowSpecialPackage : MonoBehaviour 
{
	/// <summary>
	/// Member names are used outside the enum. SetTexture builds texture paths from the name for
	/// non-CRM types, and the daily skip preference key appends the name. Renaming a member
	/// therefore changes both the texture loaded and the stored key.
	/// </summary>
	public enum type
	{
		None,

		GrowUp,
		Daily,
		crm,
		SpecialAttend,
		XXXXXXXXXXX1,
		package_1,
		package_2,
		package_3,
		package_4,
		XXXXXXXXXXX3,
		GrowUp2,
		Daily2,
		package_6,
		package_7,
		package_8,
		package_9,
		package_10,
		Seasonal_3_2,

		GrowUp3,
		ImsuiPack,
		Honor,
		StoryPack,
		ChallengePack,
		BeginnerPack,
		Seasonal_3,
		GrowUp4,
		Fragments,
		Seasonal_1,
		Seasonal_2,
		DayPack_1,
		GrowUp5,
		CostumePackage_1,
		CostumePackage_2,
		LevelUpPackage_1 = 101,
		LevelUpPackage_2 = 102,
		LevelUpPackage_3 = 103,
		CrmPackage = 201,
		WeeklyCard = 301,
		MonthCard = 302,
		SeasonCard = 303,
		DailyPackage = 401,
		WeeklyPackage_1 = 411,
		WeeklyPackage_2 = 412,
		WeeklyPackage_3 = 413,
		MonthPackage_1 = 421,
		MonthPackage_2 = 422,
		MonthPackage_3 = 423,
		FirstChargePackage = 501,
		NewUserPackage = 502,
		MultyPackage = 513,
	}

	/// <summary>
	/// Set in UiInit and cleared in OnDestroy. Views use it to hide the whole window after a forced
	/// show.
	/// </summary>
	public static WindowSpecialPackage instance;

	private Dictionary<WindowSpecialPackage.type, SpecialPackageViewBase> m_dicView;
	private Queue<SpecialPackageViewBase> m_showableList;

	/// <summary>
	/// Static so that lobby buttons and views can reach it. It is keyed by type, so it holds at
	/// most one button per type.
	/// </summary>
	public static Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton> m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();

	public void UiInit()
	{
		instance = this;

		m_dicView = new Dictionary<WindowSpecialPackage.type, SpecialPackageViewBase>();

		// Passing true includes inactive children. Dictionary.Add throws if two views share the
		// same m_type.
		foreach(SpecialPackageViewBase view in transform.Find("using").GetComponentsInChildren<SpecialPackageViewBase>(true))
		{
			view.Init(CheckNext);
			m_dicView.Add(view.m_type, view);
			view.gameObject.SetActive(false);
		}

		Transform tr = transform.Find("BtnLootBox");
		if(tr != null)
		{
			tr.GetComponent<NoblessButton>().setMethod(gameObject, "ShowLootBoxArticle");
			tr.GetComponent<NoblessButton>().IsColorChange = true;
		}

		// The window starts hidden; ShowByLobby or ShowByType opens it.
		Close();
	}

	private void OnDestroy()
	{
		instance = null;
		if(m_dicView != null) { m_dicView.Clear(); m_dicView = null; }
		if(m_showableList != null) { m_showableList.Clear(); m_showableList = null; }
		// Code that runs after this copes with the null: SpecialPackageViewCrm.Draw recreates the
		// dictionary when it finds it null.
		if(m_dicLobbyBtns != null) { m_dicLobbyBtns.Clear(); m_dicLobbyBtns = null; }
	}

	public void ShowByLobby()
	{
		if(ContentsDefine.isCBT == false)
		{
			// A fresh queue is built on every call, in dictionary enumeration order. Only views
			// flagged m_isShowLobby whose daily skip has not been set for today are queued.
			m_showableList = new Queue<SpecialPackageViewBase>();
			
			foreach(var v in m_dicView)
			{
				if(v.Value.m_isShowLobby && v.Value.isShowAble())
				{
					m_showableList.Enqueue(v.Value);
				}
			}
		
			CheckNext();
		}
	}
	
	public void ShowByType(WindowSpecialPackage.type t)
	{
		foreach(KeyValuePair<type, SpecialPackageViewBase> item in m_dicView)
		{
			// The matching view is forced open even if its daily skip is set, and every other view
			// is closed. If no view matches the type, Show is never called and the window keeps
			// its current visibility.
			if(item.Key == t)
			{
				item.Value.Show(true);
				Show();
			}
			else
				item.Value.Close();
		}
	}

	public SpecialPackageViewBase GetView(WindowSpecialPackage.type t)
	{
		if(m_dicView.ContainsKey(t))
			return m_dicView[t];

		// Returns null for any type with no registered view.
		return null;
	}

	public void CheckNext()
	{
		// Runs first from ShowByLobby and then from each view's OnClickClose, as long as that view
		// was not forced open.
		if(m_showableList != null && m_showableList.Count > 0)
		{
			Show();
			m_showableList.Dequeue().Show(false);
		}
		else
		{
			Close();
			if(LobbyUIManager.Instance)	LobbyUIManager.Instance.CheckNext();
		}
	}

	public bool closebyBackButton()
	{
		// Returns false after closing the first active view, so the caller treats the back press
		// as handled. Returns true when no view was open.
		foreach(var v in m_dicView)
		{
			if(v.Value.gameObject.activeSelf == true)
			{
				v.Value.OnClickClose();
				
				return false;
			}
		}
		return true;
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	private void ShowLootBoxArticle()
	{
		LobbyUIManager.Instance.ShowLootBoxArticle();
	}


	public class PackageInfo : noblesse.Packet.GetPackageInfo.Ack.PackageInfo
	{
		public System.DateTime time;
		public List<int> reward_list = new List<int>();

		public static PackageInfo Convert(noblesse.Packet.GetPackageInfo.Ack.PackageInfo info)
		{
			// Copies each field into a new instance, builds a separate reward list element by
			// element, and sets time to the UTC moment of conversion.
			PackageInfo pi = new PackageInfo();

			pi.pay_id = info.pay_id;
			pi.buff_id = info.buff_id;
			pi.buy_cnt = info.buy_cnt;
			pi.daily_cnt = info.daily_cnt;
			pi.delivery_value1 = info.delivery_value1;
			pi.delivery_value2 = info.delivery_value2;
			pi.goods_idx = info.goods_idx;
			pi.goods_type = info.goods_type;
			pi.remain_day = info.remain_day;
			pi.ruby_bonus = info.ruby_bonus;
			pi.reward_list = new List<int>();
			pi.time = System.DateTime.UtcNow;

			for(int i = 0; i < info.reward_list.Count; i++)
			{
				pi.reward_list.Add(info.reward_list[i]);
			}

			return pi;
		}
	}
}
