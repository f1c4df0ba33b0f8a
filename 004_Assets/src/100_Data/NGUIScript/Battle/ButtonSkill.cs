/*
 * Drives one battle skill button. Init binds it to a DungeonSkillData, caches its child widgets,
 * builds a bubble particle effect and four bubble sprites, and wires NoblessButton callbacks. Each
 * frame, UpdateCoroutine feeds UpdateCoolTime, which sets the Dark sprite's fill from swap state,
 * SP or remaining cooldown. Pressing shows the description panel, releasing hides it, and a click
 * is forwarded to DungeonManager while the owner lives. Init must run first, since every other
 * method reads the fields it caches.
 */
using UnityEngine;
using System.Collections;

public class ButtonSkill : MonoBehaviour 
{
	/// <summary>
	/// Handed to NoblessButton.pressEventTime in Init, next to the press callback that opens the
	/// description.
	/// </summary>
	private const float SHOW_DESC_PRESS_TIME = 0.5f;
	private Transform m_transform = null;
	private DungeonSkillData m_skillData;	
	private UILabel m_name;
	private UILabel m_reserv;
	private UISprite m_dark;
	private UILabel m_coolTime;

	private Transform m_skillDesc = null;
	private UILabel m_skillDescText = null;
	private UILabel m_skillName = null;
	
	private bool m_isSkillBubble = false;
	private UIParticle m_bubbleSkillEffect = null;
	private UISprite[] m_bubbles = null;	// 총 4개

	public void Init(DungeonSkillData skillData)
	{
		m_transform = transform;

		m_skillData = skillData;

		m_isSkillBubble = false;

		UISprite skillIcon = (UISprite)transform.Find("Skill").GetComponent<UISprite>();
		// Returning here hides the button and leaves the other cached widgets unset;
		// UpdateCoolTime and OnClickSkillBtn check for null skill data before using anything.
		if(m_skillData == null)
		{
			NGUITools.SetActive (gameObject, false);
			return;
		}
		skillIcon.spriteName = m_skillData.skillData.tableData.iconName;

		NGUITools.SetActive (gameObject, true);

		m_name = transform.Find("Name").GetComponent<UILabel>();
		m_name.text = m_skillData.skillData.tableData.name;
		m_reserv = transform.Find("Reserv").GetComponent<UILabel>();

		m_dark = transform.Find("Dark").GetComponent<UISprite>();

		m_coolTime = transform.Find("CoolTime").GetComponent<UILabel>();
		NGUITools.SetActive(m_coolTime.gameObject, false);
		
		// 스킬 설명 캐쉬
		m_skillDesc = transform.Find("Desc");
		
		m_skillName = transform.Find("Desc/Name").GetComponent<UILabel>();
		m_skillName.text = skillData.skillData.tableData.name;
		
		m_skillDescText = transform.Find("Desc/Text").GetComponent<UILabel>();
		m_skillDescText.text = skillData.skillData.GetSkillDesc();
		
		SetActiveSkillDesc(false);

		// 말풍선 효과
		Transform eff = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Skill_Chain_Button").transform;
		eff.parent = m_transform;
		eff.localPosition = Vector3.zero;
		eff.localScale = Vector3.one;
		m_bubbleSkillEffect = eff.gameObject.AddComponent<UIParticle>();
		m_bubbleSkillEffect.gameObject.SetActive(false);

		// useBubble wins over stackBubble. For example, useBubble 2 shows bubbles 0 and 1 in blue,
		// and stackBubble 3 with useBubble 0 shows bubbles 0 to 2 in red. With neither set, all
		// four stay hidden and white, and any count above four shows all four.
		int bubbleCnt = 4;
		int cnt = 0;
		Color color = Color.white;
		m_bubbles = new UISprite[bubbleCnt];
		if(skillData.skillData.tableData.useBubble > 0)
		{
			cnt = skillData.skillData.tableData.useBubble;
			color = new Color(0f, 0.55f, 1f);	// 0088FF
		}
		else if(skillData.skillData.tableData.stackBubble > 0)
		{
			cnt = skillData.skillData.tableData.stackBubble;
			color = new Color(1f, 0.04f, 0.04f);	// FF0A0A
		}
		for(int i = 0; i < bubbleCnt; i++)
		{
			m_bubbles[i] = transform.Find("Bubble/" + i).GetComponent<UISprite>();
			m_bubbles[i].color = color;
			NGUITools.SetActive(m_bubbles[i].gameObject, i < cnt);
		}

		// Starts with the reservation label hidden until SetReserv is called.
		CancelReserv();

		transform.GetComponent<NoblessButton>().setMethod (gameObject, "OnClickSkillBtn", "OnPressSkillBtn", "OnReleaseSkillBtn");
		
		// press event time 
		transform.GetComponent<NoblessButton>().pressEventTime = SHOW_DESC_PRESS_TIME;
	}
	
	public DungeonSkillData GetCurSkillData()
	{
		return m_skillData;
	}
	
	public void SetReserv(int idx)
	{
		NGUITools.SetActive (m_reserv.gameObject, true);
		// idx fills the localized format, so the label shows this skill's place in the reservation
		// order.
		m_reserv.text = string.Format (LanguageManager.GetText("UiText_107"), idx);
	}
	
	public void CancelReserv()
	{
		NGUITools.SetActive (m_reserv.gameObject, false);
	}
	
	public void OnPressSkillBtn()
	{
		SetActiveSkillDesc(true);
	}
	
	public void OnReleaseSkillBtn()
	{
		SetActiveSkillDesc(false);
	}
	
	public void OnClickSkillBtn()
	{
		if(m_skillData == null)
			return;
		if(null == m_skillData.owner)
			return;

		if(m_skillData.owner.IsDead() == true)
			return;
			
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton");

		DungeonManager.Instance.OnClickSkill(m_skillData);
	}

	public void UpdateCoroutine(float deltaTime)
	{
		UpdateCoolTime(deltaTime);
	}

	public void UpdateCoolTime (float deltaTime)
	{
		if(m_skillData == null)
			return;

		if(m_skillData.owner == null)
			return;

		if(m_skillData.owner.IsDead() == true)
			return;
		
		// Check order matters: a character swap darkens every button fully, Extreme skills light
		// only at full SP whatever their cooldown, and other skills follow leftUseTime.
		if(DungeonManager.Instance.State.Equals(DUNGEON_STATE.SWAPCHARACTER))
		{
			SetDarkRate(1f);
		}
		else if(m_skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
		{
			if(m_skillData.owner.Stat.Sp >= m_skillData.owner.Stat.MaxSp)
			{
				SetDarkRate(0f);
			}
			else
				SetDarkRate (1f);
		}
		else if(m_skillData.leftUseTime <= 0)
		{
			
			SetDarkRate(0f);
			NGUITools.SetActive(m_coolTime.gameObject, false);
		}
		else
		{
			// For example, leftUseTime 3 and maxCoolTime 10 give a fill of 0.3 and the label "4",
			// since one is added before truncating.
			float percent = (float)m_skillData.leftUseTime / m_skillData.maxCoolTime;
			SetDarkRate(percent);
			m_coolTime.text = ((int)(m_skillData.leftUseTime + 1)).ToString();
			// The countdown number is hidden when the skill's cooldown equals the global skill
			// cooldown, leaving only the dark fill.
			NGUITools.SetActive(m_coolTime.gameObject, m_skillData.maxCoolTime != NobDefine.Constant.GLOBAL_SKILL_COOLTIME);
		}
	}
	
	private void SetActiveSkillDesc (bool b)
	{
		NGUITools.SetActive(m_skillDesc.gameObject, b);
	}
	
	public void SetDarkRate (float f)
	{
			m_dark.fillAmount = f;
	}
	
	/// <summary>
	/// UpdateCoolTime returns early once the owner is dead, so this fully dark state stays.
	/// </summary>
	public void SetDie ()
	{
		NGUITools.SetActive (m_coolTime.gameObject, false);
		SetDarkRate (1f);
	}

	public void SetActiveBubbleSkillEffect(bool b)
	{
		m_isSkillBubble = b;

		// The particle's BackWidget is looked up once, on the first call, from the sibling "Level"
		// label.
		if(null == m_bubbleSkillEffect.BackWidget)
		{
			m_bubbleSkillEffect.BackWidget = transform.parent.Find("Level").GetComponent<UILabel>();
		}

		UpdateBubbleEffect();
	}

	public void HideBubbleSkillEffect()
	{
		m_bubbleSkillEffect.gameObject.SetActive(false);
	}

	/// <summary>
	/// Re-applies the stored flag, so an effect hidden by HideBubbleSkillEffect comes back here if
	/// the flag is still set.
	/// </summary>
	public void UpdateBubbleEffect()
	{
		m_bubbleSkillEffect.gameObject.SetActive(m_isSkillBubble);
	}

	/// <summary>
	/// Must be run with StartCoroutine. Active bubbles flash white at 1.3 scale for 0.1 seconds,
	/// then tween over 0.5 seconds back to scale one and to the blue or red that Init uses.
	/// </summary>
	public IEnumerator StartBubbleHighlight(bool isUse)
	{
	    Color originColor = isUse ? new Color(0f, 0.55f, 1f) : new Color(1f, 0.04f, 0.04f);

		for(int i = 0; i < m_bubbles.Length; i++)
		{
			if(false == m_bubbles[i].gameObject.activeSelf)
				continue;

			m_bubbles[i].transform.localScale = new Vector3(1.3f, 1.3f, 0f);
			m_bubbles[i].color = Color.white;
		}

		yield return new WaitForSeconds(0.1f);

		for(int i = 0; i < m_bubbles.Length; i++)
		{
			if(false == m_bubbles[i].gameObject.activeSelf)
				continue;

			TweenColor.Begin(m_bubbles[i].gameObject, 0.5f, originColor);
	        TweenScale.Begin(m_bubbles[i].gameObject, 0.5f, Vector3.one);
		}
	}
}
