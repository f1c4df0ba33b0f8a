/*
 * Drives the guild battle map window. UiInit binds child widgets and buttons once, then Draw fills
 * both guilds' header labels and picks a mode from EventLobbyGarmun's battle info. In battle mode,
 * thirty marker renderers under m_objRotation show either side's members, and the map is mirrored
 * by flipping the texture and rotating the marker parent. In placement mode, the same markers show
 * the position list, which can be auto-built and sent to the server. A record panel requests the
 * daily battle log and lays it out in pooled rows, while member and position lists in the shared
 * WorldData singleton are sorted or rewritten in place.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using noblesse;
using System;

public class windowGarmunBattleMap : WindowBase 
{
    /// <summary>
    /// Set in UiInit so other code can reach the last initialised window; OnDestroy does not clear
    /// it.
    /// </summary>
    public static windowGarmunBattleMap instance;

    /// <summary>
    /// Chooses how the next log reply is read: false lays out our offence log as one row per own
    /// member, true lays out the defence log as one row per entry. It must be set before each
    /// request is sent.
    /// </summary>
    private bool isRecordDefence;

    // =================================================
    // Battle Map
    // ================================================
    private Transform m_transform;
    private UITexture m_mapTexture;
    /// <summary>
    /// Parent of all 30 markers. EnemyAreaShow turns it 180 degrees about Y and shifts it 2560
    /// units to mirror the layout, and the other views reset it to zero.
    /// </summary>
    public GameObject m_objRotation;
    public GameObject m_linePrefab;
    /// <summary>
    /// The 30 markers Target_0 to Target_29, filled in index order; in every view, list index i
    /// drives marker i.
    /// </summary>
    private List<BattleMemberInfoRender> m_battleMemberList;

    // Ready Area
    private Transform m_trBattleReady;

    // Position Area
    private Transform m_trBattlePosition;
    public GarmunBattlePosition m_garmunBattlePosition;

    private UIScrollView m_scrollView;
    private UILabel m_lbMyGarmunName;    
    private UILabel m_lbMyDefeatCount;
    private UILabel m_lbMyScore;
    private UILabel m_lbMyGarmunLevel;
    private UILabel m_lbEnemyGarmunName;
    private UILabel m_lbEnemyDefeayCount;
    private UILabel m_lbEnemyScore;
    private UILabel m_lbEnemyGarmunLevel;

    private NoblessButton m_btnMapScaleControl;
    private NoblessButton m_btnChangeView;
    private NoblessButton m_btnBattleRecord;
    private NoblessButton m_btnBattleRecordClose;

    private UISprite m_spMyGarmunMarkBack;
    private UISprite m_spMyGarmunMarkSymbol;
    private UISprite m_spEnemyGarmunMarkBack;
    private UISprite m_spEnemyGarmunMarkSymbol;

    /// <summary>
    /// Written by MyAreaShow and EnemyAreaShow to record which side the map currently shows.
    /// </summary>
    private bool isEnemyArea = true;
    public bool isBattleAbleState = true;

    // Battle Record
    private GameObject m_objBattleRecord;

    // Offence
    private NoblessToggle m_toggle_1;
    private NoblessToggle m_toggle_2;

    private UIScrollView scroll_battleLog;
    private UIGrid m_BattleGrid;
    private InGarmunBattleChildRender m_childBattlePrefab;
    /// <summary>
    /// Pool of offence rows. Element 0 is the template row found in the scene and AddSlot appends
    /// clones, so the pool only grows.
    /// </summary>
    private List<InGarmunBattleChildRender> list_garmunBattle;

    // Defence
    private UIScrollView scroll_defenceLog;
    private UIGrid m_DefenceGrid;
    private InGarmunDefenceChildRender m_childDefencePrefab;
    /// <summary>
    /// Pool of defence rows, built the same way by AddDefenceSlot.
    /// </summary>
    private List<InGarmunDefenceChildRender> list_garmunDefence;

    // Our Defence Deck
    public OnOurDefenceDeck m_objOurDefenceDeck;

    // Position Area
    private NoblessButton m_btnPositionHelp;
    private NoblessButton m_btnPositionSave;
    private NoblessButton m_btnPositionAuto;
    private UISprite m_spMarkBack;
    private UISprite m_spMarkSymbol;

    public List<BattleMemberInfoRender> BattleMemberList { get { return m_battleMemberList; } }
    /// <summary>
    /// False after auto placement rewrites the position list; true again once a save reply arrives
    /// or BattlePositionClose runs.
    /// </summary>
    public bool isGarmunBattlePositionSave = true;
    public GameObject ObjBattleRecord { get { return m_objBattleRecord; } }

    /// <summary>
    /// Runs once to cache every widget by hierarchy path, so a renamed or moved child makes Find
    /// return null and the next call throw. It also assigns the static instance and hooks each
    /// button to a method named on this object.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        instance = this;

        m_transform = transform;

        m_trBattleReady = m_transform.Find("UnderMenu/trBattleReady").transform;
        m_trBattlePosition = m_transform.Find("UnderMenu/trBattlePosition").transform;
        m_garmunBattlePosition = m_transform.Find("UnderMenu/trBattlePosition/tr_positionInfo").GetComponent<GarmunBattlePosition>();

        m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();

        m_mapTexture = m_transform.Find("ScrollView/BattleMap").GetComponent<UITexture>();        
        m_objRotation = m_transform.Find("ScrollView/BattleMap/Obj_Rotation").gameObject;
        m_linePrefab = m_transform.Find("ScrollView/BattleMap/sp_Line").gameObject;
        m_linePrefab.SetActive(false);

        m_battleMemberList = new List<BattleMemberInfoRender>();
        // Exactly 30 markers are expected here, and this count caps how many members or positions
        // any view can draw.
        for (int i = 0; i < 30; ++i)
        {
            BattleMemberInfoRender informationRender = m_objRotation.transform.Find("Target_" + i).GetComponent<BattleMemberInfoRender>();
            informationRender.Init();
            m_battleMemberList.Add(informationRender);
        }
        
        m_lbMyGarmunName = m_transform.Find("UnderMenu/trBattleReady/lb_myName").GetComponent<UILabel>();
        m_lbMyDefeatCount = m_transform.Find("UnderMenu/trBattleReady/lb_myDefeatCount").GetComponent<UILabel>();
        m_lbMyScore = m_transform.Find("UnderMenu/trBattleReady/lb_myScore").GetComponent<UILabel>();
        m_lbMyGarmunLevel = m_transform.Find("UnderMenu/trBattleReady/lb_myLevel").GetComponent<UILabel>();
        m_lbEnemyGarmunName = m_transform.Find("UnderMenu/trBattleReady/lb_enemyName").GetComponent<UILabel>();
        m_lbEnemyDefeayCount = m_transform.Find("UnderMenu/trBattleReady/lb_enemyDefeatCount").GetComponent<UILabel>();
        m_lbEnemyScore = m_transform.Find("UnderMenu/trBattleReady/lb_enemyScore").GetComponent<UILabel>();
        m_lbEnemyGarmunLevel = m_transform.Find("UnderMenu/trBattleReady/lb_enemyLevel").GetComponent<UILabel>();

        m_spMyGarmunMarkBack = m_transform.Find("UnderMenu/trBattleReady/myMarkBack").GetComponent<UISprite>();
        m_spMyGarmunMarkSymbol = m_transform.Find("UnderMenu/trBattleReady/mySymbol").GetComponent<UISprite>();
        m_spEnemyGarmunMarkBack = m_transform.Find("UnderMenu/trBattleReady/enemyMarkBack").GetComponent<UISprite>();
        m_spEnemyGarmunMarkSymbol = m_transform.Find("UnderMenu/trBattleReady/enemySymbol").GetComponent<UISprite>();

        m_btnMapScaleControl = m_transform.Find("UnderMenu/btn_MapScaleControl").GetComponent<NoblessButton>();           
        // The button starts bound to IncreaseBattleMap; the two scale methods rebind it to each
        // other on every press.
        m_btnMapScaleControl.setMethod(gameObject, "IncreaseBattleMap", string.Empty, string.Empty);

        m_btnChangeView = m_transform.Find("UnderMenu/trBattleReady/btn_changeView").GetComponent<NoblessButton>();           
        m_btnChangeView.setMethod(gameObject, "MyAreaShow", string.Empty, string.Empty);

        m_btnBattleRecord = m_transform.Find("UnderMenu/trBattleReady/btn_battleRecord").GetComponent<NoblessButton>();           
        m_btnBattleRecord.setMethod(gameObject, "OpenBattleRecord", string.Empty, string.Empty);

        // Battle Record
        m_objBattleRecord = m_transform.Find("UnderMenu/BattleRecord").gameObject;
        m_btnBattleRecordClose = m_transform.Find("UnderMenu/BattleRecord/btnClose").GetComponent<NoblessButton>();           
        m_btnBattleRecordClose.setMethod(gameObject, "CloseBattleRecord", string.Empty, string.Empty);

        // Offence Record
        list_garmunBattle = new List<InGarmunBattleChildRender>();
        scroll_battleLog = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Battle").GetComponent<UIScrollView>();                    
        m_BattleGrid = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Battle/Grid").GetComponent<UIGrid>();    
        m_childBattlePrefab = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Battle/Grid/child").GetComponent<InGarmunBattleChildRender>();
        m_childBattlePrefab.Init();
        // The template row is reused as the first pooled row, so the pool never starts empty.
        list_garmunBattle.Add(m_childBattlePrefab);

        // Defence Record
        list_garmunDefence = new List<InGarmunDefenceChildRender>();
        scroll_defenceLog = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Defence").GetComponent<UIScrollView>();                    
        m_DefenceGrid = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Defence/Grid").GetComponent<UIGrid>();    
        m_childDefencePrefab = m_transform.Find("UnderMenu/BattleRecord/ScrollView_Defence/Grid/child").GetComponent<InGarmunDefenceChildRender>();
        m_childDefencePrefab.Init();
        list_garmunDefence.Add(m_childDefencePrefab);

        // Toggle
        m_toggle_1 = m_transform.Find("UnderMenu/BattleRecord/Sprite/Toggle_1").GetComponent<NoblessToggle>();
        // Toggle changes call SetOffenceRecord and SetDefenceRecord, and each of these sends a new
        // log request.
        EventDelegate eventD = new EventDelegate(this, "SetOffenceRecord");
        EventDelegate.Add(m_toggle_1.onChange, eventD);

        m_toggle_2 = m_transform.Find("UnderMenu/BattleRecord/Sprite/Toggle_2").GetComponent<NoblessToggle>();      
        eventD = new EventDelegate(this, "SetDefenceRecord");
        EventDelegate.Add(m_toggle_2.onChange, eventD);

        // Our Defece Deck
        m_objOurDefenceDeck = m_transform.Find("OurDefenceDeck").GetComponent<OnOurDefenceDeck>();
        m_objOurDefenceDeck.Init();

        m_btnPositionHelp = m_trBattlePosition.Find("sp_back/btn_help").GetComponent<NoblessButton>();           
        m_btnPositionHelp.setMethod(gameObject, "OnHelp", string.Empty, string.Empty);

        m_btnPositionSave = m_trBattlePosition.Find("sp_back/btn_positionSave").GetComponent<NoblessButton>();           
        m_btnPositionSave.setMethod(gameObject, "SendSaveGuildBattlePosition", string.Empty, string.Empty);

        m_btnPositionAuto = m_trBattlePosition.Find("sp_back/btn_positionAuto").GetComponent<NoblessButton>();           
        m_btnPositionAuto.setMethod(gameObject, "OnClickAutoPosition", string.Empty, string.Empty);

        m_spMarkBack = m_trBattlePosition.Find("sp_back/sp_markBack").GetComponent<UISprite>();
        m_spMarkSymbol = m_trBattlePosition.Find("sp_back/sp_markSymbol").GetComponent<UISprite>(); 

		// The record panel starts hidden, and only a successful log reply shows it.
		m_objBattleRecord.gameObject.SetActive(false);
    }

    /// <summary>
    /// Refreshes the whole window on each draw. It closes the record panel and defence deck, fills
    /// both headers, resets the zoom to 0.75, then shows either the battle-ready area with the
    /// enemy map or the placement area.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();
        
		m_objBattleRecord.gameObject.SetActive(false);
        m_objOurDefenceDeck.OnClose();

        m_lbMyGarmunName.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName;        
        m_lbMyGarmunLevel.text = "Lv." + Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().exp);
        
        // 패배
        int myDefeatCount = 0;
        // A member counts as defeated only when userHP is exactly 0.
        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Count; ++i)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i].userHP == 0)
                myDefeatCount++;
        }
        int enemyDefeatCount = 0;
        for (int i = 0; i < Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count; ++i)
        {
            if (Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember[i].userHP == 0)
                enemyDefeatCount++;
        }

        // The counts are crossed over: our header shows how many enemy members are down, and the
        // enemy header shows how many of ours are. With 3 enemy and 5 own losses, our label gets 3
        // and theirs gets 5.
        m_lbMyDefeatCount.text = string.Format(LanguageManager.GetText("UiText_578"), enemyDefeatCount);
		m_lbMyScore.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point);

        // Our mark comes from our guild data, while the enemy's comes from the battle record's
        // mark_id and symbol_id; a prefix turns each into a sprite name.
        m_spMyGarmunMarkBack.spriteName = "Background_" + Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markBackground;        
        m_spMyGarmunMarkSymbol.spriteName = "Symbol_" + Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol;                
        
        m_lbEnemyGarmunName.text = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_name;
        m_lbEnemyGarmunLevel.text = "Lv." + Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_exp);
        m_lbEnemyDefeayCount.text = string.Format(LanguageManager.GetText("UiText_578"), myDefeatCount);
		m_lbEnemyScore.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_daily_point);        
        
        m_spEnemyGarmunMarkBack.spriteName = "Background_" + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.mark_id;
        m_spEnemyGarmunMarkSymbol.spriteName = "Symbol_" + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.symbol_id;

        // Every Draw starts at 0.75 scale, with the button bound to IncreaseBattleMap.
        DecreaseBattleMap();

        // Battle mode opens on the enemy's side of the map; otherwise the placement area is shown.
        if (EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap == true)
        {
            EnemyAreaShow();

            m_trBattlePosition.gameObject.SetActive(false);
            m_trBattleReady.gameObject.SetActive(true);
        }
        else // Set Position
        {            
            DrawMemberAreaPosition();

            m_trBattleReady.gameObject.SetActive(false);
            m_trBattlePosition.gameObject.SetActive(true);
        }    
    }

    /// <summary>
    /// Resets the position panel, draws our positions and uses the same unmirrored orientation as
    /// MyAreaShow.
    /// </summary>
    void DrawMemberAreaPosition()
    {
        m_garmunBattlePosition.Init();
        m_garmunBattlePosition.OnClose();

        DrawBattlePosition();    

        m_mapTexture.flip = UIBasicSprite.Flip.Horizontally;            
        m_objRotation.transform.localRotation = Quaternion.Euler(0, 0, 0);
        m_objRotation.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Shows marker i for each entry i of the position list and numbers it i+1, doing nothing when
    /// the list is null. Markers past the list's end keep their previous state, and the list must
    /// not be longer than the 30 markers.
    /// </summary>
    public void DrawBattlePosition()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList == null)
            return;

        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Count; i++)
        {
            m_battleMemberList[i].gameObject.SetActive(true);
            m_battleMemberList[i].SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList[i]), i + 1);
            m_battleMemberList[i].transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Drops the list references when the window is destroyed.
    /// </summary>
    void OnDestroy()
    {
        m_battleMemberList = null;
        
        list_garmunBattle = null;
        list_garmunDefence = null;
    }

    /// <summary>
    /// Sets the map to half scale with drag amount (0,0), then rebinds the button to
    /// DecreaseBattleMap with the IC_Increase icon.
    /// </summary>
    void IncreaseBattleMap()
    {
        m_mapTexture.transform.localScale = Vector3.one * 0.5f;
        m_scrollView.SetDragAmount(0, 0, false);

        m_btnMapScaleControl.GetComponent<UISprite>().spriteName = "IC_Increase";
        m_btnMapScaleControl.setMethod(gameObject, "DecreaseBattleMap", string.Empty, string.Empty);
    }

    /// <summary>
    /// Sets the map to 0.75 scale with drag amount (0,1), then rebinds the button to
    /// IncreaseBattleMap.
    /// </summary>
    void DecreaseBattleMap()
    {
        m_mapTexture.transform.localScale = Vector3.one * 0.75f;
        m_scrollView.SetDragAmount(0, 1, false);

        m_btnMapScaleControl.GetComponent<UISprite>().spriteName = "IC_Dncrease";

        m_btnMapScaleControl.setMethod(gameObject, "IncreaseBattleMap", string.Empty, string.Empty);
    }

    /// <summary>
    /// Shows our members on the unmirrored map: the texture is flipped horizontally and the marker
    /// parent sits at zero rotation and position. The button is then rebound to EnemyAreaShow.
    /// </summary>
    void MyAreaShow()
    {
        isEnemyArea = false;

        m_mapTexture.flip = UIBasicSprite.Flip.Horizontally;
        m_objRotation.transform.localRotation = Quaternion.Euler(0, 0, 0);
        m_objRotation.transform.localPosition = Vector3.zero;

        for (int i = 0; i < m_battleMemberList.Count; ++i)
        {
            // Marker i shows member i only while i is below the member count; otherwise it is
            // hidden. The order follows the shared list, which ResponseGarmunBattleRecord may have
            // re-sorted by AreaPosition.
            m_battleMemberList[i].gameObject.SetActive(i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Count);
            if (i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Count)
                m_battleMemberList[i].SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i], false);
            m_battleMemberList[i].transform.localRotation = Quaternion.Euler(0, 0, 0);
        }

        m_btnChangeView.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_579");
        m_btnChangeView.setMethod(gameObject, "EnemyAreaShow", string.Empty, string.Empty);
    }

    /// <summary>
    /// Mirrors the map for the enemy side: the texture is unflipped, and the parent is turned 180
    /// degrees about Y and moved 2560 units along X so the mirrored markers land back over the
    /// texture.
    /// </summary>
    void EnemyAreaShow()
    {
        isEnemyArea = true;

        m_mapTexture.flip = UIBasicSprite.Flip.Nothing;
        m_objRotation.transform.localRotation = Quaternion.Euler(0, 180, 0);
        m_objRotation.transform.localPosition = new Vector3(2560, 0, 0);

        for (int i = 0; i < m_battleMemberList.Count; ++i)
        {
            m_battleMemberList[i].gameObject.SetActive(i < Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count);
            if (i < Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count)
                m_battleMemberList[i].SetData(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember[i], true);
            // Each marker gets its own 180-degree turn about Y, which adds to the parent's turn
            // for 360 in total, so markers face the same way as in MyAreaShow.
            m_battleMemberList[i].transform.localRotation = Quaternion.Euler(0, 180, 0);
        }

        m_btnChangeView.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_580");
        m_btnChangeView.setMethod(gameObject, "MyAreaShow", string.Empty, string.Empty);
    }

    /// <summary>
    /// Opens the record on the offence tab by setting both toggles and then requesting the offence
    /// log directly.
    /// </summary>
    void OpenBattleRecord()
    {
        m_toggle_1.Set(true);
        m_toggle_2.Set(false);

        SetOffenceRecord();
    }

    void SetOffenceRecord()
    {
        isRecordDefence = false;

        RequestGarmunBattleRecord();
    }

    void SetDefenceRecord()
    {
        isRecordDefence = true;
        RequestGarmunBattleRecord();
    }

    /// <summary>
    /// Requests a guild's daily battle log, using our own guild's dbIndex for offence and the
    /// enemy's guild_uid for defence. ResponseGarmunBattleRecord handles the reply and reads
    /// isRecordDefence when it arrives.
    /// </summary>
    void RequestGarmunBattleRecord()
    {
        Req req = new Req();
        req.protocol = Protocol.name.GUILD_BATTLE_DAILY_LOG;
        req.guild_battle_daily_log = new noblesse.Packet.GuildBattleDailyLog.Req();
        int guild_uid = 0;
        if (isRecordDefence)
        {
            guild_uid = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_uid;
        }
        else
        {
            guild_uid = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().dbIndex;
        }
        req.guild_battle_daily_log.guild_uid = guild_uid;
        
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponseGarmunBattleRecord);
    }

    /// <summary>
    /// On success, fills one of the two row pools, resets both scroll views and shows the record
    /// panel. On any other result, the network error handler runs and the panel is left as it was.
    /// </summary>
    void ResponseGarmunBattleRecord(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            var log = res.guild_battle_daily_log.battle_log;
            // Reverse works on the received list itself, so later code reads entries in the
            // opposite order from the one the server sent.
            log.Reverse();
            
            if (!isRecordDefence) // Offence
            {                
                // Slot
                AddSlot(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Count);
                
                // All Slot OFF
                for (int i = 0; i < list_garmunBattle.Count; i++)
                {
                    list_garmunBattle[i].gameObject.SetActive(false);
                }
                
                // Sorts the shared member list in place by AreaPosition so row i matches the i-th
                // area; the new order stays in WorldData for later views.
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Sort(
                    delegate(GarmunBattleMemberInfo m1, GarmunBattleMemberInfo m2)
                    {
                        return m1.AreaPosition.CompareTo(m2.AreaPosition);
                    }
                );
                
                // Rows are matched to log entries by member name. The first match becomes my_data
                // and each later match overwrites enemy_data, so with three matches the first and
                // third are kept. Either value stays null if there are too few matches.
                for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Count; ++i)
                {
                    noblesse.Common.GuildBattleCombatLog my_data = null;
                    noblesse.Common.GuildBattleCombatLog enemy_data = null;

                    list_garmunBattle[i].SetUserData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i]);

                    for (int j = 0; j < log.Count; j++)
                    {
                        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i].name == log[j].member_name)
                        {
                            if (my_data == null)
                                my_data = log[j];
                            else
                                enemy_data = log[j];
                        }
                    }

                    list_garmunBattle[i].SetBattleData(my_data, enemy_data);
                }

                scroll_battleLog.gameObject.SetActive(true);
                scroll_defenceLog.gameObject.SetActive(false);
            }
            else // Defence
            {
                // Defence rows are one per log entry, with no matching by member.
                int count = log.Count;
                
                // Slot
                AddDefenceSlot(count);

                // All Slot OFF
                for (int i = 0; i < list_garmunDefence.Count; i++)
                {
                    list_garmunDefence[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < count; ++i)
                {
                    list_garmunDefence[i].SetData(log[i]);
                }

                scroll_battleLog.gameObject.SetActive(false);
                scroll_defenceLog.gameObject.SetActive(true);
            }

            // Both views are reset to drag amount zero, whichever one is shown.
            scroll_battleLog.SetDragAmount(0f, 0f, false);
            scroll_defenceLog.SetDragAmount(0f, 0f, false);

            m_objBattleRecord.gameObject.SetActive(true);
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Grows the offence pool to at least count rows by cloning the template row under the grid,
    /// and never removes rows. With 1 row and 20 members, 19 clones are made. New rows start
    /// hidden, then the grid is repositioned.
    /// </summary>
    void AddSlot(int count)
    {
        Transform tr_slot = m_childBattlePrefab.transform;
        for (int i = list_garmunBattle.Count; i < count; i++)
        {
            Transform tr = Instantiate(tr_slot) as Transform;
            InGarmunBattleChildRender reward = tr.GetComponent<InGarmunBattleChildRender>();
            reward.Init();
            list_garmunBattle.Add(reward);
            tr.parent = m_BattleGrid.transform; 
            tr.localScale = Vector3.one;
            tr.localPosition = Vector3.zero;
            tr.gameObject.SetActive(false);
        }
        m_BattleGrid.Reposition();
    }

    /// <summary>
    /// Works like AddSlot for the defence pool, sized to the log length.
    /// </summary>
    void AddDefenceSlot(int count)
    {
        Transform tr_slot = m_childDefencePrefab.transform;
        for (int i = list_garmunDefence.Count; i < count; i++)
        {
            Transform tr = Instantiate(tr_slot) as Transform;
            InGarmunDefenceChildRender reward = tr.GetComponent<InGarmunDefenceChildRender>();
            reward.Init();
            list_garmunDefence.Add(reward);
            tr.parent = m_DefenceGrid.transform; 
            tr.localScale = Vector3.one;
            tr.localPosition = Vector3.zero;
            tr.gameObject.SetActive(false);
        }
        m_DefenceGrid.Reposition();
    }

    /// <summary>
    /// Hides the record panel; pooled rows are kept for the next request.
    /// </summary>
    public void CloseBattleRecord()
    {
        m_objBattleRecord.gameObject.SetActive(false);
    }

    void OnHelp()
    {
        Util.CafeLinkHelp(6, 3);        
    }
    
    /// <summary>
    /// Asks for confirmation first: confirming calls OnBattleAutoSave, and the other button calls
    /// CloseWindow.
    /// </summary>
    void OnClickAutoPosition()
    {
        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("GuildMsg.014"), 26, gameObject, "OnBattleAutoSave", null, "CloseWindow", UIWidget.Pivot.Center);
    }

    // 가문전 자동 배치
    void OnBattleAutoSave()
    {
        // Rebuilds the position list with the guild master's dbIndex first, then each other member
        // by battleTeamPower from highest down, given member_position 2, 3 and so on. For example,
        // powers 900 and 500 get positions 2 and 3. The master's own member_position is not
        // changed. The layout is marked unsaved and redrawn, and nothing is sent to the server.
        CommonMsgBox.close();

        List<int> clearBattlePositionList = new List<int>();
        clearBattlePositionList.Clear();

		var sortedDict = from entry in Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic
                         orderby entry.Value.battleTeamPower descending
						select entry;
		
        int battle_index = 2;
        
        clearBattlePositionList.Add(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex);

		foreach(KeyValuePair<int,GarmunBattlePositionData> p in sortedDict)
		{
            // Skips the master, who was already placed first.
            if(p.Key != Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex)
            {
                clearBattlePositionList.Add(p.Key);
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData(p.Key).member_position = battle_index;
                battle_index++; 
            }
		}
        
        isGarmunBattlePositionSave = false;

        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList = clearBattlePositionList;
        // Zeros fill the remaining slots, so after auto placement the list holds MAX_GARMUN_MEMBER
        // entries.
        for(var i = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Count;
            i <NobDefine.Constant.MAX_GARMUN_MEMBER;
            ++i)
        {
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Add(0);
        }

        DrawBattlePosition();
    }
    
    /// <summary>
    /// Sends the current position list as it stands, zero padding included;
    /// ReceiveSaveGuildBattlePosition handles the reply.
    /// </summary>
    void SendSaveGuildBattlePosition()
    {
        Req req = new Req();
        req.protocol = Protocol.name.SAVE_GUILD_BATTLE_POSITION;
        req.save_guild_battle_position = new noblesse.Packet.SaveGuildBattlePosition.Req();

        req.save_guild_battle_position.position_list.AddRange(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList);
        
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveSaveGuildBattlePosition);
    }

    /// <summary>
    /// Shows the saved message and marks the layout saved on any reply; res.result is not read
    /// here.
    /// </summary>
    void ReceiveSaveGuildBattlePosition(Ack res)
    {
        CommonMsgBox.ShowMsgBox(LanguageManager.GetText("GuildMsg.016"), null, "CloseWindow", UIWidget.Pivot.Center);
        isGarmunBattlePositionSave = true;
    }
    
    /// <summary>
    /// Closes the message box, drops the unsaved state and closes the window through
    /// LobbyUIManager.
    /// </summary>
    void BattlePositionClose()
    {
        CommonMsgBox.close();
        isGarmunBattlePositionSave = true;
        LobbyUIManager.Instance.CloseWindow();
    }
}
