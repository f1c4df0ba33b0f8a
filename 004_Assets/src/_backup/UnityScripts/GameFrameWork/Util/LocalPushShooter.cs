/*
 * Schedules and cancels device-local notifications for a stamina pool refilling. ShootEnergy reads
 * the player's ActionPointInfo, works out the seconds until the pool is full, and calls Shoot if
 * that is positive. Otherwise it calls CancelPush. Both map an item type to a notification id of
 * its integer value plus START_ID. Native calls are skipped in the editor.
 */
using UnityEngine;
using Dasony.Libs;

/// <summary>
/// 기력충전 등의 디바이스 푸시 알림
/// </summary>
public class LocalPushShooter
{
	//local setting
	static int START_ID				= 24005;

	//public

	/// <summary>
	/// 기력충전 완료 알림
	/// </summary>
	public static void ShootEnergy(NobDefine.ITEM_TYPE ItemType)
	{
		bool isEnable = true;

		// Missing player or action-point data counts as "nothing to schedule" and cancels any
		// pending notice.
		PlayerData pData		= WorldData.Instance.m_playerData;
		if(pData == null || pData.m_ActionPointData == null)
			isEnable = false;
		else
		{
			ActionPointInfo api		= pData.m_ActionPointData.GetActionPointData(ItemType);
			if(api.chargeDelayTime == 0)
				isEnable = false;

			if(api.maxCount <= api.curCount)
				isEnable = false;

			// Time until full is the remaining whole charges times the delay, plus time left on
			// the current charge. Example: max 10, current 7, delay 300 and the next charge 120 s
			// away gives 2×300+120 = 720 seconds.
			float sec	= (api.maxCount - api.curCount - 1) * api.chargeDelayTime + (api.nextChargeTime - Time.realtimeSinceStartup);
			
			if(sec <= 0)
				isEnable = false;

			if(isEnable)
			{
				Debuger.Log("LocalPushShooter : ShootEnergy : " + ItemType + " : " + sec);
				string msg = string.Empty;
				switch(ItemType)
				{
				case NobDefine.ITEM_TYPE.Stamina_Story:
					// If the user option is off, this returns without cancelling, so a notice
					// scheduled earlier stays.
					if(!OptionManager.Instance.GetValue<bool>(OptionManager.Group.push_local_ap_story))
						return;
					msg		= LanguageManager.GetText("UiText_6") ;
					break;
				case NobDefine.ITEM_TYPE.Stamina_PVP:
					if(!OptionManager.Instance.GetValue<bool>(OptionManager.Group.push_local_ap_pvp))
						return;
					msg		= LanguageManager.GetText("UiText_7");
					break;
				default:
					// Unknown types also return early, without scheduling or cancelling.
					msg		= "undefined type : " + ItemType;
					Debuger.Log(msg);
					return;
				}
				// Seconds are rounded up, so 719.2 becomes 720.
				Shoot((int)ItemType, msg, Mathf.CeilToInt(sec));
			}
		}

		//못할때는 취소
		if(!isEnable)
			CancelPush(ItemType);
	}

	//common interface
	
	public static void CancelPush(NobDefine.ITEM_TYPE type)
	{
		Debuger.Log("LocalPushShooter : CancelPush : " + type);
		CancelPush((int)type);
	}

	public static void CancelPush(int index)
	{
		// The same id is used when scheduling, so this cancels the notice that Shoot set for this
		// index.
		int kindOfIdx		= index + START_ID;

		if(!WorldData.isEditor)
		{
			Notification.Instance.CancelScheduleNotification(kindOfIdx);
		}
	}

	public static void Shoot(int index, string msg, int second)
	{
		Debuger.Log("LocalPushShooter : Shoot:" + index + "," +  second);
		string title	= LanguageManager.GetText("UiText_8") ;

		int kindOfIdx		= index + START_ID;

		if(!WorldData.isEditor)
		{
			NotificationData.Builder builder = new NotificationData.Builder(kindOfIdx)
				.SetSmallIcon("notify_icon")//앱 런처 icon binding : TEXTURE - NOTIFICATION - NotificationIcon 이 존재해야함.
				.SetContentTitle(title)
				.SetContentText(msg)
				.SetAutoCancel(true)
				.SetBadgeIconType(0)
				.SetDelay(second * 1000);
			
			Notification.Instance.SetLocalNotification(builder.Build());

		}
	}
}
