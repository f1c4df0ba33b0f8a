/*
 * Tracks action points per ITEM_TYPE that refill over time. Writers store or adjust an
 * ActionPointInfo, and CalculateLeftTime then turns elapsed seconds since app start into earned
 * points and a new countdown. The setters then schedule the energy push and notify OnChange
 * listeners. Init must run before any other call, because every method except CalculateAllLeftTime
 * indexes the dictionary directly.
 */
using UnityEngine;

using System.Collections.Generic;
using NobDefine;

public class ActionPointData {
	
	Dictionary<ITEM_TYPE, ActionPointInfo> m_actionPointDic;

	/// <summary>
	/// Raised after each change, but only when a handler is attached and its Target is non-null.
	/// The setters raise it a second time after CalculateLeftTime has already raised it.
	/// </summary>
	public System.Action<ITEM_TYPE> OnChange;

	public ActionPointData() {
		
	}

	public void Init() {
		m_actionPointDic = new Dictionary<ITEM_TYPE, ActionPointInfo>();
	}

	public void SetActionPointData(ITEM_TYPE type, ActionPointInfo val) {

		if(m_actionPointDic.ContainsKey(type) == true) {

			m_actionPointDic[type] = val;
		}	
		else {

			m_actionPointDic.Add(type, val);
		}	

		CalculateLeftTime(type);

		//에너지 충전시간 푸시
		LocalPushShooter.ShootEnergy(type);


		if(OnChange != null && OnChange.Target != null) {
			OnChange(type);
		}	
	}

	public void SetActionPointData(ITEM_TYPE type, int val, int leftTime) {

		if(m_actionPointDic.ContainsKey(type) == true) {

			m_actionPointDic[type].curCount = val;
			m_actionPointDic[type].leftTime = leftTime;
			// Times are whole seconds of Time.realtimeSinceStartup, so nextChargeTime is an
			// absolute moment on that clock.
			m_actionPointDic[type].nextChargeTime = (int)Time.realtimeSinceStartup + leftTime;

			CalculateLeftTime(type);

			//에너지 충전시간 푸시
			LocalPushShooter.ShootEnergy(type);
		}	

		if(OnChange != null && OnChange.Target != null) {
			OnChange(type);
		}	
	}

	public void UpdateActionPointData(ITEM_TYPE type, int val) {

		if(m_actionPointDic.ContainsKey(type) == true) {

			// Zero means no countdown is running because the count was full. Starting one from now
			// means spent points begin recharging.
			if(m_actionPointDic[type].nextChargeTime == 0) {
				m_actionPointDic[type].nextChargeTime = (int)Time.realtimeSinceStartup + m_actionPointDic[type].chargeDelayTime;
			}
			// val may be negative to spend points.
			m_actionPointDic[type].curCount += val;

			CalculateLeftTime(type);

			//에너지 충전시간 푸시
			LocalPushShooter.ShootEnergy(type);
		}	

		if(OnChange != null && OnChange.Target != null) {
			OnChange(type);
		}			
	}

	public void CalculateAllLeftTime() {
		
		if(m_actionPointDic == null) {
			return;
		}

		foreach(ITEM_TYPE type in System.Enum.GetValues(typeof(ITEM_TYPE))) {
			CalculateLeftTime(type);
		}	
	}

	public void CalculateLeftTime(ITEM_TYPE type) {
		
		if(m_actionPointDic.ContainsKey(type) == false) {
			return;
		}

		ActionPointInfo actionPointInfo = m_actionPointDic[type];

		if(actionPointInfo.chargeDelayTime > 0 && actionPointInfo.curCount < actionPointInfo.maxCount) {

			int curTime   = (int)Time.realtimeSinceStartup;
			int chargeTime = actionPointInfo.nextChargeTime;

			actionPointInfo.leftTime = chargeTime - curTime;

			if(actionPointInfo.leftTime <= 0) {

				int absLeftTime = -actionPointInfo.leftTime;

				// Example: chargeDelayTime is 300, nextChargeTime is 1000 and now is 1650, so the
				// deadline passed by 650 s. That earns 650/300+1 = 3 points (at 1000, 1300 and
				// 1600). leftTime becomes 300 - 650%300 = 250, and the next charge is at 1900.
				int actionPointVal = (absLeftTime / actionPointInfo.chargeDelayTime) + 1;

				actionPointInfo.leftTime = actionPointInfo.chargeDelayTime - (absLeftTime % actionPointInfo.chargeDelayTime);

				actionPointInfo.nextChargeTime = curTime + actionPointInfo.leftTime;

				// The count never passes maxCount, however many intervals have elapsed.
				actionPointInfo.curCount = Mathf.Min(actionPointInfo.curCount + actionPointVal, actionPointInfo.maxCount);
				Singleton<SoundManager>.Instance.PlayUISound("ui_stamina", 0f, 1f);
			}	
		}
		else {
			// Full or non-recharging types carry no countdown. Clearing nextChargeTime lets
			// UpdateActionPointData restart it later.
			actionPointInfo.leftTime = 0;
			actionPointInfo.nextChargeTime = 0;
		}	

		m_actionPointDic[type] = actionPointInfo;

		if(OnChange != null && OnChange.Target != null) {
			OnChange(type);
		}					
	}

	public ActionPointInfo GetActionPointData(ITEM_TYPE type) {

		if(m_actionPointDic.ContainsKey(type) == false) {
			// Missing types get a default entry, so this never returns null but does add to the
			// dictionary.
			m_actionPointDic.Add(type, new ActionPointInfo());
		}

		return m_actionPointDic[type];
	}

	void OnDestroy() {
		OnChange = null;
	}
}
