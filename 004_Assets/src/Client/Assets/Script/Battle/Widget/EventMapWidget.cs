/*
 * Drives the event dungeon picker: type and difficulty toggle rows pick an event map whose rewards
 * and monsters the stage info window shows, and the title shows the entry count against the
 * maximum chances. Init wires the toggles and keeps the window passed in, so it must run before
 * Draw. Draw sends the entry count request, sets each type's enabled state from its day flag and
 * replays the current type. The reply arrives later and updates the title and the window's chance
 * count. A type click opens every difficulty and reselects the one saved in preferences, and a
 * difficulty click reads both selections back from their groups to refresh the window.
 */
using static noblesse.Common;
using UnityEngine;
using System;

public class EventMapWidget : MonoBehaviour
{
    UIToggleAddOn[] toggleTypes;
    UIToggleAddOn[] toggleDifficults;

    public int typeIdx = 0;
    public int diffIdx = 0;
    /// <summary>
    /// Entry count from the last successful server reply; 0 until one arrives.
    /// </summary>
    public int enterCnt = 0;

    WindowStageInfo m_WindowStageInfo;

    UILabel m_lbTip;
    UILabel m_lbTitle;

    public void Init(WindowStageInfo windowStageInfo)
    {
        toggleTypes = AddClickEvent(this.transform.Find("Type"), "OnClickType", NobDefine.UI_TOGGLE_GROUP.EventMode_Type);
        toggleDifficults = AddClickEvent(this.transform.Find("Difficult"), "OnClickDifficult", NobDefine.UI_TOGGLE_GROUP.EventMode_Difficult);
        for (int i = 0; i < toggleTypes.Length; ++i)
        {
            toggleTypes[i].isChangeAlpha = false;
        }

        for (int i = 0; i < toggleDifficults.Length; ++i)
        {
            Transform difficultTR = toggleDifficults[i].transform;
            difficultTR.Find("Title").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLv_0" + (i + 1));
            difficultTR.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLvText_0" + (i + 1));
        }

        m_lbTip = this.transform.Find("Sprite (1)/msg").GetComponent<UILabel>();
        m_lbTip.text = LanguageManager.GetText("challengeTIP.0002");

        // Title label that OnReciveEventInfo rewrites with the entry count.
        m_lbTitle = this.transform.Find("Title").GetComponent<UILabel>();

        m_WindowStageInfo = windowStageInfo;
    }

    /// <summary>
    /// Same wiring as in the daily widget: each UIToggle under tr, inactive ones included, joins
    /// the group and calls functionName on this widget with its own GameObject as argument; the
    /// UIToggleAddOn components are initialized and returned.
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
        // The request is only sent here; the title and chance count change when the reply comes,
        // after the toggles below are drawn.
        GetEventInfo();

        foreach (var item in toggleTypes)
        {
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
        OnClickType(UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.EventMode_Type));
    }

    // 이벤트던전 정보를 받아온다.
    void GetEventInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.EVENT_STAGE_INFO;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEventInfo);
    }

    void OnReciveEventInfo(noblesse.Ack res)
    {
        if( res.result == noblesse.Result.tag.SUCCESS )
        {
            enterCnt = res.event_stage_info.enter_count;

            // An enter count of 2 shows as the localized text followed by "(2/", the maximum
            // chances and ")".
            m_lbTitle.text = LanguageManager.GetText("EventText_13") + "(" + enterCnt.ToString() + "/" + NobDefine.Constant.EventMap_Max_chance.ToString() + ")";
            m_WindowStageInfo.SetChanceCnt(enterCnt);
       }
       else
       {
           // On any other result the error handler takes over, and the title and count keep their
           // old values.
           Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
           return;
       }
    }

    public void OnClickType(GameObject obj)
    {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        UIToggleAddOn addOn = toggle.GetComponent<UIToggleAddOn>();

        typeIdx = addOn.m_Index;
        for (int i = 0; i < toggleTypes.Length; ++i)
        {
            UIToggle toggle2 = toggleTypes[i].GetComponent<UIToggle>();
            toggle2.Set(toggle2.Equals(toggle));
        }

        // Unlike daily mode, every difficulty is open for every type.
        for (int i = 0; i < toggleDifficults.Length; ++i)
        {
            toggleDifficults[i].SetEnabled(true);
        }

        // This local hides the diffIdx field; the field is set later by OnClickDifficult.
        int diffIdx = 0;
        diffIdx = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixEventMapDifficult, 0);

        // A saved index outside the row falls back to the first toggle: with 3 difficulties, a
        // saved 5 or -1 selects index 0. The row needs at least one toggle.
        if (diffIdx >= 0 && diffIdx < toggleDifficults.Length)
        {
            OnClickDifficult(toggleDifficults[diffIdx].gameObject);
        }
        else
        {
            OnClickDifficult(toggleDifficults[0].gameObject);
        }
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
        // Both selections are re-read from their toggle groups, overwriting the values set by the
        // clicks.
        typeIdx = UIToggleAddOn.GetSelectIdx(70);
        diffIdx = UIToggleAddOn.GetSelectIdx(71);

        // Skipped while no stage info window exists or no event map matches the type and
        // difficulty.
        if (WindowStageInfo.instace)
        {
            NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.EVENT_MODE, typeIdx, diffIdx);
            if (mapInfo != null)
            {
                WindowStageInfo.instace.SetRewardWidget(mapInfo);
                WindowStageInfo.instace.SetMonsterWidget(mapInfo);
            }
        }
    }

}
