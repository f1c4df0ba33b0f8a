/*
 * Drives one row of the combination list. Init attaches it under a grid and caches six ingredient
 * slots, three cost slots, the button, the reward widgets and the cooldown label, and it must run
 * before anything else. SetData stores the recipe and remaining cooldown, then shows the reward as
 * either a character or an item. IsContainChar lays out the ingredient slots and sets
 * m_matPossible from whether distinct owned characters cover every ingredient, after which
 * SetGoods, the button sprite and SetCoolTimeText use that state. OnClickCombination opens the
 * combination flow only when that flag is set and no cooldown remains.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombinationDataSlot : MonoBehaviour
{
    Transform m_transform;

    NobTableData.CombinationTableData m_curData;
    /// <summary>
    /// True only when owned characters satisfy every ingredient; set by IsContainChar during
    /// SetData and read by the button sprite choice and OnClickCombination.
    /// </summary>
    bool m_matPossible = false;
    /// <summary>
    /// Remaining cooldown in seconds; zero or less means the recipe can be used now.
    /// </summary>
    int m_remainTime;

    GameObject[] m_matSlots;
    GameObject[] m_goodsSlots;

    NoblessButton m_combinatinoButton;
    UISprite m_rewardFace;
    UISprite m_rewardGrade;
    UILabel m_rewardName;

    UILabel m_coolTimeLabel;

    #region init

    public void Init(UIGrid grid)
    {
        m_transform = transform;
        // Reparenting resets the local transform, so scale and position are forced back to
        // identity for the grid to lay it out.
        m_transform.parent = grid.transform;
        m_transform.localScale = Vector3.one;
        m_transform.localPosition = Vector3.zero;

        // Recipes index these arrays directly, so ingredientList may have at most six entries and
        // goodsIndexList at most three.
        m_matSlots = new GameObject[6];
        m_goodsSlots = new GameObject[3];

        for (int i = 0; i < m_matSlots.Length; i++)
        {
            m_matSlots[i] = m_transform.Find(Util.CombineString("Char", i.ToString())).gameObject;
        }

        for (int i = 0; i < m_goodsSlots.Length; i++)
        {
            m_goodsSlots[i] = m_transform.Find(Util.CombineString("Goods", i.ToString())).gameObject;
        }

        m_combinatinoButton = m_transform.Find("ButtonCombination").GetComponent<NoblessButton>();
        m_rewardFace = m_transform.Find("Reward/Face").GetComponent<UISprite>();
        m_rewardGrade = m_transform.Find("Reward/Grade").GetComponent<UISprite>();
        m_rewardName = m_transform.Find("Reward/Name").GetComponent<UILabel>();
        m_coolTimeLabel = m_transform.Find("CoolTime").GetComponent<UILabel>();
    }

    #endregion

    #region setData

    /// <summary>
    /// The stored recipe and cooldown feed every later step here, and IsContainChar must finish
    /// before the button sprite reads m_matPossible.
    /// </summary>
    public void SetData(NobTableData.CombinationTableData data, int remainTime)
    {
        m_curData = data;
        m_remainTime = remainTime;

        // Character rewards use the hero atlas and a grade badge; any other category is looked up
        // as an item and hides the badge.
        if (m_curData.rewardCategory.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            NobTableData.CharTableData rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.rewardIndex);

            {
                m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                m_rewardFace.spriteName = rewardData.basePath;
            }

            m_rewardGrade.gameObject.SetActive(true);

            // Awakened characters get their own badge; otherwise the badge follows the grade
            // value, e.g. value 3 gives "Rank03".
            if (rewardData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken))
            {
                m_rewardGrade.spriteName = "PVP_Rank06";
            }
            else if (rewardData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))
            {
                m_rewardGrade.spriteName = "PVE_Rank06";
            }
            else
            {
                m_rewardGrade.spriteName = Util.CombineString("Rank0", rewardData.value.ToString());
            }
            
            m_rewardGrade.MakePixelPerfect();
            m_rewardGrade.transform.localScale = new Vector3(0.8f, 0.8f, 1);

			// Normal recipes show only the text after the last space, e.g. "Ab Cd" has its space
			// at index 2 and shows "Cd"; awaken-change recipes show the full name, and any other
			// type leaves the label as it was.
			if (data.combinationType.Equals (NobDefine.COMBINATION_TYPE.Normal)) {
				int lastEmpty = rewardData.name.LastIndexOf (" ");
				if (lastEmpty < 0) {
					m_rewardName.text = rewardData.name;
				} else {
					string name = rewardData.name.Substring (lastEmpty + 1, (rewardData.name.Length - (lastEmpty + 1)));
					m_rewardName.text = name;
				}
			} else if (data.combinationType == NobDefine.COMBINATION_TYPE.AwakenChange) {
				m_rewardName.text = rewardData.name;
			}
        }
        else
        {
            NobTableData.ItemTableData rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.rewardIndex);

            m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
            m_rewardFace.spriteName = rewardData.iconName;

            m_rewardGrade.gameObject.SetActive(false);

            m_rewardName.text = rewardData.name;
        }

        // Besides drawing ingredient slots, this sets m_matPossible, which the branch below
        // depends on.
        IsContainChar();

        SetGoods();

        // The button sprite signals usability with the same test that OnClickCombination applies.
        if (m_matPossible && m_remainTime <= 0)
        {
            m_combinatinoButton.GetComponent<UISprite>().spriteName = "BTN_032";
        }
        else
        {
            m_combinatinoButton.GetComponent<UISprite>().spriteName = "BTN_031";
        }

        SetCoolTimeText();
    }

    private void SetCoolTimeText()
    {
        // Ready recipes show the full cooldown from the table, which is given in hours and
        // converted to seconds; cooling recipes show the seconds still remaining.
        int coolTime = m_remainTime <= 0 ? m_curData.coolTime * 3600 : m_remainTime;

        // An empty label appears only when the recipe is ready and its table cooldown is zero.
        if (coolTime.Equals(0))
        {
            m_coolTimeLabel.text = string.Empty;
        }
        else
        {
            // Seconds are split into days, hours and minutes, dropping leftover seconds: 90061
            // gives 1 day, 1 hour, 1 minute.
            int day = coolTime / 86400;
            int hour = (coolTime % 86400) / 3600;
            int minute = ((coolTime % 86400) % 3600) / 60;

            // White text shows the full cooldown of a ready recipe; yellow text shows time still
            // remaining.
            if (m_remainTime <= 0)
            {
                m_coolTimeLabel.text = string.Format(LanguageManager.GetText("UiText_320"), day, hour, minute);
                m_coolTimeLabel.color = Color.white;
            }
            else
            {
                m_coolTimeLabel.text = string.Format(LanguageManager.GetText("UiText_321"), day, hour, minute);
                m_coolTimeLabel.color = Color.yellow;
            }
        }
    }

    public void SetActive(bool b)
    {
        m_transform.gameObject.SetActive(b);
    }

    /// <summary>
    /// Draws ingredient slots like IsContainChar but tests each ingredient on its own through
    /// IsContainCharacter, which accepts a grade at or above the required one; the same owned
    /// character can therefore satisfy several ingredients, and one failure is enough to clear
    /// m_matPossible.
    /// </summary>
    private void SetMaterials()
    {
        m_matPossible = true;

        for (int i = 0; i < m_curData.ingredientList.Length; i++)
        {
            if (m_curData.ingredientList[i] <= 0)
            {
                m_matSlots[i].gameObject.SetActive(false);
            }
            else
            {
                if (m_curData.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
                {
                    NobTableData.CombIngreTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCombIngreTableData(m_curData.ingredientList[i]);
                    if (data == null)
                    {
                        m_matSlots[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_matSlots[i].gameObject.SetActive(true);

                        UISprite icon = m_matSlots[i].transform.Find("Face").GetComponent<UISprite>();
                        UISprite grade = m_matSlots[i].transform.Find("Grade").GetComponent<UISprite>();
                        UILabel level = m_matSlots[i].transform.Find("Level").GetComponent<UILabel>();

                        bool contain = IsContainCharacter(data.ingredientGroupID, data.ingredientLevel, data.ingredientGrade, data.ingredientOriginValue);

                        if (contain == false)
                        {
                            m_matPossible = false;
                        }

                        if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.FixedCharacter))
                        {
                            NobTableData.CharTableData charTableData = Util.GetCharDataByGroupIndex(data.ingredientGroupID, data.ingredientGrade);

                            if (charTableData == null)
                            {
                                Debuger.LogError("combin data error : " + data.tableIndex);
                            }

                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                            icon.spriteName = charTableData.basePath;
                        }
                        else if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter))
                        {
                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                            // Any-character ingredients pick one of two fixed icons by whether the
                            // required grade is below 4.
                            icon.spriteName = data.ingredientGrade < 4 ? "2011001" : "2011002";
                        }
                        else if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.OriginValueCharacter))
                        {
                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                            icon.spriteName = "2031007";
                        }

                        // Ingredients the player can meet are drawn at full color; the rest are
                        // dimmed.
                        icon.color = contain ? Color.white : new Color(0.235f, 0.235f, 0.235f, 1f);

                        grade.spriteName = Util.CombineString("Rank0", data.ingredientGrade.ToString());
                        grade.MakePixelPerfect();
                        grade.transform.localScale = new Vector3(0.6f, 0.6f, 1);

                        level.text = Util.CombineString("LV.", data.ingredientLevel.ToString());
                    }
                }
                else if (m_curData.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
                {
                    NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_curData.ingredientList[i]);
                    if (data == null)
                    {
                        m_matSlots[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_matSlots[i].gameObject.SetActive(true);

                        UISprite icon = m_matSlots[i].transform.Find("Face").GetComponent<UISprite>();
                        UISprite grade = m_matSlots[i].transform.Find("Grade").GetComponent<UISprite>();
                        UILabel level = m_matSlots[i].transform.Find("Level").GetComponent<UILabel>();

                        bool contain = IsContainCharacter(data.tableIndex);

                        if (contain == false)
                        {
                            m_matPossible = false;
                        }

                        icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                        icon.spriteName = data.basePath;

                        icon.color = contain ? Color.white : new Color(0.235f, 0.235f, 0.235f, 1f);

                        if (data.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))
                        {
                            grade.spriteName = "PVE_Rank06";
                        }
                        else
                        {
                            grade.spriteName = "PVP_Rank06";
                        }

                        grade.MakePixelPerfect();
                        grade.transform.localScale = new Vector3(0.6f, 0.6f, 1);

                        level.text = "LV.1";
                    }

                }
            }

        }
    }

    /// <summary>
    /// A goods index of zero hides that cost slot; otherwise the index itself, as text, is the icon
    /// sprite name and the amount is shown as "x" followed by the culture-formatted number.
    /// </summary>
    private void SetGoods()
    {
        for (int i = 0; i < m_curData.goodsIndexList.Length; i++)
        {
            if (m_curData.goodsIndexList[i].Equals(0))
            {
                m_goodsSlots[i].gameObject.SetActive(false);
            }
            else
            {
                m_goodsSlots[i].gameObject.SetActive(true);

                m_goodsSlots[i].transform.Find("Icon").GetComponent<UISprite>().spriteName = m_curData.goodsIndexList[i].ToString();

                string amount = Util.IntToStrBySpecificCulture(m_curData.goodsAmountList[i]);
                m_goodsSlots[i].transform.Find("Amount").GetComponent<UILabel>().text = Util.CombineString("x", amount);
            }
        }
    }

    /// <summary>
    /// Returns true at the first owned character that meets every limit. A groupID of zero accepts
    /// any group, and an originValue of zero skips the origin check; level, grade and origin value
    /// are all minimums.
    /// </summary>
    private bool IsContainCharacter(int groupID, int level, int grade, int originValue)
    {
        foreach (var charData in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (groupID.Equals(0) == false)
            {
                if (charData.Value.tableData.groupIndex.Equals(groupID) == false)
                {
                    continue;
                }
            }

            if (originValue.Equals(0))
            {
                if (charData.Value.level >= level)
                {
                    if (charData.Value.tableData.value >= grade)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (charData.Value.tableData.originValue >= originValue)
                {
                    if (charData.Value.level >= level)
                    {
                        if (charData.Value.tableData.value >= grade)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True when the player owns a character with exactly this table index.
    /// </summary>
    private bool IsContainCharacter(int tableIndex)
    {
        foreach (var charData in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (charData.Value.tableIndex.Equals(tableIndex))
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    /// <summary>
    /// Draws the ingredient slots and decides m_matPossible so that each owned character can fill
    /// at most one ingredient. A Normal ingredient needs a grade exactly equal to the required one
    /// plus the level and origin minimums, and the first unclaimed match has its key recorded in
    /// activeSlotList. Awaken-change ingredients add the table index of the owned character
    /// instead.
    /// </summary>
    private void IsContainChar()
    {
        m_matPossible = true;
        List<int> activeSlotList = new List<int>();
        // Counts every positive ingredient entry, including ones whose table row is missing and
        // whose slot is hidden, so such an entry keeps m_matPossible false.
        int reqCount = 0;

        for (int i = 0; i < m_curData.ingredientList.Length; i++)
        {
            if (m_curData.ingredientList[i] > 0)
            {
                reqCount++;
            }

            if (m_curData.ingredientList[i] <= 0)
            {
                m_matSlots[i].gameObject.SetActive(false);
            }
            else
            {
                if (m_curData.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
                {
                    NobTableData.CombIngreTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCombIngreTableData(m_curData.ingredientList[i]);
                    if (data == null)
                    {
                        m_matSlots[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_matSlots[i].gameObject.SetActive(true);

                        UISprite icon = m_matSlots[i].transform.Find("Face").GetComponent<UISprite>();
                        UISprite grade = m_matSlots[i].transform.Find("Grade").GetComponent<UISprite>();
                        UILabel level = m_matSlots[i].transform.Find("Level").GetComponent<UILabel>();

                        // Starts dimmed and turns white only when the loop below claims a matching
                        // owned character.
                        icon.color = new Color(0.235f, 0.235f, 0.235f);
                        if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.FixedCharacter))
                        {
                            NobTableData.CharTableData charTableData = Util.GetCharDataByGroupIndex(data.ingredientGroupID, data.ingredientGrade);

                            if (charTableData == null)
                            {
                                Debuger.LogError("combin data error : " + data.tableIndex);
                            }

                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                            icon.spriteName = charTableData.basePath;
                        }
                        else if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.AnyCharacter))
                        {
                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                            icon.spriteName = data.ingredientGrade < 4 ? "2011001" : "2011002";
                        }
                        else if (data.ingredientType.Equals(NobDefine.COMB_INGRE_TYPE.OriginValueCharacter))
                        {
                            icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                            icon.spriteName = "2031007";
                        }

                        // Example: two ingredients both ask for group 10, grade 3, level 1, and
                        // the player owns one such character with key 55. The first ingredient
                        // claims 55, the second finds 55 already claimed and stays dim, so 1
                        // claimed of 2 required leaves m_matPossible false.
                        foreach (var charData in Singleton<WorldData>.Instance.m_playerData.GetCharList())
                        {
                            if (data.ingredientGroupID.Equals(0) == false)
                            {
                                if (charData.Value.tableData.groupIndex.Equals(data.ingredientGroupID) == false)
                                {
                                    continue;
                                }
                            }

                            if (data.ingredientOriginValue.Equals(0))
                            {
                                if (charData.Value.level >= data.ingredientLevel)
                                {
                                    if (charData.Value.tableData.value.Equals(data.ingredientGrade))
                                    {
                                        // Skipping already claimed keys stops one character from
                                        // being counted for two ingredients; the break takes only
                                        // the first free match.
                                        if (activeSlotList.Contains(charData.Key) == false)
                                        {
                                            activeSlotList.Add(charData.Key);
                                            icon.color = Color.white;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (charData.Value.level >= data.ingredientLevel)
                                {
                                    if (charData.Value.tableData.value.Equals(data.ingredientGrade))
                                    {
                                        if (charData.Value.tableData.originValue >= data.ingredientOriginValue)
                                        {
                                            if (activeSlotList.Contains(charData.Key) == false)
                                            {
                                                activeSlotList.Add(charData.Key);
                                                icon.color = Color.white;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        grade.spriteName = Util.CombineString("Rank0", data.ingredientGrade.ToString());
                        grade.MakePixelPerfect();
                        grade.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        
                        level.text = Util.CombineString("LV.", data.ingredientLevel.ToString());
                    }
                }
                else if (m_curData.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
                {
                    NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_curData.ingredientList[i]);
                    if (data == null)
                    {
                        m_matSlots[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_matSlots[i].gameObject.SetActive(true);

                        UISprite icon = m_matSlots[i].transform.Find("Face").GetComponent<UISprite>();
                        UISprite grade = m_matSlots[i].transform.Find("Grade").GetComponent<UISprite>();
                        UILabel level = m_matSlots[i].transform.Find("Level").GetComponent<UILabel>();

                        bool contain = IsContainCharacter(data.tableIndex);

                        if (contain == false)
                        {
                            m_matPossible = false;
                        }
                        else
                        {
                            activeSlotList.Add(data.tableIndex);
                        }

                        icon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                        icon.spriteName = data.basePath;
                        icon.color = contain ? Color.white : new Color(0.235f, 0.235f, 0.235f, 1f);

                        if (data.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))
                        {
                            grade.spriteName = "PVE_Rank06";
                        }
                        else
                        {
                            grade.spriteName = "PVP_Rank06";
                        }

                        grade.MakePixelPerfect();
                        grade.transform.localScale = new Vector3(0.6f, 0.6f, 1);

                        level.text = "LV.1";
                    }
                }
            }
        }

        // This overrides any earlier assignment: the recipe is usable only when every required
        // ingredient claimed a character.
        m_matPossible = reqCount.Equals(activeSlotList.Count) ? true : false;

        // Logs each claimed entry in order.
        for (int i = 0; i < activeSlotList.Count; i++)
        {
            Debuger.Log(i + "번째 인덱스 : " + activeSlotList[i]);
        }

    }

    /// <summary>
    /// Ignores the click unless all ingredients are met and no cooldown remains. It then marks the
    /// character inventory for combination, passes the recipe to the combination handler, clears
    /// the dark overlay state, reserves the combination screen and opens the character screen.
    /// </summary>
    private void OnClickCombination()
    {
        if (m_matPossible && m_remainTime <= 0)
        {
            EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.Character_Combination;
            EventLobbyCharacter.Instance.m_onCharacterCombination.SetCombinationData(m_curData);

            LobbyUIManager.Instance.ClearDarkData();
            LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Combination);
            LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Character);
        }
    }
}
