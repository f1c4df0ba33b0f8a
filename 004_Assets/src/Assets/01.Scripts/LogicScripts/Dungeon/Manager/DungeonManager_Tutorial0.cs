/*
 * Runs a scripted tutorial dungeon on top of DungeonManager, with a fixed four-member team, a
 * display-only dummy monster and dialogue scenes wrapped around the normal combat flow. A bridge
 * movie plays first and then moves the dungeon to MAPSTART. In sector 0 the wait state shows a
 * start dialogue, and when it ends the dummy vanishes and the base wait flow resumes. The boss
 * appearance records every character's position and rotation so the result step can put them back
 * before the end dialogue. When the finishing extreme skill ends, the dungeon moves to RESULT, and
 * after the end dialogue and fade, control returns to TutorialManager through EndStep, which the
 * skip button also reaches directly.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Common;

/// <summary>
/// Dungeon tutorial manager
/// </summary>
public class DungeonManager_Tutorial0 : DungeonManager
{
    private enum DUNGEON_TUTORIAL_STATE
    {
        NONE,
        STARTCAMERA,
        STARTCAMERA2,
        RAI_TALK1,
        MUZAKA_STAND,
        MUZAKA_TALK1,
        RAI_TALK2,
        MUZAKA_TALK2,
        MUZAKA_TALK3,
        MUZAKA_ATTACK,
        NOTICE_USE_SKILL,
        RAI_SKILL,
        MUZAKA_EXSKILL,
        MUZAKA_COLLAR,
        MUZAKA_TALK4,
        MUZAKA_TALK5,
        RAI_TALK4,
        MUZAKA_TALK6,
        RAI_ENERGY,
        NOTICE_USE_EXSKILL,
        RAI_EXSKILL,
        FADE_OUT1,
        END,
    }

    private Transform m_curCam;

    /// <summary>
    /// Position and rotation of each character, keyed by CharData.tableIndex. ShowBossAppearEffect
    /// fills them and ProcessResult reads them back. Dictionary.Add throws on a repeated key, so
    /// every team member and enemy needs a distinct table index.
    /// </summary>
    private Dictionary<int, Vector3> m_charPosList;
    private Dictionary<int, Quaternion> m_charRotList;

    /// <summary>
    /// Monster loaded by LoadUrokai that is never added to m_enemyList. GetCharacter falls back to
    /// it, and DisappearUrokai hides it after the start dialogue.
    /// </summary>
    private MonsterBase m_dummyUrokai;
    /// <summary>
    /// Blink components of all tutorial characters, including enemies added at the boss appearance.
    /// SetActiveCharacterBlink switches them all on or off together around each dialogue.
    /// </summary>
    private List<CharacterBlink> m_blinkList;

    private TutorialDialogue m_tutorialDialogue;

    private TutorialBridge m_tutorialBridge;
    private TutorialUI m_tutorialUI;

    /// <summary>
    /// Returned by CanUseSkill for every character. It is cleared once the finishing extreme skill
    /// ends, so no new skill starts while the delayed RESULT switch is pending.
    /// </summary>
    private bool m_canUseSkill = true;

    /// <summary>
    /// The blink list is created before base.Init and anything that loads characters. LoadUrokai
    /// runs later because it aims the dummy at m_myCharList[0], which must exist by then.
    /// </summary>
    public override void Init()
    {
        m_blinkList = new List<CharacterBlink>();
        m_tutorialUI = TutorialManager.Instance.GetTutorialUI();

        base.Init();

        m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>();
        m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);
        m_enemySkillManager.SetCheckTime(1f, 1f);

        SetAcceleration(ACCEL_TYPE.FIRST);
        SetAutoType(AUTO_TYPE.MOVE_SKILL);

        MapManager.SetClearWeather();

        UIManager.SetTutorialUI();

        LoadUrokai();

        GameObject dObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/TutorialDialogue");
        m_tutorialDialogue = dObj.GetComponent<TutorialDialogue>();
        m_tutorialDialogue.Init(this, CamManager.GetCurCamera());

        // Binds the shared skip button by method name to OnClickTutorialSkip on this object, so
        // that method's name must stay as it is.
        NoblessButton skipBtn = UIManager.GetTutorialSkipButton();
        skipBtn.target = gameObject;
        skipBtn.functionName = "OnClickTutorialSkip";
        skipBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Looks up a monster row by a fixed id and builds it as a standing prop at z = -44.5, facing
    /// the first team member. It gets a tiny search range, the LOBBYIDLE state, hidden UI and a
    /// blink component. If the row is missing, it logs and returns before anything is created.
    /// </summary>
    private void LoadUrokai()
    {
        NobTableData.MonsterData monData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(11026523);
        if (null == monData)
        {
            Debuger.LogError("monData not found " + 11026523);
            return;
        }
        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex);

        GameObject charObj = LoadChar(charData);
        charObj.tag = "Player";
        m_dummyUrokai = charObj.gameObject.AddComponent<MonsterBase>();
        m_dummyUrokai.Init(monData, this, 1);
        m_dummyUrokai.Position = new Vector3(0f, 0f, -44.5f);
        m_dummyUrokai.Transform.LookAt(m_myCharList[0].Transform);
        m_dummyUrokai.Stat.SearchRange = (ObscuredFloat)0.001f;
        m_dummyUrokai.SetState(CHAR_STATE.LOBBYIDLE, true);
        m_dummyUrokai.CharUI.SetActive(false);

        CharacterBlink blink = m_dummyUrokai.Transform.gameObject.AddComponent<CharacterBlink>();
        blink.Init(charData);
        m_blinkList.Add(blink);
    }

    /// <summary>
    /// Builds four level-40 characters from fixed item ids, one per deck slot in the order FRONT,
    /// LEFT, RIGHT, BACK. Each is placed with GetDeckPosition around waypoint 0, at spacing 2,
    /// facing the start direction. Each gets 600 SP and a blink component. SetMyCharacterPosition
    /// relies on this order: index 3 is the anchor.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        Vector3 forwardPos = MapManager.GetWayPosition(0, 0);
        Vector3 forwardDir = MapManager.GetStartDirection();

        // One ItemInfo is reused. Its fields are rewritten only after each CharData has been built
        // from it.
        ItemInfo itemInfo = new ItemInfo();
        itemInfo.is_character = true;
        itemInfo.item_id = 10065;
        itemInfo.level = 40;
        CharData rai = new CharData(itemInfo);
        GameObject raiObj = LoadChar(rai);
        raiObj.tag = "Player";
        CharacterBase raiChar = raiObj.gameObject.AddComponent<CharacterBase>();
        raiChar.InitTutorialCharacter(rai, TEAM_TYPE.MYTEAM, this, false);
        raiChar.DeckPos = NobDefine.DECK_POS.FRONT;
        raiChar.Position = GetDeckPosition(forwardPos, forwardDir, raiChar.DeckPos, 2f);
        raiChar.Transform.forward = forwardDir;
        raiChar.Stat.AddSp(600f);
        CharacterBlink raiBlink = raiChar.Transform.gameObject.AddComponent<CharacterBlink>();
        m_blinkList.Add(raiBlink);
        raiBlink.Init(rai.tableData);
        m_myCharList.Add(raiChar);
        // Only the first team member loses its Passive2 skill.
        RemovePassive(raiChar, NobDefine.SKILL_TYPE.Passive2);

        itemInfo.is_character = true;
        itemInfo.item_id = 10095;
        itemInfo.level = 40;
        CharData luva = new CharData(itemInfo);
        GameObject luvaObj = LoadChar(luva);
        luvaObj.tag = "Player";
        CharacterBase luvaChar = luvaObj.gameObject.AddComponent<CharacterBase>();
        luvaChar.InitTutorialCharacter(luva, TEAM_TYPE.MYTEAM, this, false);
        luvaChar.DeckPos = NobDefine.DECK_POS.LEFT;
        luvaChar.Position = GetDeckPosition(forwardPos, forwardDir, luvaChar.DeckPos, 2f);
        luvaChar.Transform.forward = forwardDir;
        luvaChar.Stat.AddSp(600f);
        CharacterBlink luvaBlink = luvaChar.Transform.gameObject.AddComponent<CharacterBlink>();
        m_blinkList.Add(luvaBlink);
        luvaBlink.Init(luva.tableData);
        m_myCharList.Add(luvaChar);

        itemInfo.is_character = true;
        itemInfo.item_id = 10085;
        itemInfo.level = 40;
        CharData anavel = new CharData(itemInfo);
        GameObject anavelObj = LoadChar(anavel);
        anavelObj.tag = "Player";
        CharacterBase anavelChar = anavelObj.gameObject.AddComponent<CharacterBase>();
        anavelChar.InitTutorialCharacter(anavel, TEAM_TYPE.MYTEAM, this, false);
        anavelChar.DeckPos = NobDefine.DECK_POS.RIGHT;
        anavelChar.Position = GetDeckPosition(forwardPos, forwardDir, anavelChar.DeckPos, 2f);
        anavelChar.Transform.forward = forwardDir;
        anavelChar.Stat.AddSp(600f);
        CharacterBlink anavelBlink = anavelChar.Transform.gameObject.AddComponent<CharacterBlink>();
        m_blinkList.Add(anavelBlink);
        anavelBlink.Init(anavel.tableData);
        m_myCharList.Add(anavelChar);

        itemInfo.is_character = true;
        itemInfo.item_id = 10035;
        itemInfo.level = 40;
        CharData pulan = new CharData(itemInfo);
        GameObject pulanObj = LoadChar(pulan);
        pulanObj.tag = "Player";
        CharacterBase pulanChar = pulanObj.gameObject.AddComponent<CharacterBase>();
        pulanChar.InitTutorialCharacter(pulan, TEAM_TYPE.MYTEAM, this, false);
        pulanChar.DeckPos = NobDefine.DECK_POS.BACK;
        pulanChar.Position = GetDeckPosition(forwardPos, forwardDir, pulanChar.DeckPos, 2f);
        pulanChar.Transform.forward = forwardDir;
        pulanChar.Stat.AddSp(600f);
        CharacterBlink pulanBlink = pulanChar.Transform.gameObject.AddComponent<CharacterBlink>();
        m_blinkList.Add(pulanBlink);
        pulanBlink.Init(pulan.tableData);
        m_myCharList.Add(pulanChar);
    }

    /// <summary>
    /// Replaces the base start dialogue with the bridge movie. Its completion callback, EndBridge,
    /// moves the dungeon to MAPSTART.
    /// </summary>
    protected override void SetStartDialogueState()
    {
        Singleton<MovieManager>.Instance.PlayMovie("TutoBridge.mp4", false, EndBridge, null, false, true); 
    }

    private void EndBridge()
    {
        SetState(DUNGEON_STATE.MAPSTART);
    }

    /// <summary>
    /// For sector 0, the base wait is postponed. The UI is hidden, the APPEAR camera starts, and
    /// StartTalk is invoked by name 1.5 s later. DisappearUrokai calls base.SetWaitState once the
    /// start dialogue has finished. Other sectors go straight to the base wait.
    /// </summary>
    protected override void SetWaitState()
    {
        if (MapManager.GetCurSectorIndex().Equals(0))
        {
            SetAcceleration(ACCEL_TYPE.SECOND);
            UIManager.SetActiveUiCamera(true);
            UIManager.EndOutLineEffect();
            SetActiveAllUI(false);
            SetAcceleration(ACCEL_TYPE.FIRST);

            CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
            Invoke("StartTalk", 1.5f);
        }
        else
        {
            base.SetWaitState();
        }
    }

    /// <summary>
    /// Regroups the team around the back member, turns blinking on and plays the START dialogue.
    /// EndStartTalk runs when the dialogue finishes.
    /// </summary>
    private void StartTalk()
    {
        SetMyCharacterPosition();

        SetActiveCharacterBlink(true);
        m_tutorialDialogue.StartDialogue(TutorialDialogue.TUTO_TALK_TYPE.START, EndStartTalk);
    }

    /// <summary>
    /// Snapshots every character before the MIDDLE dialogue and gives enemies their blink
    /// components, since enemies exist only from this point. The base boss effect is deferred to
    /// EndMiddleTalk.
    /// </summary>
    protected override void ShowBossAppearEffect()
    {
        SetMyCharacterPosition();

        m_charPosList = new Dictionary<int, Vector3>();
        m_charRotList = new Dictionary<int, Quaternion>();
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetActive(true, false);
            m_myCharList[i].Effect.HideAllConditionEffect();
            m_charPosList.Add(m_myCharList[i].CharData.tableIndex, m_myCharList[i].Position);
            m_charRotList.Add(m_myCharList[i].CharData.tableIndex, m_myCharList[i].Transform.rotation);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetActive(true, false);
            m_enemyList[i].Effect.HideAllConditionEffect();
            m_charPosList.Add(m_enemyList[i].CharData.tableIndex, m_enemyList[i].Position);
            m_charRotList.Add(m_enemyList[i].CharData.tableIndex, m_enemyList[i].Transform.rotation);

            CharacterBlink blink = m_enemyList[i].Transform.gameObject.AddComponent<CharacterBlink>();
            blink.Init(m_enemyList[i].CharData.tableData);
            m_blinkList.Add(blink);
        }

        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        SetActiveAllUI(false);

        SetAcceleration(ACCEL_TYPE.FIRST);

        SetActiveCharacterBlink(true);
        m_tutorialDialogue.StartDialogue(TutorialDialogue.TUTO_TALK_TYPE.MIDDLE, EndMiddleTalk);
    }

    private void SetActiveCharacterBlink(bool b)
    {
        for (int i = 0; i < m_blinkList.Count; ++i)
        {
            m_blinkList[i].SetActive(b);
        }
    }

    /// <summary>
    /// Places members 0 to 2 relative to m_myCharList[3], so the list needs at least four entries.
    /// For example, with the anchor at (0,0,0), forward +z and right +x: member 0 goes to
    /// (0.3,0,2.7), member 1 to (-1,0,0) and member 2 to (1,0,0).
    /// </summary>
    private void SetMyCharacterPosition()
    {
        Vector3 f = m_myCharList[3].Transform.forward;
        Vector3 r = m_myCharList[3].Transform.right;

        m_myCharList[0].Position = m_myCharList[3].Position + r * 0.3f + f * 2.7f;
        m_myCharList[1].Position = m_myCharList[3].Position + r * -1f;
        m_myCharList[2].Position = m_myCharList[3].Position + r * 1f;

    }

    /// <summary>
    /// Shows or hides the base panel and every team and enemy character UI together, so dialogue
    /// scenes show no combat UI.
    /// </summary>
    private void SetActiveAllUI(bool b)
    {
        UIManager.SetActiveBasePanel(b);

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(b);
        }
        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].CharUI.SetActive(b);
        }
    }

    /// <summary>
    /// Ends the start scene. It restores the UI, stops blinking and starts the coroutine that
    /// removes the dummy and resumes the wait flow.
    /// </summary>
    private void EndStartTalk()
    {
        SetAcceleration(ACCEL_TYPE.SECOND);
        SetActiveAllUI(true);
        SetActiveCharacterBlink(false);
        StartCoroutine(DisappearUrokai());
    }

    private void EndMiddleTalk()
    {
        SetActiveAllUI(true);
        SetActiveCharacterBlink(false);
        base.ShowBossAppearEffect();
    }

    /// <summary>
    /// Enemies vanish with the disappear effect. A 1.9 s fade starts, and the hand-off is invoked
    /// at 2 s so that it comes after the fade.
    /// </summary>
    private void EndEndTalk()
    {
        SetActiveAllUI(true);

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");
            m_enemyList[i].SetActive(false, false);
        }

        m_tutorialUI.StartFadeOut(1.9f);

        Invoke("SetNextTutorialState", 2f);
    }

    /// <summary>
    /// Hides the dummy, waits 1 s, then shows a centered localized label for 3 s before running the
    /// base wait state that SetWaitState held back for sector 0.
    /// </summary>
    private IEnumerator DisappearUrokai()
    {
        m_dummyUrokai.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");
        m_dummyUrokai.SetActive(false, false);

        yield return new WaitForSeconds(1f);

        UIManager.ShowCenterLabelEffect(LanguageManager.GetText("UiText_135"), new Color(0.906f, 0.655f, 0.047f), UICenterLabelEffect.EFFECT_TYPE.INCREASE_Y, 34, 3f);

        base.SetWaitState();
    }

    /// <summary>
    /// Turns the dying character toward its killer if there is one. Team members return before any
    /// death handling, so they never enter DIE here. An enemy already dead is ignored. Any other
    /// enemy enters DIE and loses its Passive1, Passive2 and Leader skills.
    /// </summary>
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (null != sender)
        {
            cb.Transform.LookAt(sender.Transform);
        }

        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            return;
        }

        if (cb.IsDead(false))
        {
            return;
        }

        cb.SetState(CHAR_STATE.DIE, true);
        RemovePassive(cb, NobDefine.SKILL_TYPE.Passive1);
        RemovePassive(cb, NobDefine.SKILL_TYPE.Passive2);
        RemovePassive(cb, NobDefine.SKILL_TYPE.Leader);
    }

    /// <summary>
    /// Finds a character by table index, checking the team first, then the enemies, then the dummy.
    /// It returns the first match, or null if nothing matches.
    /// </summary>
    public CharacterBase GetCharacter(int charIndex)
    {
        CharacterBase cb = null;

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            if (m_myCharList[i].CharData.tableIndex.Equals(charIndex))
            {
                cb = m_myCharList[i];
                break;
            }
        }

        if (null == cb)
        {
            for (int i = 0; i < m_enemyList.Count; ++i)
            {
                if (m_enemyList[i].CharData.tableIndex.Equals(charIndex))
                {
                    cb = m_enemyList[i];
                    break;
                }
            }
        }

        if (null == cb && m_dummyUrokai.CharData.tableIndex.Equals(charIndex))
        {
            cb = m_dummyUrokai;
        }

        return cb;
    }

    /// <summary>
    /// When the character with table index 10225 finishes an Extreme skill outside the game-end
    /// state, skills are locked and RESULT is set 1.5 s later. The base handling always runs
    /// afterwards.
    /// </summary>
    public override void EndSkillEvent()
    {
        if(IsGameEndState() == false && m_curSkillData != null && m_curSkillData.owner.CharData.tableData.tableIndex.Equals(10225) && m_curSkillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            m_canUseSkill = false;
            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 1.5f));
        }
        
        base.EndSkillEvent();
    }

    /// <summary>
    /// Instead of a result screen, restages the boss scene for the END dialogue. Each team member's
    /// Restrict buff is extended by 9999 s, or only its effect is played if there is no such buff.
    /// Characters are set idle and put back to their recorded pose. A character missing from the
    /// snapshot would throw KeyNotFoundException.
    /// </summary>
    protected override void ProcessResult()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        SetActiveAllUI(false);

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            Buff buff = m_myCharList[i].Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Restrict);
            if(null != buff)
            {
                buff.AddTime(9999f);
            }
            else
            {
                m_myCharList[i].Effect.PlayConditionEffect(NobDefine.CHAR_CONDITION_TYPE.Restrict, m_myCharList[i].Position);
            }
            m_myCharList[i].Effect.HideConditionEffect(NobDefine.CHAR_CONDITION_TYPE.RecoveryDot);
            m_myCharList[i].SetState(CHAR_STATE.IDLE, true);

            m_myCharList[i].Position = m_charPosList[m_myCharList[i].CharData.tableIndex];
            m_myCharList[i].Transform.rotation = m_charRotList[m_myCharList[i].CharData.tableIndex];
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetState(CHAR_STATE.IDLE, true);
            m_enemyList[i].Effect.HideAllConditionEffect();

            m_enemyList[i].Position = m_charPosList[m_enemyList[i].CharData.tableIndex];
            m_enemyList[i].Transform.rotation = m_charRotList[m_enemyList[i].CharData.tableIndex];
        }

        SetAcceleration(ACCEL_TYPE.FIRST);

        SetActiveCharacterBlink(true);
        m_tutorialDialogue.StartDialogue(TutorialDialogue.TUTO_TALK_TYPE.END, EndEndTalk);
    }

    /// <summary>
    /// Hands control back to TutorialManager, which ends this step. Both the fade path and the skip
    /// button reach it.
    /// </summary>
    private void SetNextTutorialState()
    {
        TutorialManager.Instance.EndStep(null);
    }

    /// <summary>
    /// Ignores which character asks, so the lock applies to every character at once.
    /// </summary>
    public override bool CanUseSkill(CharacterBase useChar)
    {
        return m_canUseSkill;
    }

    /// <summary>
    /// Cancels the pending sector-start invoke, freezes play and hides the dungeon and UI cameras.
    /// It then hands off at once, without the end dialogue or fade.
    /// </summary>
    private void OnClickTutorialSkip()
    {
        CancelInvoke("OnFinishSectorStartEffect");

        wy = DUNGEON_STATE.RESULT;

        SetFreeze(true, null);
        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        CamManager.GetCurCamera().gameObject.SetActive(false);
        UIManager.SetActiveUiCamera(false);

        SetNextTutorialState();
    }
}
