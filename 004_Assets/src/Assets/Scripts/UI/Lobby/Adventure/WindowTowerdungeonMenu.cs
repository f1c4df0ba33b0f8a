/*
 * Sets up one tower floor button from a map table index. Init caches the child sprites and clears
 * the selection and lock. SetData compares the map's tableIndex with the player's tower progress
 * to set the lock, the face colour and the clear mark. It writes the floor number, computed as
 * tableIndex minus 4000, into its label and into the TowerDungeon window's reward title. For
 * cleared floors, it also turns on progress lines in that window.
 */
using UnityEngine;
using NetWork;
using noblesse;
using static noblesse.Define;
using ClientCommon;
using System;

/// <summary>
/// 모험 상세 스테이지 버튼
/// </summary>
public class TowerStageButton : MonoBehaviour
{
    private Transform m_transform;
    private bool m_isLock;
    private NobTableData.MapInfoData m_mapData;
    private UISprite m_selectedSpr;
    private UISprite m_faceSpr;
    private UISprite m_lockSpr;
    private UISprite m_clearSpr;
    private UILabel m_stageLabel;
    private WindowTowerDungeon m_windowTowerdungeon;

    public void Init()
    {
        m_transform = transform;

        m_selectedSpr = m_transform.Find("Active").GetComponent<UISprite>();
        m_faceSpr = m_transform.Find("Face").GetComponent<UISprite>();
        m_lockSpr = m_transform.Find("Lock").GetComponent<UISprite>();
        m_clearSpr = m_transform.Find("Clear").GetComponent<UISprite>();
        m_stageLabel = m_transform.Find("Index").GetComponent<UILabel>();

        SetSelected(false);
        SetLocked(false);
    }

    public void SetData(int mapIndex)
    {
        m_mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIndex);

        NobTableData.MonsterData monData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(m_mapData.BossIndex);
        string boss_sprite_name = (monData == null) ? string.Empty : Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex).basePath;

        // Gets the next playable stage: 4001 when LastIdx is 0, otherwise LastIdx + 1, capped at
        // 4100. For example, LastIdx 4012 gives 4013, and 4100 stays 4100.
        int lastStageIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx == 0 ? 4001 : Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx + 1;
        if (lastStageIndex > 4100)
        {
            lastStageIndex = 4100;
        }

        // Floors past the next playable stage are locked; for example, with 4013 next, map 4014 is
        // locked.
        SetLocked(lastStageIndex < m_mapData.tableIndex);
        m_selectedSpr.color = new Color(0.674f, 0.674f, 0.674f);
        SetSelected(false);

        m_faceSpr.spriteName = boss_sprite_name;
        // Locked floors show the boss face in black.
        m_faceSpr.color = (lastStageIndex < m_mapData.tableIndex) ? Color.black : Color.white;

        // For example, tableIndex 4013 gives floor number 13.
        m_stageLabel.text = string.Format(LanguageManager.GetText("UiText_386"), (m_mapData.tableIndex - 4000));

        m_windowTowerdungeon = (WindowTowerDungeon)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.TowerDungeonInfo);
        if (null != m_windowTowerdungeon)
        {
            m_windowTowerdungeon.SetRewardTitle(m_mapData.tableIndex - 4000);
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx != 0)
        {
            // lastStageIndex now means the last cleared stage, so the clear mark shows on every
            // map at or below it.
            lastStageIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx;
            m_clearSpr.gameObject.SetActive(lastStageIndex < m_mapData.tableIndex ? false : true);

            int cur_localLevel = lastStageIndex < m_mapData.tableIndex ? 0 : m_mapData.tableIndex;

            var line_count = cur_localLevel % 4000 % 5;
            for (int i = 0; i < line_count; i++)
            {
                if (null != m_windowTowerdungeon)
                {
                    m_windowTowerdungeon.m_lineList[i].gameObject.SetActive(true);
                }
            }
        }
        else
        {
            m_clearSpr.gameObject.SetActive(false);
        }
    }

    public void SetSelected(bool isSelected)
    {
        // Selected buttons get the gold tint, and unselected ones the grey tint that SetData also
        // applies.
        m_selectedSpr.color = isSelected ? new Color(1f, 0.737f, 0.005f) : new Color(0.674f, 0.674f, 0.674f);
    }

    public void SetLocked(bool isLock)
    {
        m_isLock = isLock;
        NGUITools.SetActive(m_lockSpr.gameObject, isLock);
    }

    /// <summary>
    /// Valid only after SetData has loaded the map row.
    /// </summary>
    public int GetMapIndex()
    {
        return m_mapData.tableIndex;
    }

    public bool IsLocked()
    {
        return m_isLock;
    }
}
