/*
 * Popup for raising a character's blason step. Show plays an opening scale tween, builds the slot
 * rows on first use and refreshes them afterwards. Each refresh lays out the upcoming steps from
 * the blason table and totals the bonuses already earned. A strengthen click goes through
 * Process_Strengthen, which checks local currency against the step's material cost;
 * Request_Blason_Strengthen then sends the request and Response_Blason_Strengthen handles the
 * result. SetCurretChar must be called before Show, since the refresh reads the current character.
 */
using NetWork;
using noblesse;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class Popup_Blason : MonoBehaviour
{
	/// <summary>
	/// Character origin class: an originValue of 4 or less maps to FOUR, anything higher to FIVE
	/// (value 5). It decides which material set a step costs.
	/// </summary>
	public enum ORIGIN_GRADE
	{
		FOUR = 4,
		FIVE
	}

	private Transform m_Transform;

	private List<Blason_Slot> m_List_BlasonSlot = new List<Blason_Slot>();

	private UIGrid m_blasonGrid;

	private NoblessButton m_Btn_Close;

	private CharData m_curChar;

	private GameObject m_tweenObj;

	/// <summary>
	/// The five stat types totalled in the top summary. Each gets one dictionary key in SetTopInfo,
	/// so a repeated entry would make Add throw.
	/// </summary>
	private NobDefine.CHAR_STAT_TYPE[] compareStateType = new NobDefine.CHAR_STAT_TYPE[]
	{
		NobDefine.CHAR_STAT_TYPE.IncreaseAtk,
		NobDefine.CHAR_STAT_TYPE.IncreaseDef,
		NobDefine.CHAR_STAT_TYPE.IncreaseHP,
		NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage,
		NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage
	};

	public NobTableData.BlasonTableData m_CurretClickBlasonTable;

	private UILabel accrueAttack;

	private UILabel accrueDeffence;

	private UILabel accrueHealthPoint;

	private UILabel accrueSkillUp;

	private UILabel accrueSkillDown;

	/// <summary>
	/// Input blocker, raised from a strengthen click until an error is shown or the post-result
	/// effect coroutine ends.
	/// </summary>
	public GameObject m_NoTouchObj;

	private Popup_Blason.ORIGIN_GRADE originGrade;

	public void Init()
	{
		this.m_Transform = base.transform;
		this.m_tweenObj = this.m_Transform.Find("TweenObj").gameObject;
		this.m_blasonGrid = this.m_tweenObj.transform.Find("Grid").GetComponent<UIGrid>();
		this.m_Btn_Close = this.m_Transform.Find("TweenObj/ButtonX").GetComponent<NoblessButton>();
		this.m_Btn_Close.setMethod(base.gameObject, "Close", string.Empty, string.Empty);
		this.accrueAttack = this.m_tweenObj.transform.Find("TopInfo/Info_Attack/lb_Attack").GetComponent<UILabel>();
		this.accrueDeffence = this.m_tweenObj.transform.Find("TopInfo/Info_Deffence/lb_Deffence").GetComponent<UILabel>();
		this.accrueHealthPoint = this.m_tweenObj.transform.Find("TopInfo/Info_HealthPoint/lb_HealthPoint").GetComponent<UILabel>();
		this.accrueSkillUp = this.m_tweenObj.transform.Find("TopInfo/Info_SkillUp/lb_Skillup").GetComponent<UILabel>();
		this.accrueSkillDown = this.m_tweenObj.transform.Find("TopInfo/Info_SkillDown/lb_SkillDown").GetComponent<UILabel>();
		this.m_NoTouchObj = this.m_Transform.Find("NoTouchObj").gameObject;
		this.m_NoTouchObj.SetActive(false);
	}

	public void SetCurretChar(CharData chardata)
	{
		this.m_curChar = chardata;
	}

	public void Show()
	{
		this.SetTween();
		// The slot list is empty only before the first Show, so the rows are created once and then
		// reused.
		if (this.m_List_BlasonSlot.Count == 0)
		{
			this.InstanceBlasonSlot();
		}
		else
		{
			this.UpdateBlasonSlot();
		}
	}

	private void SetTween()
	{
		// Scales the panel from 0.7 to full size over 0.1 seconds, played once.
		TweenScale tweenScale = TweenScale.Begin(this.m_tweenObj, 0.1f, Vector3.one);
		tweenScale.from = new Vector3(0.7f, 0.7f, 0.7f);
		tweenScale.to = Vector3.one;
		tweenScale.style = UITweener.Style.Once;
	}

	private void InstanceBlasonSlot()
	{
		if (this.m_List_BlasonSlot.Count == 0)
		{
			Transform transform = this.m_blasonGrid.transform;
			GameObject go = this.m_tweenObj.transform.Find("Blason_Slot").gameObject;
			go.SetActive(false);
			int num = 0;
			// Creates BlasonSlot_MaxCnt rows from the hidden template, each bound back to this
			// popup through Init.
			while ((long)num < (long)((ulong)NobDefine.Constant.BlasonSlot_MaxCnt))
			{
				Blason_Slot blason_Slot = Util.LoadSlotItem<Blason_Slot>(num, transform, go, "Item");
				blason_Slot.Init(this);
				this.m_List_BlasonSlot.Add(blason_Slot);
				blason_Slot.gameObject.SetActive(true);
				num++;
			}
		}
		this.m_blasonGrid.Reposition();
		this.UpdateBlasonSlot();
	}

	public void UpdateBlasonSlot()
	{
		this.originGrade = ((this.m_curChar.tableData.originValue <= 4) ? Popup_Blason.ORIGIN_GRADE.FOUR : Popup_Blason.ORIGIN_GRADE.FIVE);
		base.StopCoroutine(this.StrengthEffCo());
		int num = 0;
		List<NobTableData.BlasonTableData> blasonTable = Singleton<WorldData>.Instance.m_tableLoader.GetBlasonTable();
		int num2 = blasonTable[blasonTable.Count - 1].Blason_Step;
		// Rows are filled only once all BlasonSlot_MaxCnt rows exist.
		if (this.m_List_BlasonSlot != null && (long)this.m_List_BlasonSlot.Count == (long)((ulong)NobDefine.Constant.BlasonSlot_MaxCnt))
		{
			// The Blason_Step of the table's last entry is taken as the final step. Rows start at
			// the step after the current one, clamped to the final step minus one. Example: with a
			// final step of 10, current step 3 gives rows for steps 4, 5 and on, while current
			// step 9 or 10 puts the first row at step 9.
			if ((long)this.m_curChar.curBlasonData.Blason_Step >= (long)(num2 - 1))
			{
				num = num2 - 1;
			}
			else
			{
				num = this.m_curChar.curBlasonData.Blason_Step + 1;
			}
			for (int i = 0; i < this.m_List_BlasonSlot.Count; i++)
			{
				NobTableData.BlasonTableData blasonTableDataByStep = Singleton<WorldData>.Instance.m_tableLoader.GetBlasonTableByStep(num + i);
				// Only the last row gets the effect flag, and only while the character is still
				// below the final step minus one.
				bool isShowEffect = i == this.m_List_BlasonSlot.Count - 1 && (long)this.m_curChar.curBlasonData.Blason_Step < (long)(num2 - 1);
				this.m_List_BlasonSlot[i].InfoSet(blasonTableDataByStep, this.m_curChar.curBlasonData.tableIndex, isShowEffect, this.originGrade);
			}
		}
		this.SetTopInfo();
	}

	private void SetTopInfo()
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> dictionary = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
		for (int i = 0; i < this.compareStateType.Length; i++)
		{
			dictionary.Add(this.compareStateType[i], 0f);
		}
		NobTableData.BlasonTableData curBlasonData = this.m_curChar.curBlasonData;
		List<NobTableData.BlasonTableData> blasonTable = Singleton<WorldData>.Instance.m_tableLoader.GetBlasonTable();
		// Adds each table entry's Blason_Value into its stat when the entry's step is at or below
		// the current step. Example: IncreaseAtk values 0.02 at step 1 and 0.03 at step 3, with
		// current step 3, total 0.05, shown as 5 after the multiply by 100 below. Stats with no
		// matching entries stay 0.
		for (int j = 0; j < blasonTable.Count; j++)
		{
			for (int k = 0; k < this.compareStateType.Length; k++)
			{
				if (blasonTable[j].Blason_Step <= curBlasonData.Blason_Step && blasonTable[j].Blason_Status.Equals(this.compareStateType[k]))
				{
					Dictionary<NobDefine.CHAR_STAT_TYPE, float> dictionary2;
					NobDefine.CHAR_STAT_TYPE key;
					(dictionary2 = dictionary)[key = this.compareStateType[k]] = dictionary2[key] + blasonTable[j].Blason_Value;
				}
			}
		}
		this.accrueAttack.text = string.Format(LanguageManager.GetText("Blason_17"), dictionary[NobDefine.CHAR_STAT_TYPE.IncreaseAtk] * 100f);
		this.accrueDeffence.text = string.Format(LanguageManager.GetText("Blason_18"), dictionary[NobDefine.CHAR_STAT_TYPE.IncreaseDef] * 100f);
		this.accrueHealthPoint.text = string.Format(LanguageManager.GetText("Blason_19"), dictionary[NobDefine.CHAR_STAT_TYPE.IncreaseHP] * 100f);
		this.accrueSkillUp.text = string.Format(LanguageManager.GetText("Blason_20"), dictionary[NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage] * 100f);
		this.accrueSkillDown.text = string.Format(LanguageManager.GetText("Blason_21"), dictionary[NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage] * 100f);
	}

	public void Process_Strengthen(NobTableData.BlasonTableData bt)
	{
		// The blocker goes up first so repeated clicks are ignored while the check and request
		// run. Each early exit below takes it down again.
		this.m_NoTouchObj.SetActive(true);
		this.m_CurretClickBlasonTable = bt;
		if (this.m_CurretClickBlasonTable == null)
		{
			this.m_NoTouchObj.SetActive(false);
			return;
		}
		bool flag = false;
		// FOUR characters pay the normal material set; FIVE characters pay the legend set.
		if (this.originGrade == Popup_Blason.ORIGIN_GRADE.FOUR)
		{
			for (int i = 0; i < this.m_CurretClickBlasonTable.Blason_Normal_Mat_Dic.ToList<KeyValuePair<NobDefine.ITEM_TYPE, int>>().Count; i++)
			{
				KeyValuePair<NobDefine.ITEM_TYPE, int> elem = this.m_CurretClickBlasonTable.Blason_Normal_Mat_Dic.ToList<KeyValuePair<NobDefine.ITEM_TYPE, int>>()[i];
				NobDefine.ITEM_TYPE key = elem.Key;
				// Each material is compared with the held amount of that currency. A single
				// shortfall is enough to stop the request, but every entry is still checked.
				if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(key) < (ulong)((long)elem.Value))
				{
					flag = true;
				}
			}
		}
		else
		{
			for (int j = 0; j < this.m_CurretClickBlasonTable.Blason_Legend_Mat_Dic.ToList<KeyValuePair<NobDefine.ITEM_TYPE, int>>().Count; j++)
			{
				KeyValuePair<NobDefine.ITEM_TYPE, int> elem2 = this.m_CurretClickBlasonTable.Blason_Legend_Mat_Dic.ToList<KeyValuePair<NobDefine.ITEM_TYPE, int>>()[j];
				NobDefine.ITEM_TYPE key2 = elem2.Key;
				if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(key2) < (ulong)((long)elem2.Value))
				{
					flag = true;
				}
			}
		}
		if (flag)
		{
			this.m_NoTouchObj.SetActive(false);
			CommonMsgBox.ShowToastMessageByStringKey("Blason_11");
		}
		else
		{
			this.Request_Blason_Strengthen();
		}
	}

	public void Request_Blason_Strengthen()
	{
		Req req = new Req();
		req.protocol = Protocol.name.HERO_BLASON_ENCHANT;
		req.hero_blason_enchant = new Packet.HeroBlasonEnchant.Req();
		req.hero_blason_enchant.hero_uid = this.m_curChar.dbIndex;
		// The same handler is passed for both callbacks, so it decides success or failure from
		// res.result itself.
		Singleton<NetworkManager>.Instance.Send(req, new Action<Ack>(this.Response_Blason_Strengthen), new Action<Ack>(this.Response_Blason_Strengthen), true);
	}

	private void Response_Blason_Strengthen(Ack res)
	{
		Result.tag result = res.result;
		// Every failure branch releases the blocker. Two named results use their result name as
		// the message key, two others use fixed keys, and anything else goes to the network error
		// handler.
		if (result != Result.tag.SUCCESS)
		{
			if (result == Result.tag.POWER_WARFARE_BLASON_LACK)
			{
				this.m_NoTouchObj.SetActive(false);
				CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow", UIWidget.Pivot.Center);
			}
			else if (result == Result.tag.MAX_BLASON_ENCHANT)
			{
				this.m_NoTouchObj.SetActive(false);
				CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow", UIWidget.Pivot.Center);
			}
			else if (result == Result.tag.PREVIOUS_INDEX_ERROR)
			{
				this.m_NoTouchObj.SetActive(false);
				CommonMsgBox.ShowMsgBox("Blason_22", null, "CloseWindow", UIWidget.Pivot.Center);
			}
			else if (result == Result.tag.ENCHANT_ERROR)
			{
				this.m_NoTouchObj.SetActive(false);
				CommonMsgBox.ShowMsgBox("Blason_23", null, "CloseWindow", UIWidget.Pivot.Center);
			}
			else
			{
				this.m_NoTouchObj.SetActive(false);
				Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			}
		}
		else
		{
			// On success the blocker stays up; AfterStrengthenProcess starts the effect coroutine,
			// which releases it. Currencies listed in use_list are then deducted locally by
			// goods_id.
			this.AfterStrengthenProcess(res.hero_blason_enchant.enchant_result, res.hero_blason_enchant.blason_index);
			if (res.hero_blason_enchant.use_list != null)
			{
				for (int i = 0; i < res.hero_blason_enchant.use_list.Count; i++)
				{
					Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((NobDefine.ITEM_TYPE)res.hero_blason_enchant.use_list[i].goods_id, res.hero_blason_enchant.use_list[i].goods_value);
				}
			}
		}
	}

	private void AfterStrengthenProcess(bool isBlasonSuccess, int blasonIdx)
	{
		Debuger.Log("server response blasonIdx   " + blasonIdx);
		// A failed enchant still plays the effect and refreshes the rows. Only the toast differs,
		// and the character's blason data is replaced only on success.
		if (isBlasonSuccess)
		{
			if (this.m_curChar != null)
			{
				this.m_curChar.SetBlasonData(blasonIdx);
			}
			CommonMsgBox.ShowToastMessageByStringKey("Blason_9");
		}
		else
		{
			CommonMsgBox.ShowToastMessageByStringKey("Blason_10");
		}
		base.StartCoroutine(this.StrengthEffCo());
	}

	public void Close()
	{
		// Also drops the blocker, so a later Show starts with input enabled.
		this.m_Transform.localScale = Vector3.one;
		base.gameObject.SetActive(false);
		this.m_blasonGrid.Reposition();
		this.m_NoTouchObj.SetActive(false);
	}

	private IEnumerator StrengthEffCo()
	{
		for (int i = 0; i < this.m_List_BlasonSlot.Count; i++)
		{
			if (i == 0)
			{
				base.StartCoroutine(this.m_List_BlasonSlot[i].EffCo());
			}
		}
		// Waits on slot 0's effect, then rebuilds the rows and totals for the character's new step
		// and releases the blocker raised in Process_Strengthen.
		yield return this.m_List_BlasonSlot[0].EffCo();
		this.UpdateBlasonSlot();
		this.m_NoTouchObj.SetActive(false);
		yield break;
	}

	private void OnDestroy()
	{
	}
}
