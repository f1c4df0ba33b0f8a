/*
 * Runs a four-tab event window with three sub-panels. Init finds the tabs Menu/Toggle_1 to
 * Toggle_4, binds them to onClickToggle and initialises each panel. The action-point panel also
 * receives the fourth tab. Show sets two tabs' new icons from player data and opens the first tab.
 * Tab 2 does not open its panel directly: it first fetches the event quest list, and the reply
 * fills the achieve data and shows the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using NobDefine;
public class windowNoblessEvent : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// Static handle set in Init; it stays null until this window is initialised.
    /// </summary>
    public static windowNoblessEvent Instance;

    public EventPlayingGame m_EventPlayingGame;
    public EventAchieveQuest m_EventAchieveQuest;
    public EventActionPoint m_EventActionPoint;

    private List<NoblessToggle> toggles;

    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    private void Init()
    {
        Instance = this;

        m_transform = transform;

        toggles = new List<NoblessToggle>();

        string path = string.Empty;
        // Tabs are found as Menu/Toggle_1 to Menu/Toggle_4 and stored at list indices 0 to 3, with
        // their new icons hidden until Show.
        for (int i = 0; i < 4; ++i)
        {
            path = "Menu/Toggle_" + (i + 1);
            NoblessToggle toggle = m_transform.Find(path).GetComponent<NoblessToggle>();
            toggle.transform.Find("NewIcon").gameObject.SetActive(false);
            uiToggleOnChange(toggle, toggle.gameObject);
            toggles.Add(toggle);
        }

        m_EventPlayingGame = m_transform.Find("EventPlayingGame").GetComponent<EventPlayingGame>();
        m_EventPlayingGame.Init();

        m_EventAchieveQuest = m_transform.Find("EventAchieve").GetComponent<EventAchieveQuest>();
        m_EventAchieveQuest.Init();

        m_EventActionPoint = m_transform.Find("EventActionPoint").GetComponent<EventActionPoint>();
        m_EventActionPoint.Init(toggles[3]);
    }

    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter paramet = new EventDelegate.Parameter();
        paramet.obj = obj;
        EventDelegate target = new EventDelegate(this, "onClickToggle");
        target.parameters[0] = paramet;
        EventDelegate.Add(toggle.onChange, target);
    }

    /// <summary>
    /// GetNewIcon takes a zero-based list index, so 1 and 2 are Toggle_2 and Toggle_3. They show
    /// the unclaimed-reward state of AchieveInfo and GuideInfo.
    /// </summary>
    public override void Show()
    {
        base.Show();
        GetNewIcon(1).gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward);
        GetNewIcon(2).gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward);

        toggles[0].NobOnClick();
    }

    /// <summary>
    /// UIToggleAddOn.m_Index runs from 1 to 4, unlike the zero-based list. Tab 2 keeps the current
    /// panels until the server reply arrives. Tabs 2 and 3 both use the achieve panel, with mode 2
    /// and mode 1.
    /// </summary>
    private void onClickToggle(GameObject obj)
    {
        for (int i = 0; i < toggles.Count; ++i)
        {
            toggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

        if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(1))
        {
            m_EventPlayingGame.Show();
            m_EventAchieveQuest.Close();
            m_EventActionPoint.Close();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(2))
        {
            GetEventQuestList();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(3))
        {
            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Show(1);
            m_EventActionPoint.Close();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(4))
        {
            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Close();
            m_EventActionPoint.Show();
        }
    }

    public GameObject GetNewIcon(int pos)
    {
        if (toggles == null)
            return null;

        // Returns null when Init has not run. pos must lie in 0 to 3, or the list index throws.
        return toggles[pos].transform.Find("NewIcon").gameObject;
    }

    public void GetEventQuestList()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.EVENT_QUEST_LIST;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEventQuestList);
    }

    void OnReciveEventQuestList(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            for (int i = 0; i < res.event_quest_list.quest_info_list.Count; i++)
            {
                noblesse.Common.EventQuestInfo info = res.event_quest_list.quest_info_list[i];
                // Only event_type 2 entries are stored into AchieveInfo. If AchieveInfo still has
                // no EventInfo afterwards, it falls back to Constant.EventAchieveIndex.
                if (info.event_type == 2)
                {
                    Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(info);
                }
            }

            if (Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo == null)
            {
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(Constant.EventAchieveIndex);
            }

            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Show(2);
            m_EventActionPoint.Close();
        }
        else
        {
            // On failure the panels stay as they were and the toast shows the name of the result
            // code.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }
}
