/*
 * Builds the lobby settings window. UiInit initializes the four tab panels and the link-account
 * popup, then binds each tab toggle's onChange to ShowTab through an EventDelegate that carries
 * that toggle's GameObject. ShowTab activates the panel matching its argument. When
 * isShowLinkAccountTab is set, it switches to the account tab instead. Each Show clears the lobby
 * model and returns to the System tab.
 */
using UnityEngine;

public class EventLobbySetting : WindowBase
{
    /// <summary>
    /// While false, the next ShowTab plays no tap sound and then sets it to true. This keeps the
    /// tab selection made by UiInit and Show silent.
    /// </summary>
    bool isToggleSound = false;

    private NoblessToggle m_toggleAlarm;
    private NoblessToggle m_toggleGameInfo;
    private NoblessToggle m_toggleSystem;
    private NoblessToggle m_toggleAccount;
    private SettingTabSystem m_tabSystem;
    private SettingTabAlarm m_tabAlarm;
    private SettingTabAccount m_tabAccount;
    public SettingTabInfo m_tabInfo;
    private SettingLinkAccountPopup m_LinkAccountPopup;
    private UILabel m_lbVersion;
    public static EventLobbySetting instance;

    /// <summary>
    /// One-shot request, consumed by the next ShowTab call, to open the account tab.
    /// </summary>
    public bool isShowLinkAccountTab = false;

    public override void UiInit()
    {
        base.UiInit();
        instance = this;
        // Fixes the window's panel depth at 88.
        this.transform.GetComponent<UIPanel>().depth = 88;
        this.m_tabSystem = base.transform.Find("SystemPanel").GetComponent<SettingTabSystem>();
        this.m_tabSystem.Init();
        this.m_tabAlarm = base.transform.Find("AlramPanel").GetComponent<SettingTabAlarm>();
        this.m_tabAlarm.Init();
        this.m_tabAccount = base.transform.Find("AccountPanel").GetComponent<SettingTabAccount>();
        this.m_tabAccount.Init();
        this.m_tabInfo = base.transform.Find("InfoPanel").GetComponent<SettingTabInfo>();
        this.m_tabInfo.Init();
        m_LinkAccountPopup = base.transform.Find("LinkAccountPopup").GetComponent<SettingLinkAccountPopup>();
        m_LinkAccountPopup.Init();
        m_LinkAccountPopup.gameObject.SetActive(false);

        // The delegate targets "ShowTab" by name and passes the toggle's GameObject as its only
        // parameter, so renaming ShowTab breaks every tab button.
        System.Action<NoblessToggle> OnMakeEvent = delegate(NoblessToggle t)
        {
            EventDelegate ed = new EventDelegate(this, "ShowTab");
            ed.parameters[0].value = t.gameObject;
            EventDelegate.Add(t.onChange, ed);
        };
        Transform tabBtnGroup = base.transform.Find("TabBtnGroup");
        this.m_toggleSystem = tabBtnGroup.Find("Btn_System").GetComponent<NoblessToggle>();
        OnMakeEvent(this.m_toggleSystem);
        this.m_toggleAlarm = tabBtnGroup.Find("Btn_GameAlram").GetComponent<NoblessToggle>();
        OnMakeEvent(this.m_toggleAlarm);
        this.m_toggleAccount = tabBtnGroup.Find("Btn_Account").GetComponent<NoblessToggle>();
        OnMakeEvent(this.m_toggleAccount);
        this.m_toggleGameInfo = tabBtnGroup.Find("Btn_GameInfo").GetComponent<NoblessToggle>();
        OnMakeEvent(this.m_toggleGameInfo);
        this.m_lbVersion = base.transform.Find("LabelGameVersion").GetComponent<UILabel>();
        this.m_lbVersion.text = "Version : " + BuildDefine.BundleVersion;
        // This first call also sets isToggleSound to true.
        this.ShowTab(this.m_toggleSystem.gameObject);

        this.SetCloseBtn(base.gameObject, "closeWindow");
    }

    private void closeWindow()
    {
        // Flushes BetterPlayerPrefs before the window closes.
        BetterPlayerPrefs.Flush();
        LobbyUIManager.Instance.CloseWindow();
    }

    private void OnDestroy()
    {
        instance = null;
    }


    public override void Show()
    {
        base.Show();

        // Re-silences the tab selection that this Show is about to make.
        isToggleSound = false;

        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        }

        this.m_toggleSystem.NobOnClick(false);
    }

    public void SetAccountPanel()
    {
        this.m_tabAccount.Refresh();
    }

    /// <summary>
    /// Lets callers point the close button at any object and method, replacing the default binding
    /// made in UiInit.
    /// </summary>
    public void SetCloseBtn(GameObject obj, string functionName)
    {
        this.btnClose.setMethod(obj, functionName, string.Empty, string.Empty);
        this.btnClose.gameObject.SetActive(true);
    }

    private void ShowTab(GameObject go)
    {
        if (isToggleSound)
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);

        if (!isToggleSound)
        {
            isToggleSound = true;
        }

        if (isShowLinkAccountTab)
        {
            isShowLinkAccountTab = false;
            // Replaces the requested toggle with the account toggle and clicks it, so the account
            // panel is the one activated below.
            go = this.m_toggleAccount.gameObject;
            go.GetComponent<NoblessToggle>().OnClick();
        }

        this.m_toggleSystem.GetComponent<UIToggleChangeLabelColor>().invalidate();
        this.m_toggleAlarm.GetComponent<UIToggleChangeLabelColor>().invalidate();
        this.m_toggleAccount.GetComponent<UIToggleChangeLabelColor>().invalidate();
        this.m_toggleGameInfo.GetComponent<UIToggleChangeLabelColor>().invalidate();
        // Panels are matched by GameObject equality, so one panel is active when go is one of the
        // four toggles, and all are hidden otherwise.
        this.m_tabSystem.gameObject.SetActive(this.m_toggleSystem.gameObject.Equals(go));
        this.m_tabAlarm.gameObject.SetActive(this.m_toggleAlarm.gameObject.Equals(go));
        this.m_tabAccount.gameObject.SetActive(this.m_toggleAccount.gameObject.Equals(go));
        this.m_tabInfo.gameObject.SetActive(this.m_toggleGameInfo.gameObject.Equals(go));
    }

    /// <summary>
    /// Calls Show first, then hides the other three toggles. Nothing in this class re-enables them,
    /// so they stay hidden on later Show calls.
    /// </summary>
    public void ShowOnlySystemTab()
    {
        this.Show();

        NGUITools.SetActive(m_toggleAlarm.gameObject, false);
        NGUITools.SetActive(m_toggleAccount.gameObject, false);
        NGUITools.SetActive(m_toggleGameInfo.gameObject, false);

    }

}
