/*
 * Runs world dungeon stages whose goal depends on the dungeon type stored in the player's world
 * boss data. In kill-count mode the player wins once 25 monsters die. In time-endure mode the
 * player wins when the 120-second timer runs out, and in any other type running out of time is a
 * loss. Init reads the type and shows the starting kill target. UpdateTimer and OnDieCharacter set
 * m_isWin before moving to END, and ProcessResult reports that outcome with zero damage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using noblesse;
using static noblesse.Define;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager_WorldDungeon : DungeonManager
{
    /// <summary>
    /// Makes sure the timer label turns red only once per run.
    /// </summary>
    bool m_isTimeColorChange = false;

    public NobDefine.WORLDBOSS_DUNGE0N_TYPE m_DungeonType;
    /// <summary>
    /// Monster kills counted in kill-count mode; Init resets it.
    /// </summary>
    int MosterDeadCnt;

    ObscuredFloat ENDURE_PLAY_TIME = 120f;
    ObscuredFloat NOMAL_PLAY_TIME = 120f;
    /// <summary>
    /// Number of monster kills needed to win in kill-count mode.
    /// </summary>
    ObscuredInt DEAD_MONSTER_CNT = 25;
    

    public DungeonManager_WorldDungeon()
    {
    }
    void Awake()
    { }
    /// <summary>
    /// Any existing dialogue UI is destroyed before base init. The dungeon type is then cached, and
    /// in kill-count mode the label starts at the full target of 25.
    /// </summary>
    public override void Init()
    {
        if (Singleton<DialogueManager>.isInit)
        {
            Singleton<DialogueManager>.Instance.DestroyUI();
        }
        base.Init();

        m_DungeonType = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType;
        MosterDeadCnt = 0;
        if (m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT)
            UIManager.UpdateWorldDungeonDeadCnt(DEAD_MONSTER_CNT.ToString());
    }

    /// <summary>
    /// Loads the world boss deck the same way as the world boss stage: filled slots only, placed
    /// around sector 0's first way point by deck slot.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_WORLDBOSS);
        DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        for (int i = (int)NobDefine.DECK_POS.FRONT; i <= NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            int charDataIdx = deck.CharacterList[(NobDefine.DECK_POS)i];
            if (charDataIdx <= 0)
                continue;

            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDataIdx);
            if (charData == null)
                continue;

            var charObj = LoadChar(charData);
            charObj.tag = "Player";

            CharacterBase cb = charObj.gameObject.AddComponent<CharacterBase>();

            Vector3 pos = MapManager.GetWayPosition(0, 0);
            Vector3 dir = MapManager.GetStartDirection();
            cb.Init(charData, TEAM_TYPE.MYTEAM, this);
            cb.Transform.forward = dir;
            cb.DeckPos = (NobDefine.DECK_POS)i;

            cb.Position = GetDeckPosition(pos, dir, cb.DeckPos);
            cb.Transform.forward = dir;
            m_myCharList.Add(cb);
        }
    }

    public override void UpdateTimer(float deltaTime)
    {
        if (m_isTimer && !m_isFreeze)
        {
            m_playTime += deltaTime;
            // Remaining time uses the endure limit in endure mode and the normal limit otherwise;
            // both are 120 s, so with 90.5 s played the label shows 29.5.
            var time = m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE ? ENDURE_PLAY_TIME - m_playTime : NOMAL_PLAY_TIME - m_playTime;

            if (time <= 0f)
            {
                UIManager.UpdateTimer(0f);
                // The outcome on time-out depends on the type: surviving the clock is the endure
                // goal, so it wins, while every other type loses.
                if (m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE)
                {
                    m_isWin = true;
                    SetState(DUNGEON_STATE.END);
                }
                else
                {
                    m_isWin = false;
                    SetState(DUNGEON_STATE.END);
                }
            }
            else
            {
                // With 30 s or less remaining, the timer label turns red once and stays red.
                if (time <= 30f && !m_isTimeColorChange)
                {
                    m_isTimeColorChange = true;
                    UIManager.GetTimerLabel().color = Color.red;
                }
                UIManager.UpdateTimer(time);
                if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
                    SetHold(false);
            }
        }

    }

    /// <summary>
    /// Only monster deaths add to the count, but any death refreshes the label. The remaining count
    /// is clamped at 0. Example: after 25 kills it reads 0, m_isWin is set and the state moves to
    /// END.
    /// </summary>
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        base.OnDieCharacter(cb, sender);
        if (m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT)
        {
            if (cb.IsMonster)
                MosterDeadCnt += 1;

            int cntText = (int)DEAD_MONSTER_CNT - MosterDeadCnt;
            cntText = cntText <= 0 ? 0 : cntText;

            UIManager.UpdateWorldDungeonDeadCnt(cntText.ToString());

            if (cntText <= 0)
            {
                m_isWin = true;
                SetState(DUNGEON_STATE.END);
            }
        }
    }
    
    /// <summary>
    /// The test result screen, or the damage-test scene, is used only when the worldBossTest flag
    /// is set. Otherwise the outcome goes to EndDungeon with a damage of 0.
    /// </summary>
    protected override void ProcessResult()
    {
        if(Singleton<WorldData>.Instance.worldBossTest)
        {
            if (WorldBossTest.damageTest)
            {
                WorldBossTest.CalculateResult(m_playTime);
                SceneManager.LoadSceneAsync("WorldBossTest");
            }
            else
                UIManager.ShowResultWorldDungeon(m_isWin, 0);
        }
        else
           Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.EndDungeon(m_isWin, 0);
    }

    /// <summary>
    /// Stores the lobby reservation type and clears the win flag before the base transition.
    /// </summary>
    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
        m_isWin = false;
        base.GoToMain(type);
    }

    protected override void SendEnd() { }
    protected override void OnReciveEnd(Ack res) { }

    protected override string GetStageMainStr()
    {
        // The main stage title is a fixed localized text looked up by key, not taken from the map.
        return LanguageManager.GetText("UiText_5635");
    }

    protected override string GetStageSubStr()
    {
        var mapInfo = MapManager.GetMapInfo();
        return mapInfo.mapName;
    }

    /// <summary>
    /// Shows the current sector counting from 1 over the total; for example, index 0 of 3 sectors
    /// gives "1/3".
    /// </summary>
    protected override string GetSectorLabel()
    {
        NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
        var curSector = MapManager.GetCurSectorIndex() + 1;
        return curSector + "/" + mapInfo.sectorDic.Count;
    }

}
