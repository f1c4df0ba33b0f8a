/*
 * Shows one slot per distinct monster of a map in a scrolling grid. Init clones a single slot
 * prefab into the grid and must run before Draw, because new slots are copied from the first one.
 * Draw walks every sector and wave of the map and keeps the first entry of each character. It then
 * fills that many slots, creating more when needed and hiding the rest.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterWidget : MonoBehaviour
{
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    /// <summary>
    /// Slots under the grid; slot i shows the i-th monster in m_monsterData.
    /// </summary>
    private List<SlotData> m_items;
    private List<NobTableData.MonsterData> m_monsterData;
    private Dictionary<int, CharData> monList;

    public void Init()
    {
        m_scrollView = this.transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();

        // Grid Cell은 항상 표시할 것이기 때문에 여기서 로드
        Object prefab = ResourcesLoader.Load("UI/Common/Slot");
        GameObject clone = Object.Instantiate(prefab) as GameObject;
        // Drag관련
        clone.AddComponent<UIDragScrollView>();
        // ValueComponent later holds the table index of the monster shown in this slot.
        clone.AddComponent<ValueComponent>();
        clone.transform.parent = m_grid.transform;
        clone.transform.localScale = Vector3.one * 0.7f;

        // Collects every slot under the grid, inactive ones too, so it holds at least the clone
        // just added.
        m_items = new List<SlotData>(m_grid.GetComponentsInChildren<SlotData>(true));
        // 슬롯 초기화
        m_items.ForEach(slot =>
        {
            slot.Init(true, null, "empty");
        });
        m_scrollView.disableDragIfFits = true;
    }

    /// <summary>
    /// The index must resolve to a map, since the overload below reads its sectors without a null
    /// check.
    /// </summary>
    public void Draw(int mapIndex)
    {
        NobTableData.MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIndex);
        Draw(mapData);
    }

    public void Draw(NobTableData.MapInfoData mapInfo)
    {
        // 중복 제거를 위해서 Dictionary사용
        m_monsterData = new List<NobTableData.MonsterData>();
        monList = new Dictionary<int, CharData>();

        foreach (var sector in mapInfo.sectorDic)
        {
            foreach (var wave in sector.Value.waveDic)
            {
                foreach (var monster in wave.Value.monList)
                {
                    int num = monster.Value;
                    // A monster id of 0 is skipped; ids missing from the table are logged and
                    // skipped.
                    if (num.Equals(0))
                        continue;

                    NobTableData.MonsterData m = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(num);
                    if (m == null)
                    {
                        Debuger.LogError("map:" + mapInfo.tableIndex + " sec:" + sector.Value.sectorIndex + " wave:" + wave.Value.waveIdx + " monster not found : " + num);
                        continue;
                    }

                    CharData charData = new CharData(m.charIndex);

                    // Only the first entry of each character counts, with that wave's level: the
                    // same character in waves 1 and 3 gives one slot at the wave 1 level.
                    if (!monList.ContainsKey(charData.tableIndex))
                    {
                        charData.level = wave.Value.monLevel;
                        m_monsterData.Add(m);
                        monList.Add(charData.tableIndex, charData);
                    }
                }
            }
        }

        DrawMonSlots(monList);
    }

    /// <summary>
    /// Clones the first slot, keeping its scale, until there are count slots. With 3 slots and
    /// count 5 it adds 2; with count at or below the total it adds none.
    /// </summary>
    private void AddSlot(int count)
    {
        var prefab = m_items[0];
        var tr = prefab.transform;
        for (int i = m_items.Count; i < count; ++i)
        {
            var tr2 = Object.Instantiate<Transform>(tr);
            var data = tr2.GetComponent<SlotData>();
            m_items.Add(data);
            tr2.parent = m_grid.transform;
            tr2.localScale = tr.localScale;
            data.Init(true, null, "empty");
        }
    }

    void DrawMonSlots(Dictionary<int, CharData> monList)
    {
        AddSlot(monList.Count);

        int i = 0;
        var ie = monList.GetEnumerator();
        while( ie.MoveNext() )
        {
            var slot = m_items[i];
            slot.Init(true, this.gameObject, "OnClickSlot");
            // The i-th entry of monList is paired with m_monsterData[i], since both were added
            // together in Draw.
            slot.GetComponent<ValueComponent>().linkedIndex = m_monsterData[i].tableIndex;
            slot.SetCharData(ie.Current.Value);
            // Drag를 하기 위해.
            slot.gameObject.SetActive(true);
            i++;
        }

        for( int j = monList.Count; j < m_items.Count; ++j )
        {
            var slot = m_items[j];
            slot.gameObject.SetActive(false);
        }

        m_grid.repositionNow = true;
        m_grid.Reposition();
        //강제로 Zeroing
        m_scrollView.ResetPosition();
        m_scrollView.horizontalScrollBar.value = 0f;
    }

    public void Clear()
    {
        for (int i = 0; i < m_items.Count; i++)
        {
            SlotData slot = m_items[i];
            slot.gameObject.SetActive(false);
        }
    }
}
