/*
 * Builds and drives the overhead display above one character: an HP gauge with a lagging
 * transition bar, a skill or SP gauge, a type mark, buff and debuff icons, pooled damage and
 * effect-text labels, and short popup buff labels. Init instantiates the UI prefab under this
 * transform and finds its parts by path, so every other method relies on it having run. UpdateHP
 * and UpdateSP set gauge values. UpdateCoroutine, called with a frame delta, animates the
 * transition bar, sets draw depth by camera distance, ticks buff icons and fills the monster skill
 * gauge. LateUpdate turns the panel toward the current camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class CharacterUI : MonoBehaviour
{
	private const int	MAX_SHOW_BUFF_COUNT		= 5;
	private const float POSTION_Y				= 0.2f;
	private const int	MAX_DAMAGE_LABEL_COUNT	= 10;
	private const int	MIN_DAMAGE_LABEL_DEPTH	= 3;

	private const int MAX_EFFECT_TEXT_COUNT = 10;
	
	private Transform			m_transform;
	
	private CharacterBase		m_charBase;

	private int					m_damageLabelDepth;
	
	private UIPanel				m_uiPanel;
	
	private UISprite			m_hpSpr;
	
	private UISprite			m_hpTransition;
	
	private float				m_hpTargetRate;
	
	private UISprite			m_spSpr;

	private Queue<DamageLabel>	m_damagePool;	
	
	private Queue<EffectTextLabel> m_effectTextPool;
	
	private List<BuffIcon>	m_buffIconList;
	
	private List<BuffIcon>	m_deBuffIconList;
	
	private List<UILabel>	m_buffLabelList;

	private UISprite			m_typeMark;

	public void	Init(CharacterBase cb)
	{
		m_transform			= transform;
		m_charBase			= cb;

		GameObject	cloneObj	= ResourcesLoader.InstantiateAndReAssignShader("Others/CharacterUI");	
		cloneObj.transform.parent			= m_transform;
		// Places the panel just above the renderer's local height; SetLocalPositionByScale
		// recomputes this same height later.
		cloneObj.transform.localPosition 	= new Vector3(0f, m_charBase.Renderer.GetLocalHeight() + POSTION_Y, 0f);
		cloneObj.transform.localRotation	= Quaternion.Euler(Vector3.zero);
		cloneObj.transform.localScale		= new Vector3(1f , 1f, 1f);
		
		m_uiPanel							= cloneObj.GetComponent<UIPanel>();
		
		m_hpSpr								= m_uiPanel.transform.Find("Gauge/HP/HP").GetComponent<UISprite>();
		m_hpTransition						= m_uiPanel.transform.Find("Gauge/HP/HPTransition").GetComponent<UISprite>();
		m_spSpr								= m_uiPanel.transform.Find("Gauge/SP/SP").GetComponent<UISprite>();

		
		// Enemies get red gauges with a gray transition bar; other teams keep the prefab's
		// sprites.
		if(m_charBase.TeamType.Equals(TEAM_TYPE.ENEMY))
		{
			m_hpSpr.spriteName					= "GageRed";
			m_hpSpr.color						= Color.white;
	
			m_hpTransition.spriteName			= "GageRed";
			m_hpTransition.color				= Color.gray;
		}

		// Passing false makes the transition bar match HP at once, so no drain animation plays
		// when the UI is first built.
		UpdateHP(false);
		UpdateSP();
		
		// damage list 준비
		m_damagePool	= new Queue<DamageLabel>();
	
		// The damage pool starts empty; the shown code adds labels to it only in
		// RemoveDamageLabel, so AddDamageLabel shows nothing until labels have been returned
		// there.
		m_damageLabelDepth = MIN_DAMAGE_LABEL_DEPTH;
		for(int i=0; i<MAX_DAMAGE_LABEL_COUNT; ++i)
		{
			DamageLabel	dl	= m_uiPanel.transform.Find("Text/DamageList/Damage" + i).GetComponent<DamageLabel>();	// 처음에 스폰할때 최대값으로 스폰
			dl.Init(m_charBase);
			dl.EndUse();
		}
		
		m_effectTextPool	= new Queue<EffectTextLabel>();
		
		for(int i=0; i<MAX_EFFECT_TEXT_COUNT; ++i)
		{
			EffectTextLabel	etl	= m_uiPanel.transform.Find("Text/EffectTextList/EffectText" + i).GetComponent<EffectTextLabel>();	// 처음에 스폰할때 최대값으로 스폰
			etl.Init(m_charBase);
			etl.EndUse();
		}

		m_buffLabelList = new List<UILabel>();
		// Three popup buff labels, all hidden at start; a hidden label counts as free in
		// GetUnusedBuffLabel.
		for(int i=0; i<3; ++i)
		{
			UILabel buffLabel = m_uiPanel.transform.Find("Text/State" + i).GetComponent<UILabel>();
			m_buffLabelList.Add(buffLabel);
			NGUITools.SetActive(buffLabel.gameObject, false);
		}
		
		
		// BuffList
		m_buffIconList		= new List<BuffIcon>();
		for(int i=0; i<MAX_SHOW_BUFF_COUNT; ++i)
		{
			BuffIcon	bi	= m_uiPanel.transform.Find("Gauge/BuffList/Buff" + i).GetComponent<BuffIcon>();
			bi.Init();
			m_buffIconList.Add(bi);
		}

		// DeBuffList
		m_deBuffIconList	= new List<BuffIcon>();
		for(int i=0; i<MAX_SHOW_BUFF_COUNT; ++i)
		{
			BuffIcon	bi	= m_uiPanel.transform.Find("Gauge/DebuffList/Buff" + i).GetComponent<BuffIcon>();
			bi.Init();
			m_deBuffIconList.Add(bi);
		}

		UpdateBuff();
		m_typeMark									= m_uiPanel.transform.Find("Gauge/BossMark").GetComponent<UISprite>();

		SetTypeMark();
	}
	
	public Vector3	GetUIPosition()
	{
		return m_uiPanel.transform.position;
	}

	public void ShowHpBar(bool b)
	{
		NGUITools.SetActive(m_hpSpr.parent.gameObject, b);
	}
	
	public void SetLayer(int layer)
	{
		// Always moves the panel and all its children to the "Highlight" layer, whatever value is
		// passed.
		m_uiPanel.gameObject.layer	= LayerMask.NameToLayer("Highlight");
		NGUITools.SetChildLayer(m_uiPanel.transform, LayerMask.NameToLayer("Highlight"));
	}

	public void	SetActive(bool b)
	{
		NGUITools.SetActive(m_uiPanel.gameObject, b);
		
		if(false == b)
		{
			for(int i=0; i<m_buffIconList.Count; ++i)
				m_buffIconList[i].ResetScale();
				
			for(int i=0; i<m_deBuffIconList.Count; ++i)
				m_deBuffIconList[i].ResetScale();
		}
	}
	
	private void	LateUpdate()
	{
		if(null != m_uiPanel && m_uiPanel.gameObject.activeSelf == true && null != DungeonManager.Instance && null != DungeonManager.Instance.CamManager)
		{
			Camera	cam	= DungeonManager.Instance.CamManager.GetCurCamera();
			
			if( null != cam)
			{
				// Negating the camera's x and z angles and turning y by 180 degrees makes the
				// panel face the camera; doing it in LateUpdate uses the camera's rotation after
				// the frame's updates.
				float x	= -cam.transform.eulerAngles.x;
				float y	= cam.transform.eulerAngles.y + 180f;
				float z	= -cam.transform.eulerAngles.z;
				m_uiPanel.transform.eulerAngles	= new Vector3(x, y, z);
			}
		}
	}
	
	// 늘 보이는 UI의 coroutine 처리
	public void	UpdateCoroutine(float deltaTime)
	{
		if(null != m_uiPanel && m_uiPanel.gameObject.activeSelf == true && null != DungeonManager.Instance && null != DungeonManager.Instance.CamManager)
		{
			// Depth is 1000 divided by camera distance, so nearer panels draw above farther ones;
			// e.g. 8 units gives 125 and 20 units gives 50.
			m_uiPanel.depth	= (int)(1000f/Vector3.Distance(DungeonManager.Instance.CamManager.GetCurCamera().transform.position, m_uiPanel.transform.position));

			// Moves the transition fill toward m_hpTargetRate by at most
			// GAUGE_TRANSITION_SPEED*deltaTime per call, clamped so it never overshoots; e.g. from
			// 0.7 toward 0.4 with a step of 0.05 it goes 0.65, 0.6 and so on.
			if( m_hpTargetRate != m_hpTransition.fillAmount)
			{
				if(m_hpTargetRate > m_hpTransition.fillAmount)
				{
					m_hpTransition.fillAmount	= Mathf.Min(m_hpTargetRate, m_hpTransition.fillAmount + NobDefine.Constant.GAUGE_TRANSITION_SPEED*deltaTime);
				}
				else
				{
					m_hpTransition.fillAmount	= Mathf.Max(m_hpTargetRate, m_hpTransition.fillAmount - NobDefine.Constant.GAUGE_TRANSITION_SPEED*deltaTime);
				}
			}

			for(int i=0; i<m_buffIconList.Count; ++i)
			{
				m_buffIconList[i].UpdateCoroutine(deltaTime);
			}

			for(int i=0; i<m_deBuffIconList.Count; ++i)
			{
				m_deBuffIconList[i].UpdateCoroutine(deltaTime);
			}
		}
		
		// This part runs even while the panel is hidden. If the least remaining skill time is
		// outside 0..MAX_SKILL_SHOW_TIME, the gauge stays empty. Inside that range it fills as the
		// time runs down; e.g. with a show time of 10 and 4 seconds left, fill is 0.6.
		if(m_charBase.IsMonster)
		{
			if(((MonsterBase)m_charBase).HaveSkill)
			{
				NGUITools.SetActive(m_spSpr.transform.parent.gameObject, true);
				float	str		= -1f;
				float	fill	= 0f;
				NobDefine.SKILL_TYPE	lowSt = NobDefine.SKILL_TYPE.Active1;
			
				m_charBase.Skill.GetLeastLeftSkillTime(ref str, ref lowSt);
				if(str >= 0f && str <= NobDefine.Constant.MAX_SKILL_SHOW_TIME)
					fill	= (NobDefine.Constant.MAX_SKILL_SHOW_TIME-str)/NobDefine.Constant.MAX_SKILL_SHOW_TIME;
				
				m_spSpr.fillAmount	= fill;
				// Red when the nearest skill is an Extreme or RaidBossExtreme type, yellow
				// otherwise.
				m_spSpr.color		= (lowSt.Equals(NobDefine.SKILL_TYPE.Extreme) || lowSt.Equals(NobDefine.SKILL_TYPE.RaidBossExtreme)) ? Color.red : Color.yellow;
			}
			else
			{
				NGUITools.SetActive(m_spSpr.transform.parent.gameObject, false);
			}
		}
	}
	
	public void	UpdateHP(bool showTransition = true)
	{
		m_hpTargetRate	= (float)m_charBase.Stat.HpRate;
		
		// With a transition, the transition bar starts from the old HP fill while the HP bar jumps
		// to the new value; UpdateCoroutine then slides the transition bar down or up to the
		// target.
		if(false == showTransition)
		{
			m_hpTransition.fillAmount	= m_hpTargetRate;
		}
		else
		{
			m_hpTransition.fillAmount	= m_hpSpr.fillAmount;
		}
		
		m_hpSpr.fillAmount	= m_hpTargetRate;
	}
	
	public void	UpdateSP()
	{
		// Monsters return here because UpdateCoroutine fills their gauge from skill time instead.
		if(m_charBase.IsMonster)	return;

		if(!m_charBase.Skill.HaveExtremeSkill())
		{
			NGUITools.SetActive(m_spSpr.transform.parent.gameObject, false);
			return;
		}

		// The player gauge is SP over MaxSp, e.g. 30 of 120 gives 0.25.
		float spFillAmount	= (float)m_charBase.Stat.Sp/(float)m_charBase.Stat.MaxSp;
		m_spSpr.fillAmount	= spFillAmount;
	}
	
	public UISprite GetSpGauge()
	{		
		return m_spSpr;
	}
	
	public	void	AddDamageLabel(DamageInfo damageInfo, bool isShield = false)
	{
		// Drops the damage number silently if no pooled label is free or the HUD option is off.
		if(0 >= m_damagePool.Count) return;

		if(Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Hud) == false)
		{
			return;
		}

		DamageLabel	dl	= m_damagePool.Dequeue();
		if(null != dl)
		{	
			// Each label takes the next depth so later numbers draw above earlier ones.
			dl.StartUse(damageInfo, m_damageLabelDepth++, damageInfo.isCritical, isShield);
		}
	}
	
	public	void	RemoveDamageLabel(DamageLabel dl)
	{
		m_damagePool.Enqueue(dl);
		
		// Once all ten labels are back in the pool, depth returns to its minimum instead of
		// climbing on.
		if(m_damagePool.Count >= MAX_DAMAGE_LABEL_COUNT)
			m_damageLabelDepth	= MIN_DAMAGE_LABEL_DEPTH;	// 원래대로 초기화
	}

	public void	AddEffectTextLabel(string text, Vector3 targetPos, int type)
	{
		// Same pooling and HUD check as damage labels, but with no depth tracking.
		if(0 >= m_effectTextPool.Count) return;
		
		if(Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Hud) == false)
		{
			return;
		}
		
		EffectTextLabel	etl	= m_effectTextPool.Dequeue();
		
		if(null != etl)
		{	
			etl.StartUse(text, targetPos, type);
		}
	}

	public	void	RemoveEffectTextLabel(EffectTextLabel etl)
	{
		m_effectTextPool.Enqueue(etl);
	}
	
	public void ShowBuffLabel(string str, BUFFLABEL_COLOR_TYPE colorType, int fontSize = 50, float effectTime = 1f, float showTime = 1f)
	{
		if(Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Hud) == false)
		{
			return;
		}

		// StartCoroutine cannot run on an inactive GameObject, so the popup is skipped while this
		// object is hidden.
		if(!gameObject.activeSelf) return;
		
		UILabel buffLabel = GetUnusedBuffLabel();
		// When all three popup labels are in use, the new text is dropped.
		if(buffLabel == null)	return;

		NGUITools.SetActive(buffLabel.gameObject, true);

		// The new label is already active here, hence the Equals check. It goes to y 92, while
		// every other visible label moves up 55, so the newest sits at the bottom of the stack.
		for(int i=0; i<m_buffLabelList.Count; ++i)
		{
			if(m_buffLabelList[i].gameObject.activeSelf)
			{
				if(m_buffLabelList[i].Equals(buffLabel))
				{
					m_buffLabelList[i].transform.localPosition = new Vector3(0f, 92f, 0f);
				}
				else
				{
					m_buffLabelList[i].transform.localPosition += new Vector3(0f, 55f, 0f);
				}
			}
		}
		
		buffLabel.transform.localScale = Vector3.one;
		buffLabel.text = str;
		SetBuffLabelColor(buffLabel, colorType);
		buffLabel.fontSize = fontSize;

		Hashtable	hash	= new Hashtable();
		hash.Add("amount", Vector3.one*0.5f);
		hash.Add("time", effectTime);
		// Punch-scales the label by half its size over effectTime; EndBuffLabel hides it after
		// showTime.
		iTween.PunchScale(buffLabel.gameObject, hash);
		
		StartCoroutine(EndBuffLabel(buffLabel, showTime));
	}
	
	private void SetBuffLabelColor(UILabel label, BUFFLABEL_COLOR_TYPE colorType)
	{
		// GREEN, BLUE and PURPLE each have their own gradient pair; any other value gets the gold
		// pair.
		if(colorType.Equals(BUFFLABEL_COLOR_TYPE.GREEN))
		{
			label.gradientTop = new Color(0.1f, 0.8f, 0.4f);
			label.gradientBottom = new Color(0.153f, 0.639f, 0.392f);
		}
		else if(colorType.Equals(BUFFLABEL_COLOR_TYPE.BLUE))
		{
			label.gradientTop = new Color(0.251f, 0.506f, 0.929f);
			label.gradientBottom = new Color(0.165f, 0.439f, 0.612f);
		}
		else if(colorType.Equals(BUFFLABEL_COLOR_TYPE.PURPLE))
		{
			label.gradientTop = new Color(0.698f, 0.251f, 0.929f);
			label.gradientBottom = new Color(0.427f, 0.165f, 0.612f);
		}
		else
		{
			label.gradientTop = new Color(0.835f, 0.639f, 0.29f);
			label.gradientBottom = new Color(0.592f, 0.384f, 0.024f);
		}
	}
	
	private UILabel GetUnusedBuffLabel()
	{
		for(int i=0; i<m_buffLabelList.Count; ++i)
		{
			if(m_buffLabelList[i].gameObject.activeSelf == false)
			{
				return m_buffLabelList[i];
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Hiding the label is what frees it for GetUnusedBuffLabel.
	/// </summary>
	private IEnumerator EndBuffLabel(UILabel label, float showTime)
	{
		yield return new WaitForSeconds(showTime);
		
		NGUITools.SetActive(label.gameObject, false);		
	}	
	
	public void HideBuffLabel()
	{
		for(int i=0; i<m_buffLabelList.Count; ++i)
		{
			if(m_buffLabelList[i].gameObject.activeSelf)
			{
				NGUITools.SetActive(m_buffLabelList[i].gameObject, false);
			}
		}
	}
		

	public void SetLocalPositionByScale(float scaleRate)
	{
		// Only the 0.2 offset is divided by scaleRate, the renderer height is kept; e.g. scaleRate
		// 2 gives height + 0.1.
		m_uiPanel.transform.localPosition = new Vector3(0f, m_charBase.Renderer.GetLocalHeight() + POSTION_Y/scaleRate, 0f);
	}
	
	public void UpdateBuff(Buff newBuff = null)
	{
		List<Buff> buffList = m_charBase.Buff.GetBuffList();
		 
		List<Buff> myBuffList = new List<Buff>();
		List<Buff> debuffList = new List<Buff>();
		
		// Walks the buff list from the end and skips infinite-duration entries. Condition types
		// below DEBUFF_CREEPING_POISON count as buffs and the rest as debuffs, up to five of each.
		// So each collected list holds the last five of its kind, in reverse order.
		for(int i=buffList.Count-1; i>=0; --i)
		{
			if(buffList[i].DurationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
				continue;
				
			if( (int)buffList[i].ConditionType < (int)NobDefine.SKILL_CONDITION_TYPE.DEBUFF_CREEPING_POISON)
			{
				if(myBuffList.Count < MAX_SHOW_BUFF_COUNT)
					myBuffList.Add(buffList[i]);
			}
			else
			{
				if(debuffList.Count < MAX_SHOW_BUFF_COUNT)
					debuffList.Add(buffList[i]);
			}
		}
		
		for(int i=0; i<m_buffIconList.Count; ++i)
		{
			if(i>=myBuffList.Count)
			{
				m_buffIconList[i].EndShow();
			}
			else
			{
				// Reading from the back restores the original order: with buffs A to G, collection
				// gives G,F,E,D,C and icons 0 to 4 show C,D,E,F,G. Icons past the count are ended.
				int buffIdx		= myBuffList.Count-i-1;
				// isNewBuff marks only the icon whose buff equals newBuff; a null newBuff never
				// matches.
				bool isNewBuff	= null != newBuff && myBuffList[buffIdx].Equals(newBuff);
				
				if(buffIdx >= 0)
				{
					m_buffIconList[i].StartShow(myBuffList[buffIdx], isNewBuff);
				}
			}
		}

		// Debuff icons use the same reverse mapping as buff icons.
		for(int i=0; i<m_deBuffIconList.Count; ++i)
		{
			if(i>=debuffList.Count)
			{
				m_deBuffIconList[i].EndShow();
			}
			else
			{
				int buffIdx		= debuffList.Count-i-1;
				bool isNewBuff	= null != newBuff && debuffList[buffIdx].Equals(newBuff);
				if(buffIdx >= 0)
				{
					m_deBuffIconList[i].StartShow(debuffList[buffIdx], isNewBuff);
				}
			}
		}
	}
	
	public void	HideBuff()
	{
		for(int i=0; i<m_buffIconList.Count; ++i)
		{
			m_buffIconList[i].EndShow();
		}

		for(int i=0; i<m_deBuffIconList.Count; ++i)
		{
			m_deBuffIconList[i].EndShow();
		}
	}

	public void		SetTypeMark()
	{
		// Crack and boss monsters get fixed sprites of 70 and 80 pixels and return early, keeping
		// the mark's current color. Every other character gets its capability icon and color at 60
		// pixels.
		NGUITools.SetActive(m_typeMark.gameObject, true);
		
		if(m_charBase.IsMonster)
		{
			MonsterBase	mb	= (MonsterBase)m_charBase;
			
			if(mb.MonsterData.type.Equals(MONSTER_TYPE.CRACK))
			{
				m_typeMark.spriteName	= "Crack";
				m_typeMark.width		= 70;
				m_typeMark.height		= 70;
				return;
			}
			else if(mb.MonsterData.type.Equals(MONSTER_TYPE.BOSS))
			{
				m_typeMark.spriteName	= "Boss";
				m_typeMark.width		= 80;
				m_typeMark.height		= 80;
				return;
			}
		}
				
		m_typeMark.spriteName	= Util.GetCharacterCapaIconName(m_charBase.CharData.tableData);
				
		m_typeMark.color		= Util.GetCharacterCapaBackgroundColor(m_charBase.CharData.tableData);
		m_typeMark.width		= 60;
		m_typeMark.height		= 60;
		
	}
}
