/*
 * Shows one costume entry. Init looks up the icon, name, ribbon and check children and hides the
 * ribbon and check. SetData fills in the icon and name and marks the costume as bought when the
 * player's owned list has an entry with the same costume index. Init must run before SetData or
 * the SetActive methods.
 */
using System.Collections.Generic;
using UnityEngine;
using NobTableData;

public class CostumeItem : MonoBehaviour
{
    public CostumeTableData costumeTableData;
    public CharTableData charTableData;
    public CostumeShopData costumeShopData;
    public bool isBuyCostume;

    private UISprite m_icon;
    private UILabel m_lbName;
    private GameObject m_ribon;
    private GameObject m_check;

    public void Init()
    {
        m_icon = transform.Find("Icon").GetComponent<UISprite>();
        m_lbName = transform.Find("Name").GetComponent<UILabel>();
        m_ribon = transform.Find("Ribon").gameObject;
        m_check = transform.Find("Check").gameObject;

        SetActiveRibon(false);
        SetActiveCheck(false);
    }

    public void SetData(CostumeTableData costumeData, CharTableData charData)
    {
        costumeTableData = costumeData;
        charTableData = charData;

        // Reset first so a reused entry does not keep an earlier costume's purchase; the first
        // match wins.
        costumeShopData = null;
        List<CostumeShopData> ownList = Singleton<WorldData>.Instance.m_playerData.OwnCostumeList;
        for (int i = 0; i < ownList.Count; i++)
        {
            if (ownList[i].costumeIdx == costumeData.tableIndex)
            {
                costumeShopData = ownList[i];
                break;
            }
        }
        isBuyCostume = (costumeShopData != null);

        m_icon.spriteName = costumeData.icon;
        m_lbName.text = costumeData.name;

        gameObject.SetActive(true);
    }

    public bool GetBasicCostume()
    {
        // Table indexes that are multiples of 10 count as basic, so 3010 is basic and 3011 is not;
        // returns false when no data is set.
        return costumeTableData != null && (costumeTableData.tableIndex % 10).Equals(0);
    }

    public void SetActiveRibon(bool isActive)
    {
        NGUITools.SetActive(m_ribon, isActive);
    }

    public void SetActiveCheck(bool isActive)
    {
        NGUITools.SetActive(m_check, isActive);
    }
}
