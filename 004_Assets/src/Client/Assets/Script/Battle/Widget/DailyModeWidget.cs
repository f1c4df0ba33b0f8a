/*
 * Drives the daily dungeon picker, where a row of type toggles and a row of difficulty toggles
 * choose which map's rewards and monsters the stage info window shows. Init wires each toggle to
 * OnClickType or OnClickDifficult and must run before Draw. Draw enables each type from its day
 * flag. It then either fetches the clear list from the server, whose reply stores it and calls
 * Draw again, or replays the current type selection. A type click opens difficulties up to one
 * past the last cleared stage of that type, and a difficulty click reads both selections back from
 * their toggle groups to update the window.
 */
using UnityEngine;

public class DailyModeWidget : MonoBehaviour
{
    UIToggleAddOn[] toggleTypes;
    UIToggleAddOn[] toggleDifficults;

    /// <summary>
    /// Index of the chosen type; OnClickType sets it and OnChange overwrites it from the group
    /// selection.
    /// </summary>
    public int typeIdx = 0;
    /// <summary>
    /// Group numbers that OnChange reads the two selections from.
    /// </summary>
    public static int groupIdxTypes = 11;
    public int diffIdx = 0;
    public static int groupIdxDifficults = 12;
    UILabel m_lbTip;

    public void Init()
    {
        toggleTypes = AddClickEvent(this.transform.Find("Type"), "OnClickType", NobDefine.UI_TOGGLE_GROUP.Daily_Type);
        toggleDifficults = AddClickEvent(this.transform.Find("Difficult"), "OnClickDifficult", NobDefine.UI_TOGGLE_GROUP.Daily_Difficult);
        for (int i = 0; i < toggleTypes.Length; ++i)
        {
            toggleTypes[i].isChangeAlpha = false;
        }

        for (int i = 0; i < toggleDifficults.Length; ++i)
        {
            Transform difficultTR = toggleDifficults[i].transform;
            // Toggle i gets keys ending in its 1-based position, so the first toggle reads
            // "DayDungeonLv_01" and "DayDungeonLvText_01".
            difficultTR.Find("Title").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLv_0" + (i + 1));
            difficultTR.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLvText_0" + (i + 1));
        }

        m_lbTip = this.transform.Find("Sprite (1)/msg").GetComponent<UILabel>();
        m_lbTip.text = LanguageManager.GetText("challengeTIP.0002");
    }

    /// <summary>
    /// Puts every UIToggle under tr, inactive ones included, in one group. Each toggle gets
    /// functionName on this widget as its change handler, with the toggle's own GameObject as the
    /// single argument, so the handler knows which toggle fired. Returns the UIToggleAddOn
    /// components under tr after initializing each.
    /// </summary>
    UIToggleAddOn[] AddClickEvent(Transform tr, string functionName, NobDefine.UI_TOGGLE_GROUP groupEnum)
    {
        int group = (int)groupEnum;
        var toggles = tr.GetComponentsInChildren<UIToggle>(true);
        foreach (var toggle in toggles)
        {
            toggle.group = group;
            EventDelegate ev = new EventDelegate(this, functionName);
            ev.parameters[0].value = toggle.gameObject;
            EventDelegate.Add(toggle.onChange, ev);
        }

        var addOn = tr.GetComponentsInChildren<UIToggleAddOn>(true);
        foreach (var data in addOn)
            data.Init();

        return addOn;
    }

    public void Draw()
    {
        foreach (var item in toggleTypes)
        {
            // Types 1, 2 and 3 follow the ATK, DEF and SUP day flags; an enabled type gets a
            // yellow label and a disabled one gray, and any other index is left as it is.
            int idx = item.m_Index;
            if (idx == 3) // 서포트
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.SUP));
                item.transform.Find("Sprite_Daily/Label").GetComponent<UILabel>().color = Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.SUP) ? Color.yellow : Color.gray;

            }
            if (idx == 2) // 수비
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.DEF));
                item.transform.Find("Sprite_Daily/Label").GetComponent<UILabel>().color = Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.DEF) ? Color.yellow : Color.gray;
            }
            if (idx == 1) // 공격
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.ATK));
                item.transform.Find("Sprite_Daily/Label").GetComponent<UILabel>().color = Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.ATK) ? Color.yellow : Color.gray;
            }
        }

        // With no daily clears recorded, the list is fetched first and the reply handler redraws.
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.DailyClearCnt() == 0)
        {
            GetDailyInfo();
        }
        else
        {
            OnClickType(UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.Daily_Type));
        }
    }

    // 일일던전 클리어 정보리스트를 받아온다.
    void GetDailyInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.CLEAR_STAGE_LIST;
        req.clear_stage_list = new noblesse.Packet.ClearStageList.Req();
        req.clear_stage_list.stage_type = (int)noblesse.Define.DungeonMode.DAILY_MODE;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveDailyInfo);

    }
    /// <summary>
    /// Records each cleared stage under its group as a day flag, then draws again so the clear
    /// count is checked anew.
    /// </summary>
    void OnReciveDailyInfo(noblesse.Ack res)
    {
        var stageData = Singleton<WorldData>.Instance.m_playerData.m_StageData;
        foreach (var stageData2 in res.clear_stage_list.stage_list)
        {
            stageData.AddClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)stageData2.group_id, stageData2.stage_id);
        }

        Draw();
    }

    public void DrawDifficult()
    {
        // Takes the last cleared daily map of the current type; when no map is found the limit
        // stays at 1.
        int idx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)typeIdx);
        NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(idx);

        int maxIdx = 0;
        if (mapInfo != null)
            maxIdx = mapInfo.stageIndex;
        // Difficulties up to one past the cleared stage open: a cleared stageIndex of 2 gives
        // maxIdx 3, so toggles with m_Index 1 to 3 are enabled and 4 is not.
        maxIdx++;

        foreach (UIToggleAddOn toggle in toggleDifficults)
        {
            toggle.SetEnabled(toggle.m_Index <= maxIdx);
        }

        // Replays the group's current difficulty so the window refreshes for the new type.
        OnClickDifficult(UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.Daily_Difficult));
    }

    public void OnClickType(GameObject obj)
    {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        UIToggleAddOn addOn = toggle.GetComponent<UIToggleAddOn>();

        typeIdx = addOn.m_Index;

        for (int i = 0; i < toggleTypes.Length; ++i)
        {
            UIToggle toggle2 = toggleTypes[i].GetComponent<UIToggle>();
            // Checks only the clicked toggle and unchecks the rest of the row.
            toggle2.Set(toggle2.Equals(toggle));
        }

        DrawDifficult();
    }

    public void OnClickDifficult(GameObject obj)
    {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        UIToggleAddOn addOn = toggle.GetComponent<UIToggleAddOn>();

        for (int i = 0; i < toggleDifficults.Length; ++i)
        {
            UIToggle toggle2 = toggleDifficults[i].GetComponent<UIToggle>();
            toggle2.Set(toggle2.Equals(toggle));
        }

        diffIdx = addOn.m_Index;
        OnChange();
    }

    void OnChange()
    {
        // The selection is read back from the toggle groups rather than taken from the click.
        typeIdx = UIToggleAddOn.GetSelectIdx(groupIdxTypes);
        diffIdx = UIToggleAddOn.GetSelectIdx(groupIdxDifficults);


        // Does nothing while no stage info window exists, or when no daily map matches the type
        // and difficulty.
        if (WindowStageInfo.instace)
        {
            NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.DAILY_MODE, typeIdx, diffIdx);
            if (mapInfo != null)
            {
                WindowStageInfo.instace.SetRewardWidget(mapInfo);
                WindowStageInfo.instace.SetMonsterWidget(mapInfo);
            }
        }
    }
}
