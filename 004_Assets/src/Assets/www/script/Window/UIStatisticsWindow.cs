/*
 * Collects per-character combat totals for a dungeon result and shows them as ranked slots in a
 * scrolling grid. AddStatisticData accumulates attack, hit and heal values per character.
 * AddStatisticChar creates a record and a slot for each new character, reusing the template Slot0
 * as the first slot and cloning it for the rest. SetData totals every column and ranks by attack,
 * and the sort buttons re-rank by another column and replay the slot animation. Init must run
 * before data is added, because the grid and buttons are found there.
 */
using UnityEngine;
using System.Collections.Generic;

using static noblesse.Define;

public class UIStatisticsWindow : MonoBehaviour
{
    /// <summary>
    /// Enum values double as indexes into CharStatisticsInfo.value: ATK is 0, HIT 1, HEAL 2.
    /// </summary>
    public enum SORT_TYPE
    {
        ATK,
        HIT,
        HEAL,

    }

    private Transform           m_transform;
    private UIScrollView        m_scroll;
    private UIGrid              m_grid;
    
    private Dictionary<SORT_TYPE, NoblessButton> m_sortBtnList;

    private List<CharStatisticsInfo> m_infoList;

    private List<StatisticsCharSlot> m_slotList;
    private StatisticsCharSlot  m_mainSlot;

    private NoblessButton       m_closeButton;

    private Transform           m_trDark;

    /// <summary>
    /// Column totals filled by Sum and read through GetSumValue.
    /// </summary>
    private Dictionary<SORT_TYPE, int>  dic_SumValue;
    /// <summary>
    /// Reparents this window under the result window with zero offset and unit scale, wires the
    /// close button to OnClickClose by name, and starts hidden.
    /// </summary>
    public void Init(UIDungeonResult resultWindow)
    {
        m_infoList = new List<CharStatisticsInfo>();
        m_slotList = new List<StatisticsCharSlot>();

        m_transform = transform;
        m_transform.parent = resultWindow.transform;
        m_transform.localPosition = Vector3.zero;
        m_transform.localScale = Vector3.one;

        m_scroll = m_transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scroll.transform.Find("Grid").GetComponent<UIGrid>();

        m_sortBtnList = new Dictionary<SORT_TYPE, NoblessButton>();
        m_sortBtnList.Add(SORT_TYPE.ATK, m_transform.Find("Btn0").GetComponent<NoblessButton>());
        m_sortBtnList.Add(SORT_TYPE.HIT, m_transform.Find("Btn1").GetComponent<NoblessButton>());
		m_sortBtnList.Add(SORT_TYPE.HEAL, m_transform.Find ("Btn2").GetComponent<NoblessButton>());

        m_closeButton = m_transform.Find("BtnClose").GetComponent<NoblessButton>();
        m_closeButton.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);

        m_trDark = m_transform.Find("Dark").transform;

        // Slot0, already in the grid, serves as the first row and as the template that
        // AddStatisticChar clones.
        if (null == m_mainSlot)
        {
            m_mainSlot = m_grid.transform.Find("Slot0").GetComponent<StatisticsCharSlot>();
            m_mainSlot.Init(this);
        }

        dic_SumValue = new Dictionary<SORT_TYPE, int>();

		SetActive(false);
    }

    /// <summary>
    /// Adds value to the column chosen by type for an existing record, or creates a record
    /// otherwise. Example: a first HIT of 120 yields {0, 120, 0}; a later HIT of 30 for the same
    /// data makes it {0, 150, 0}. Null data is ignored after the lazy setup.
    /// </summary>
    public void AddStatisticData(CharData data, TEAM_TYPE teamType, SORT_TYPE type, float value)
    {
        if (null == m_slotList)
        {
            m_slotList = new List<StatisticsCharSlot>();
        }

        if (null == m_infoList)
        {
            m_infoList = new List<CharStatisticsInfo>();
        }

        if (null == m_mainSlot)
        {
            m_mainSlot = m_grid.transform.Find("Slot0").GetComponent<StatisticsCharSlot>();
            m_mainSlot.Init(this);
        }

        if (data == null)
        {
            return;
        }

        bool isAlreadyContains = false;
        for (int i = 0; i < m_infoList.Count; i++)
        {
            if (m_infoList[i].charData.Equals(data))
            {
                m_infoList[i].value[(int)type] += value;
                isAlreadyContains = true;
                break;
            }
        }

        if (false == isAlreadyContains)
            AddStatisticChar(data, teamType, type, value);
    }

    /// <summary>
    /// Returns without change if the character already has a record, so repeated calls never
    /// duplicate a row.
    /// </summary>
    public void AddStatisticChar(CharData charData, TEAM_TYPE teamType, SORT_TYPE type, float value)
    {
        for (int i = 0; i < m_infoList.Count; i++)
        {
            if (m_infoList[i].charData.Equals(charData))
            {
                return;
            }
        }

            
        CharStatisticsInfo info;

        info                        = new CharStatisticsInfo();
        info.charData               = charData;
        info.teamType               = teamType;
        // Only the column matching type gets value; the other two start at zero.
        info.value                  = new float[3] { 0f, 0f, 0f};
        info.value[0]               = (int)type == (int)SORT_TYPE.ATK ? value : 0f;
        info.value[1]               = (int)type == (int)SORT_TYPE.HIT ? value : 0f;
        info.value[2]               = (int)type == (int)SORT_TYPE.HEAL ? value : 0f;

        m_infoList.Add(info);
        
        // Grows m_slotList until it is at least as long as m_infoList, which Sort relies on when
        // it writes slot i for record i. Index 0 takes the existing main slot, and each later
        // index gets a clone parented to the grid.
        for (int i = 0; i < m_infoList.Count; i++)
        {
            if(i >= m_slotList.Count)
            {
                if (i == 0)
                {
					m_slotList.Add(m_mainSlot);
                }
                else
                {
					// 새로 자식 만듬 (prefab 을 Resource 로 소트에 넣어 놧는데 그건 너무 낭비되는거 같아서...)
                    GameObject newSlot = GameObject.Instantiate(m_mainSlot.gameObject) as GameObject;
                    StatisticsCharSlot slot = newSlot.GetComponent<StatisticsCharSlot>();
                    slot.transform.parent = m_grid.transform;
                    slot.Init(this);

                    m_slotList.Add(slot);
				}
			}
		}

        // The grid repositions to lay out the new slot before the scroll view position is reset.
        ResetScroll();
    }

    private void ResetScroll()
    {
        m_grid.Reposition();
        m_scroll.ResetPosition();
    }

    /// <summary>
    /// Totals are computed before the first ranking, which always uses attack.
    /// </summary>
    public void SetData()
    {
        Sum();
        Sort(SORT_TYPE.ATK);
    }

    /// <summary>
    /// Highlights the chosen button and dims the rest, then ranks records in descending order of
    /// the chosen column and refills slots with 1-based ranks. The last argument grows by 0.1 per
    /// row: 0.1, 0.2, 0.3.
    /// </summary>
    public void Sort(SORT_TYPE type)
    {
        foreach(var sortItem in m_sortBtnList)
        {
            if (sortItem.Key.Equals(type))
            {
                sortItem.Value.IsColorChange = false;
                sortItem.Value.transform.GetComponent<UISprite>().spriteName = "BTN_042";
                sortItem.Value.transform.Find("Label").GetComponent<UILabel>().color = Color.yellow;
            }
            else
            {
                sortItem.Value.IsColorChange = false;
                sortItem.Value.transform.GetComponent<UISprite>().spriteName = "BTN_044";
                sortItem.Value.transform.Find("Label").GetComponent<UILabel>().color = Color.white;
            }
        }

        if (type.Equals(SORT_TYPE.HIT))
        {
            m_infoList.Sort(CompareHit);
        }
		else if (type.Equals (SORT_TYPE.HEAL)) 
		{
			m_infoList.Sort(CompareHeal);
		}
        else
        {
            m_infoList.Sort(CompareAtk);
        }

        for (int i = 0; i < m_infoList.Count; ++i)
        {
            m_slotList[i].SetCharData(i + 1, m_infoList[i], type, 0.1f * (i + 1));
        }

        ResetScroll();
    }

    /// <summary>
    /// Returns 1 when the first value is smaller, so List.Sort puts larger values first; with
    /// attack values 30 and 50, the 50 record ranks above. Equal values return 0, and List.Sort is
    /// not stable, so ties may change order.
    /// </summary>
    public static int CompareAtk(CharStatisticsInfo info1, CharStatisticsInfo info2)
    {
        float v1 = info1.value[0];
        float v2 = info2.value[0];

        if (v1 < v2)
            return 1;

        if (v1 > v2)
            return -1;

        return 0;
    }

    /// <summary>
    /// Same descending rule as CompareAtk, applied to the hit column.
    /// </summary>
    public static int CompareHit(CharStatisticsInfo info1, CharStatisticsInfo info2)
    {
        float v1 = info1.value[1];
        float v2 = info2.value[1];

        if (v1 < v2)
            return 1;

        if (v1 > v2)
            return -1;

        return 0;
    }

	/// <summary>
	/// Same descending rule, applied to the heal column.
	/// </summary>
	public static int CompareHeal(CharStatisticsInfo info1, CharStatisticsInfo info2)
	{
		float v1 = info1.value [2];
		float v2 = info2.value [2];

		if (v1 < v2)
			return 1;

		if (v1 > v2)
			return -1;

		return 0;
	}

    /// <summary>
    /// Places the window by dungeon mode: centered for world boss, 50 units lower for friend PvP,
    /// otherwise offset left and down. The dark backdrop and close button appear only in world boss
    /// mode, and each slot is reset and activated afterward.
    /// </summary>
    public void Show()
    {
        noblesse.Define.DungeonMode mode = DungeonManager.Instance.Mode;

        bool isBoss = mode.Equals(noblesse.Define.DungeonMode.WORLD_BOSS_MODE);
        if (isBoss)
        {
            m_transform.localPosition = Vector3.zero;
        }
        else if (mode.Equals(noblesse.Define.DungeonMode.PVP_MODE) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            m_transform.localPosition = new Vector3(0.0f, -50.0f, 0.0f);
        }
        else
        {
            m_transform.localPosition = new Vector3(-197f, -74f, 0f);
        }

        m_trDark.gameObject.SetActive(isBoss);
        m_closeButton.gameObject.SetActive(isBoss);

        SetActive(true);

        for (int i = 0; i < m_slotList.Count; ++i)
        {
            m_slotList[i].reset();
            m_slotList[i].SetActive(true);
        }
    }

    private void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    private void OnClickAtk()
    {
        Sort(SORT_TYPE.ATK);
        tt();
    }

    private void OnClickHit()
    {
        Sort(SORT_TYPE.HIT);
        tt();
    }

	private void OnClickHeal()
	{
		Sort(SORT_TYPE.HEAL);
		tt();
	}
    /// <summary>
    /// Calls reset on every slot that is still active and restarts its slider coroutine; the
    /// coroutines run on this window, so they stop if this window is deactivated.
    /// </summary>
    private void tt()
    {
		for (int i = 0; i < m_slotList.Count; i++) 
		{
			if (m_slotList[i].gameObject.activeSelf == true) 
			{
				m_slotList[i].reset ();
				StartCoroutine (m_slotList[i].GameOverSliderView ());
			}
		}
    }

    public void OnClickClose()
    {
        SetActive(false);
    }

    /// <summary>
    /// Truncates each stored float to int before adding it, so fractions are dropped: 10.7 and 5.6
    /// add up to 15. Totals add onto whatever dic_SumValue already holds.
    /// </summary>
    private void Sum()
    {
        for (int i = 0; i < m_infoList.Count; i++)
        {
            int dmg = (int)m_infoList[i].value[0];
            int hit = (int)m_infoList[i].value[1];
            int heal = (int)m_infoList[i].value[2];

            if (dic_SumValue.ContainsKey(SORT_TYPE.ATK))
            {
                dic_SumValue[SORT_TYPE.ATK] += dmg;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.ATK, dmg);
            }

            if (dic_SumValue.ContainsKey(SORT_TYPE.HIT))
            {
                dic_SumValue[SORT_TYPE.HIT] += hit;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.HIT, hit);
            }

            if (dic_SumValue.ContainsKey(SORT_TYPE.HEAL))
            {
                dic_SumValue[SORT_TYPE.HEAL] += heal;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.HEAL, heal);
            }

        }
    }

    /// <summary>
    /// Returns 1 rather than 0 when no total exists for type, for example before Sum has run.
    /// </summary>
    public int GetSumValue(SORT_TYPE type)
    {
        if(dic_SumValue.ContainsKey(type))
        {
            return dic_SumValue[type];
        }

        return 1;
    }

    /// <summary>
    /// Returns the live list, so callers see later additions and changes in sort order.
    /// </summary>
    public List<CharStatisticsInfo> GetInfoList()
    {
        return m_infoList;
    }
}
