/*
 * Guild raid preparation window that hosts the shared character scroll view and two panels,
 * support-character registration and team setting. Init builds the scroll view from a prefab,
 * initializes both panels and publishes itself in the static instance the panels use to reach the
 * scroll view. Draw shows one panel and closes the other according to m_RaidUIType, which must be
 * set before drawing.
 */
using UnityEngine;

/// <summary>
/// 가먼 원정대 준비 화면
/// </summary>
public class GarmunRaidReady : WindowBase
{
    public static GarmunRaidReady instance = null;

    private Transform m_transform = null;

    public SetCharScrollView m_charScrollView = null;
    public GarmunRaidTeamSetting m_raidTeamSetting = null;
    public GarmunRaidMercenaryRegister m_raidMercenaryRegister = null;

    public int m_RaidUIType = 0;    // 1 = 가먼원정대 준비(용병편성), 2 = 가먼원정대 준비(팀설정)
    public GameObject m_slotCheck = null;

    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    /// <summary>
    /// 가먼 원정대 준비 화면 초기화
    /// </summary>
    public void Init()
    {
        // Set first so the panels' later Show and click handlers can reach m_charScrollView
        // through it.
        instance = this;
        m_transform = transform;

        // 캐릭터 리스트
        Object charInvenScrollUI = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject obj = Instantiate(charInvenScrollUI) as GameObject;
        obj.transform.parent = m_transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        m_charScrollView = obj.GetComponent<SetCharScrollView>();
        m_charScrollView.m_FilterNum = 1;
        m_charScrollView.Init(4, false);
        m_charScrollView.SetEmptyMessage(string.Empty);

        // 원정대 팀 편성
        m_raidTeamSetting = m_transform.Find("RaidReady").GetComponent<GarmunRaidTeamSetting>();
        m_raidTeamSetting.Init();

        // 원정대_ 용병 관련
        m_raidMercenaryRegister = m_transform.Find("RaidMercenary").GetComponent<GarmunRaidMercenaryRegister>();
        m_raidMercenaryRegister.Init();
    }

    protected override void Draw()
    {
        // The scroll position is reset on every draw, before the visible panel refills the list.
        m_charScrollView.OnScrollReset();

        // Any value other than 1 or 2 leaves both panels in whatever state they had.
        if (m_RaidUIType == 1) // 가먼원정대 준비(용병편성)
        {
            m_charScrollView.isBenChar = false;

            m_raidTeamSetting.Close();
            m_raidMercenaryRegister.Show();
        }
        else if (m_RaidUIType == 2) // 가먼원정대 준비(팀편성)
        {
            m_charScrollView.isBenChar = true;

            m_raidMercenaryRegister.Close();
            m_raidTeamSetting.Show();
        }

        base.Draw();
    }

    public override void Show()
    {
        base.Show();
    }
}
