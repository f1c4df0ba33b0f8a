/*
 * Drives one extra-stage entry in a stage list: its title and lock texts, its locked or unlocked
 * look, its help link and its one-time unlock animation. Init reads the type set on the object,
 * fills the labels and hooks the buttons. CheckOpened then decides from player data whether the
 * stage is unlocked. The first time a type is found unlocked, a PlayerPrefs flag is stored and a
 * timed effect plays before SetOpened(true). Otherwise SetOpened applies the state at once. The
 * icon's shader values are pushed through a one-shot onRender handler that SetOpened re-arms.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ExtraStageItem : MonoBehaviour {

    public NobDefine.EXTRA_STAGE_TYPE m_Type;
    NoblessButton m_StageBtn;
    NoblessButton m_HelpBtn;
    UISprite m_SpIcon;
    private UILabel m_lbTitle;
    private UILabel m_lbSub;
    private UILabel m_lbLimitCover;
    private UISprite m_openEffect;
    /// <summary>
    /// Current frame of the sprite-swap unlock animation; StartOpenEffect resets it to 0 and stops
    /// once it reaches MAX_OPEN_EFFECT_FRAME.
    /// </summary>
    private int m_openEffectFrame = 0;
    private Vector3 m_effectPos;

    private const int MAX_OPEN_EFFECT_FRAME = 11;

    public System.Action<NobDefine.EXTRA_STAGE_TYPE> OnClickHelp;
    public System.Action<NobDefine.EXTRA_STAGE_TYPE> OnClickStage;

    /// <summary>
    /// Read by OnRender to choose the icon shading; SetOpened keeps it in step with the button and
    /// cover state.
    /// </summary>
    public bool m_bIsOpened = false;

    /// <summary>
    /// Must run after m_Type is set, since the switch below picks every text from it. It also
    /// leaves the item locked until CheckOpened runs.
    /// </summary>
    public void Init() {
        m_StageBtn = transform.Find("icon").GetComponent<NoblessButton>();
        m_SpIcon = m_StageBtn.GetComponent<UISprite>();
        m_HelpBtn = transform.Find("question").GetComponent<NoblessButton>();
        m_lbTitle = transform.Find("LabelTitle").GetComponent<UILabel>();
        m_lbSub = transform.Find("Label").GetComponent<UILabel>();

        m_openEffect = transform.Find("OpenEffect").GetComponent<UISprite>();
        m_openEffectFrame = 0;
        m_effectPos = transform.Find("EffectPos").position;

        m_lbLimitCover = transform.Find( "LabelLimit" ).GetComponent<UILabel>();

        m_StageBtn.setMethod(gameObject, "OnClickStageBtn", string.Empty, string.Empty);
        m_HelpBtn.setMethod(gameObject, "OnClickHelpBtn", string.Empty, string.Empty);

        string title = string.Empty;
        string sub = string.Empty;
        string subLimit = string.Empty;
        m_bIsOpened = false;

        // Types with no case, such as None and Max, fall to default. There the title is the raw
        // enum name and an error is logged.
        switch (m_Type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                title = LanguageManager.GetText( "UiText_367" );
                sub = string.Empty;
                subLimit = LanguageManager.GetText( "UiText_369" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                title = LanguageManager.GetText( "UiText_370" );
                sub = string.Format( LanguageManager.GetText( "00017" ), NobDefine.CONTENT_LEVEL.DUNGEON_DAILY );
                subLimit = LanguageManager.GetText( "UiText_371" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                title = LanguageManager.GetText( "UiText_372" );
                sub = string.Format( LanguageManager.GetText( "00017" ), NobDefine.CONTENT_LEVEL.DUNGEON_TOWER );
                subLimit = LanguageManager.GetText( "UiText_373" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                title = LanguageManager.GetText( "UiText_374" );
                sub = string.Empty;
                subLimit = LanguageManager.GetText( "UiText_375" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                title = LanguageManager.GetText( "UiText_376" );
                sub = string.Format( LanguageManager.GetText( "00017" ), NobDefine.CONTENT_LEVEL.DUNGEON_SECRET );
                subLimit = LanguageManager.GetText( "UiText_377" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                title = LanguageManager.GetText( "UiText_378" );
                sub = LanguageManager.GetText( "UiText_5764" );
                subLimit = LanguageManager.GetText( "UiText_379" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                title = LanguageManager.GetText( "AreaWarTxt_01" );
                sub = string.Empty;
                subLimit = LanguageManager.GetText( "UiText_1002" );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WorldBoss:
                title = LanguageManager.GetText( "UiText_5634" );
                sub = string.Empty;
                subLimit = LanguageManager.GetText( "UiText_5645" );
                break;
            default:
                title = string.Empty + m_Type;
                Debuger.LogError( "undefined type : " + m_Type );
                break;
        }

        m_lbTitle.text = title;
        // The text built in sub goes onto the LabelLimit cover, which SetOpened shows only while
        // the stage is locked. subLimit goes onto the always-visible sub label.
        m_lbLimitCover.text = sub;
        m_lbSub.text = subLimit;

        m_StageBtn.Init();
        // The first render after Init applies the locked shading, because m_bIsOpened was just set
        // to false.
        m_SpIcon.onRender += OnRender;
    }

    /// <summary>
    /// Runs once per subscription, because it unsubscribes itself at the end. It writes to both the
    /// material being rendered and the sprite's own material. Opened gives saturation 1 and tint 0;
    /// locked gives saturation 0 and tint 0.26.
    /// </summary>
    void OnRender(Material mat)
    {
        mat.SetFloat("_Saturation", m_bIsOpened == true ? 1 : 0);
        m_SpIcon.material.SetFloat("_Saturation", m_bIsOpened == true ? 1 : 0);
        mat.SetFloat("_TintValue", m_bIsOpened == true ? 0.0f : 0.26f);
        m_SpIcon.material.SetFloat("_TintValue", m_bIsOpened == true ? 0.0f : 0.26f);
        m_SpIcon.onRender -= OnRender;
    }

    /// <summary>
    /// OnClickStage must be assigned by the owner before a click. Invoking an unassigned delegate
    /// throws.
    /// </summary>
    void OnClickStageBtn() {
        OnClickStage( m_Type );
    }

    /// <summary>
    /// Each type maps to a fixed pair of arguments for Util.CafeLinkHelp. Types without a case do
    /// nothing on a help click.
    /// </summary>
    void OnClickHelpBtn() {
        switch (m_Type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                Util.CafeLinkHelp(5, 2);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                Util.CafeLinkHelp(5, 6);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                Util.CafeLinkHelp(5, 4);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                Util.CafeLinkHelp(5, 3);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                Util.CafeLinkHelp(5, 5);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                Util.CafeLinkHelp(5, 7);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                Util.CafeLinkHelp(2, 5);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WorldBoss:
                Util.CafeLinkHelp(10, 1);
                break;
        }
    }

    /// <summary>
    /// Some types unlock on a cleared stage and others on player level at or above a threshold.
    /// ChaosDungeon also needs CheckEnterFierceBattle. WorldBoss needs a cleared stage and a level
    /// strictly above its threshold. Types without a case stay locked.
    /// </summary>
    public void CheckOpened()
    {
        bool bIsOpened = false;
        var playerLevel = Singleton<WorldData>.Instance.m_playerData.Level;
        switch (m_Type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                bIsOpened = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage( NobDefine.CONTENT_LEVEL.DUNGEON_PVP );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                bIsOpened = ( playerLevel >= NobDefine.CONTENT_LEVEL.DUNGEON_DAILY );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                bIsOpened = ( playerLevel >= NobDefine.CONTENT_LEVEL.DUNGEON_TOWER );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                bIsOpened = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage( NobDefine.CONTENT_LEVEL.DUNGEON_WAVE );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                bIsOpened = ( playerLevel >= NobDefine.CONTENT_LEVEL.DUNGEON_SECRET );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                bIsOpened =  Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.CheckEnterFierceBattle() == true && playerLevel >= NobDefine.CONTENT_LEVEL.DUNGEON_CHAOS ;
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                bIsOpened = ( playerLevel >= NobDefine.CONTENT_LEVEL.DUNGEON_POWERWARFARE );
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WorldBoss:
                bIsOpened = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.Constant.WORLD_BOSS_ABLE_STATE_IDX) && playerLevel > NobDefine.CONTENT_LEVEL.DUNGEON_WORLDBOSS;
                break;
        }
        if( bIsOpened == true ) {
            // The key is the prefix plus the enum name. The flag is therefore kept per type, and
            // the animation plays only while it is still 0.
            var iCheck = BetterPlayerPrefs.GetInt( PlayerPrefsDefine.prefixExtraOpen + m_Type, 0 );
            if( iCheck == 0 ) {
                // The item is shown locked first so the animation starts from the locked look; the
                // coroutine unlocks it at the end.
                SetOpened( false );
                StartCoroutine( StartOpenEffect( 1.0f, 0.10f ) );
                // The flag is stored right after the coroutine starts, so the animation is not
                // replayed even if it is cut short.
                BetterPlayerPrefs.SetInt( PlayerPrefsDefine.prefixExtraOpen + m_Type, 1 );
            }
            else {
                SetOpened( bIsOpened );
            }
        }
        else {
            SetOpened( bIsOpened );
        }
    }

    /// <summary>
    /// Removing OnRender before adding it keeps at most one subscription. Repeated calls therefore
    /// still apply the shading once on the next render.
    /// </summary>
    void SetOpened(bool b)
    {
        m_bIsOpened =  b;
        m_SpIcon.onRender -= OnRender;
        m_SpIcon.onRender += OnRender;
        m_StageBtn.isEnabled = m_bIsOpened;
        m_lbLimitCover.gameObject.SetActive( !m_bIsOpened );
        // The open-effect sprite is visible only while locked, so it can animate over the icon
        // until the final SetOpened(true) hides it.
        NGUITools.SetActive( m_openEffect.gameObject, !b );
    }
    
    /// <summary>
    /// Drops the owner's handlers so this destroyed item no longer holds references to them.
    /// </summary>
    void OnDestroy() {
        OnClickHelp = null;
        OnClickStage = null;
    }

    /// <summary>
    /// Spawns the particle effect at the cached EffectPos, plays the sound, then steps the sprite
    /// through the "ContentOpen" frames. With CheckOpened's 1.0 and 0.10, frame 0 appears at 1.0 s
    /// and frames 1 to 10 follow every 0.1 s. The counter reaches 11 at about 2.1 s, which unlocks
    /// the item.
    /// </summary>
    IEnumerator StartOpenEffect( float frontDelay, float frameDelay ) {
        var effect = ResourcesLoader.InstantiateAndReAssignShader( "Effect/DungeonEffect/Dungeon_Open" );
        effect.transform.position = m_effectPos;
        effect.AddComponent<UIParticle>().BackWidget = m_SpIcon;
        Singleton<SoundManager>.Instance.PlayUISound( "ui_challengeopen", 0.0f, 1 );
        yield return new WaitForSeconds( frontDelay );
        m_openEffectFrame = 0;
        m_openEffect.spriteName = Util.CombineString( new string[ 2 ] { "ContentOpen", m_openEffectFrame.ToString() } );

        while( true ) {
            yield return new WaitForSeconds( frameDelay );

            m_openEffectFrame++;
            // Frame 11 is never shown; reaching MAX_OPEN_EFFECT_FRAME ends the loop and switches
            // to the opened state instead.
            if( m_openEffectFrame >= MAX_OPEN_EFFECT_FRAME ) {
                SetOpened( true );
                break;
            }
            else {
                m_openEffect.spriteName = Util.CombineString( new string[ 2 ] { "ContentOpen", m_openEffectFrame.ToString() } );
            }
        }
    }
}
