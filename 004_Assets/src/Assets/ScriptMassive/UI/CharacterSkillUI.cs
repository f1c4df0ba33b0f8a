/*
 * Drives a per-character NGUI panel in Unity. Init binds it to a CharacterBase, finds its child
 * widgets by path, and fills in the skill buttons, face, rank, level, friend icon and a full HP
 * gauge. Each tick, UpdateCoroutine advances the bound skill buttons and copies the character's HP
 * rate into the gauge. The reservation, bubble-effect and death methods push battle state onto the
 * buttons. Init must run first, because only Init assigns the fields.
 */
using UnityEngine;
using System.Collections.Generic;


public class CharacterSkillUI : MonoBehaviour
{
	Transform			m_transform;		

	CharacterBase		m_charBase;			
	/// <summary>
	/// Holds only the buttons that got a non-null skill. Empty slots are still initialized with
	/// null but are left out of this list, so later loops never touch them.
	/// </summary>
	List<ButtonSkill>	m_skillBtnList;		
	UISprite			m_hpGauge;			
	UISprite			m_dieSpr;			
	UISprite			m_faceSpr;			

	UILabel				m_rankLabel;		
	UILabel				m_levelLabel;		

	GameObject			m_FriendIcon;

	public void Init(CharacterBase cb, bool isFriend) {
		m_transform = transform;
		m_charBase = cb;

		// Reusing and clearing the list lets Init run again on the same panel without keeping
		// buttons from an earlier binding.
		if (null == m_skillBtnList) {
			m_skillBtnList = new List<ButtonSkill>();
		} else {
			m_skillBtnList.Clear();
		}
		for (int i = 0; i < NobDefine.Constant.CHAR_SKILL_COUNT; ++i) {
			ButtonSkill b = m_transform.Find(Util.CombineString("Btn_Skill", i.ToString())).GetComponent<ButtonSkill>();
			List<DungeonSkillData> skillList = cb.Skill.GetSkillList();

			// If the skill list is shorter than the slot count, the extra slots are treated as
			// empty. For example, with 2 skills, slots 2 and above get Init(null).
			if (skillList.Count <= i || null == skillList[i]) {
				b.Init(null);
			} else {
				b.Init(skillList[i]);
				m_skillBtnList.Add(b);
			}
		}

		m_faceSpr = m_transform.Find("Face").GetComponent<UISprite>();
		m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
		m_faceSpr.spriteName = cb.CharData.tableData.basePath;

		m_rankLabel = m_transform.Find("Rank/Label").GetComponent<UILabel>();
		m_rankLabel.text = cb.CharData.tableData.value.ToString();

		m_levelLabel = m_transform.Find("Level").GetComponent<UILabel>();
		m_levelLabel.text = Util.CombineString("Lv.", cb.CharData.GetCharLevelString());

		m_dieSpr = m_transform.Find("Die").GetComponent<UISprite>();
		NGUITools.SetActive(m_dieSpr.gameObject, false);

		m_FriendIcon = m_transform.Find("Friend").gameObject;

		ActiveFriendIcon(isFriend);

		m_hpGauge = m_transform.Find("HpGauge").GetComponent<UISprite>();
		m_hpGauge.fillAmount = 1.0f;
	}

	public void SetActive(bool b) {
		NGUITools.SetActive(m_transform.gameObject, b);
	}

	public ButtonSkill GetButton(NobDefine.SKILL_TYPE type) {
		for (int i = 0; i < m_skillBtnList.Count; ++i) {

			// Returns the first bound button whose skill table type matches, or null when none
			// does.
			if (m_skillBtnList[i].GetCurSkillData().skillData.tableData.type.Equals(type)) {
				return m_skillBtnList[i];
			}
		}
		return null;
	}
	
	public void UpdateCoroutine(float deltaTime) {
		// A hidden panel skips both the button updates and the gauge refresh.
		if (m_transform.gameObject.activeSelf == false) {
			return;
		}

		for (int i = 0; i < m_skillBtnList.Count; ++i) {
			m_skillBtnList[i].UpdateCoroutine(deltaTime);
		}

		if (null != m_charBase) {
			m_hpGauge.fillAmount = (float)m_charBase.Stat.HpRate;
		}
	}
	


	public void UpdateSkillReservUI(List<DungeonSkillData> reservList) {
		for (int i = 0; i < m_skillBtnList.Count; ++i) {
			// Every reservation is cleared first, so a skill that has left reservList loses its
			// mark.
			m_skillBtnList[i].CancelReserv();

			DungeonSkillData buttonSkillData = m_skillBtnList[i].GetCurSkillData();			
			if (null == buttonSkillData) {
				continue;
			}
			for (int j = 0; j < reservList.Count; ++j) {
				if (reservList[j].Equals(buttonSkillData)) {
					
					// The shown order is 1-based: the skill at reservList index 0 displays 1. The
					// break keeps the first index if a skill appears twice.
					m_skillBtnList[i].SetReserv(j + 1);
					break;
				}
			}
		}
	}

	public void UpdateBubbleSkillEffect(List<DungeonSkillData> bubbleList) {
		for (int i = 0; i < m_skillBtnList.Count; ++i) {			
			DungeonSkillData buttonSkillData = m_skillBtnList[i].GetCurSkillData();
			if (null == buttonSkillData) {
				continue;
			}

			// Each bound button is switched explicitly on or off, so a skill that drops out of
			// bubbleList loses its effect.
			if (bubbleList.Contains(buttonSkillData)) {
				m_skillBtnList[i].SetActiveBubbleSkillEffect(true);
			} else {
				m_skillBtnList[i].SetActiveBubbleSkillEffect(false);
			}
		}
	}

	public void HideBubbleSkillEffect() {
    	for (int i = 0; i < m_skillBtnList.Count; ++i) {
    		DungeonSkillData buttonSkillData = m_skillBtnList[i].GetCurSkillData();
    		if (null == buttonSkillData) {
    			continue;
    		}

    		m_skillBtnList[i].HideBubbleSkillEffect();
    	}
	}

	public void SetDie() {
		// Within this class, only Init hides the death sprite again.
		NGUITools.SetActive(m_dieSpr.gameObject, true);

		for (int i = 0; i < m_skillBtnList.Count; ++i) {
			m_skillBtnList[i].SetDie();
		}
	}

	public void ActiveFriendIcon( bool val )
	{
		m_FriendIcon.SetActive(val);
	}
}
