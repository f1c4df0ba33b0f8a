/*
 * Fills one collection entry in a menu from a collection table row and the player's saved progress
 * for that row. Init caches the name and rate labels, the completion marker and two rows of icon
 * sprites found by child path; Init must run before SetData. For each character group slot,
 * SetData hides slots with no group data and shows the rest bright or dark gray depending on
 * whether the group is in the player's collected list or max-level list. It then computes both
 * percentages over the shown slots only and turns on the completion marker when a reward can be
 * claimed.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class CollectionMenuRenderer : MonoBehaviour
{
    UILabel m_lbName;
    UILabel m_lbCollectRate;
    UILabel m_lbLevelRate;
    Transform m_trComplete;
    List<UISprite> m_collectIcons;
    List<UISprite> m_levelIcons;
    /// <summary>
    /// Set by SetData to the row currently shown.
    /// </summary>
    public CollectTableData collectTableData;

    /// <summary>
    /// Filled by SetData with the group data for each icon slot in order, null where that slot is
    /// hidden.
    /// </summary>
    public CharTableData[] dataList = new CharTableData[5];

    public void Init()
    {
        m_lbName = transform.Find("lb_name").GetComponent<UILabel>();
        m_lbCollectRate = transform.Find("lb_collectionRate").GetComponent<UILabel>();
        m_lbLevelRate = transform.Find("lb_levelRate").GetComponent<UILabel>();
        m_trComplete = transform.Find("complete").transform;

        m_collectIcons = new List<UISprite>();
        // Both rows have one icon per collection group slot: large icons use names counting from 0
        // and small icons names counting from 1, so slot 0 is "BG_Icon/Icon_0" and
        // "Mini_Icon1/Icon".
        for (int i = 0; i < NobDefine.Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            string path = Util.CombineString("BG_Icon/Icon_", i.ToString());
            UISprite sprite = transform.Find(path).GetComponent<UISprite>();
            m_collectIcons.Add(sprite);
        }

        m_levelIcons = new List<UISprite>();
        for (int i = 0; i < NobDefine.Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            string path = Util.CombineString("Mini_Icon", (i + 1).ToString(), "/Icon");
            UISprite sprite = transform.Find(path).GetComponent<UISprite>();
            m_levelIcons.Add(sprite);
        }
    }

    public void SetData(CollectTableData tableData)
    {
        collectTableData = tableData;

        m_lbName.text = tableData.NameString;

        // May be null when the player has no progress for this row; every later branch treats null
        // as nothing collected, nothing maxed and no reward pending.
        CollectData data = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(tableData.tableIndex);

        int validSlotCount = 0;
        for (int i = 0; i < m_collectIcons.Count; i++)
        {
            CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(tableData.CharGroupIndex[i]);
            dataList[i] = charTableData;

            // The icon's parent sprite is the slot frame, so hiding it hides the whole slot.
            UISprite slot = m_collectIcons[i].transform.parent.GetComponent<UISprite>();

            if (charTableData == null)
            {
                slot.gameObject.SetActive(false);
            }
            else
            {
                m_collectIcons[i].spriteName = charTableData.basePath;
                m_collectIcons[i].MakePixelPerfect();
                m_collectIcons[i].transform.localScale = Vector3.one * 0.5f;

                if (data == null)
                {
                    m_collectIcons[i].color = new Color(0.156f, 0.156f, 0.156f);
                }
                else
                {
                    // Bright when the group index is in the collected list, dimmed otherwise.
                    m_collectIcons[i].color = data.collection_list.Contains(charTableData.groupIndex) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                }

                slot.gameObject.SetActive(true);
                validSlotCount++;
            }
        }

        int containCount = data == null ? 0 : data.collection_list.Count;
        // The denominator counts only shown slots; e.g. 3 collected of 4 shown gives 0.75,
        // displayed as "75%(3/4)".
        float rate = (float)containCount / (float)validSlotCount;

        m_lbCollectRate.text = Util.CombineString(Util.Round(rate * 100f, 2).ToString(), "%(", containCount.ToString(), "/", validSlotCount.ToString(), ")");

        for (int i = 0; i < m_levelIcons.Count; i++)
        {
            CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(tableData.CharGroupIndex[i]);

            UISprite slot = m_levelIcons[i].transform.parent.GetComponent<UISprite>();
            if (charTableData == null)
            {
                slot.gameObject.SetActive(false);
            }
            else
            {
                m_levelIcons[i].spriteName = charTableData.basePath;
                m_levelIcons[i].MakePixelPerfect();
                m_levelIcons[i].transform.localScale = Vector3.one * 0.3f;

                if (data == null)
                {
                    m_levelIcons[i].color = new Color(0.156f, 0.156f, 0.156f);
                }
                else
                {
                    // Same rule as the upper row, but checked against the max-level list instead
                    // of the collected list.
                    m_levelIcons[i].color = data.maxlv_list.Contains(charTableData.groupIndex) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                }

                slot.gameObject.SetActive(true);
            }
        }

        int maxLvCount = data == null ? 0 : data.maxlv_list.Count;
        rate = (float)maxLvCount / (float)validSlotCount;

        // Moves the level label left as more slots are shown: 5 slots put it at x = -27, 3 slots
        // at x = 53.
        Vector3 lbMaxLvPos = new Vector3(173 - 40 * validSlotCount, -56, 0);
        m_lbLevelRate.transform.localPosition = lbMaxLvPos;

        m_lbLevelRate.text = string.Format(LanguageManager.GetText("UiText_319"), Util.Round(rate * 100f, 2), maxLvCount, validSlotCount);

        // A reward counts as pending when it is claimable and not yet claimed; either kind being
        // pending lights the completion marker.
        bool exsitCollectionReward = data == null ? false : !data.isCollectionReward && data.isCollectionRewardAble;
        bool exsitMaxLvReward = data == null ? false : !data.isMaxLvReward && data.isMaxLvRewardAble;

        if (exsitCollectionReward || exsitMaxLvReward)
        {
            m_trComplete.gameObject.SetActive(true);
        }
        else
        {
            m_trComplete.gameObject.SetActive(false);
        }
    }
}
