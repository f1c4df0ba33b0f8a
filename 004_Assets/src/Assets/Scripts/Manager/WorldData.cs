using System;
using System.Collections.Generic;
using noblesse;
using NobTableData;
using UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using AssetBundles;

[Serializable]
public class WorldData : Singleton<WorldData>
{
    public static Dictionary<int, ChatMsgStruct> dic_Chat = new Dictionary<int, ChatMsgStruct>();

    public bool IsContentOpen = false;

    public PlayerData m_playerData;
    public NEOnlineUser m_NEOnlineUser;
    public PlayerData   m_enemyData;
    public static noblesse.Define.AccountType curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST;
    public NEJSONObject gameinfo = new NEJSONObject();
    public string curScene = string.Empty;

    TableLoader _tableLoader;
    public TableLoader m_tableLoader {
        get
        {
            if (_tableLoader == null)
            {
                _tableLoader = new TableLoader();
                _tableLoader.Load(false);

                _tableLoader.ReplaceLocaleData();                
            }
            return _tableLoader;
        }
    }
    
    public CurrentUi m_currentUi;

    public AtlasManager m_atlasManager;

    private static string m_userToken = string.Empty;
    public static string userToken
    {
        set
        {
            m_userToken = value.Replace("\"", string.Empty);
        }
        get
        {
            return m_userToken;
        }
    }

    public RankData m_rankData;
    public static bool isLogined = false;
    public static bool isSimulateMode = false;
    public static bool isDungeonTest = false;
    public static bool isEditor
    {
#if UNITY_EDITOR
        get
        {
            return false;
        }
#else
        get
        {
            return false;
        }
#endif
    }

    public bool worldBossTest = false;

    public List<System.Action> TimerListener = new List<System.Action>();

    public static void ExitGame()
    {
        if (!isEditor)
        {
            if (SDKManager.isAndroid)
            {
                NeOnlineHelperWrapper.exit(Singleton<WorldData>.Instance.name, "ExitResult");
            }
            else
            {
                Application.Quit();
            }
        }
    }

    void ExitResult(string result)
    {
        NEJSONObject json = new NEJSONObject(result);
        string key = (string)json.get("result");
        string data = (string)json.get("data");

        if ("0" == key)
        {
            if (data.Equals("true"))
            {
                Application.Quit();
            }
            else if (data.Equals("false"))
            {
                NativeManager.sharedInstance().ShowPopup("error", "exit failed : " + result, Application.Quit);
            }
        }
        else if ("1" == key)
        {
            Debuger.FixMe("게임 종료에 따른 추가 처리 (ex 트래킹 종료)");
            Application.Quit();
        }
    }

    public void RestartApplication()
    {
        m_playerData = null;
        m_playerData = new PlayerData();
        m_playerData.Init(true);
        
        m_enemyData = new PlayerData();
        m_enemyData.Init(false);

        m_currentUi = new CurrentUi();
        m_currentUi.Init();

        m_rankData = new RankData();
        m_rankData.Init();

        // 로그인 화면을 재로드하자
        StartCoroutine(LoadScene("Login"));
    }

    public override void Init()
    {
        if (ms_bInit == false)
        {
            m_playerData = new PlayerData();
            m_playerData.Init(true);

            m_enemyData = new PlayerData();
            m_enemyData.Init(false);

            m_currentUi = new CurrentUi();
            m_currentUi.Init();

            m_atlasManager = new AtlasManager();

            m_rankData = new RankData();
            m_rankData.Init();

            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
            ms_bInit = true;
        }

    }

    void OnLevelWasLoaded(int level)
    {
        Debuger.Log("OnLevelWasLoaded:" + level);

        string scene = SceneManager.GetActiveScene().name;
        if (scene.Equals("EmptyLoading"))
        {
			NetEaseSDK.NetEaseiOSBridge.Instance.ClearHandler();

            UIDrawCall.ReleaseInactive();

            AsyncOperation resLoading = Resources.UnloadUnusedAssets();

            System.GC.Collect();

            ResourcesLoader.ReleaseBundleMemory(false);

            StartCoroutine(ResourcesLoader.LoadScene(curScene, false));
        }
        else
        {
            if (RenderSettings.skybox)
            {
                RenderSettings.skybox.ReAssignShader();
            }

            if (scene.Equals("Login"))
            {
                Singleton<OptionManager>.Instance.Init();
            }

            if (scene.Substring(0, 5).Equals("Theme"))
            {
                m_playerData.m_ActionPointData.OnChange = null;

                Singleton<SoundManager>.Instance.PlaySceneBGM(scene, true);
                LoadDungeonObjects();
            }
            else
                Singleton<SoundManager>.Instance.PlaySceneBGM(scene, false);

            if (scene.Equals("Lobby"))
            {
                Singleton<TutorialManager>.Instance.OnLoadedLobby();
            }

            Singleton<LoadingManager>.Instance.Callhide();
            BetterPlayerPrefs.Flush();
            addTimeLog("finish? loading Scene : " + curScene);
        }
    }
    
    void LoadDungeonObjects()
    {
        GameObject dungeonMangerObj = new GameObject("DungeonManager");
        DungeonManager dungeonController = null;

        if (Singleton<TutorialManager>.Instance.IsAllComplete())
        {
            switch (m_playerData.m_StageData.CurMode)
            {
                case noblesse.Define.DungeonMode.DAILY_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Daily>();
                    break;
                case noblesse.Define.DungeonMode.PVP_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Pvp>();
                    break;
                case noblesse.Define.DungeonMode.SECRET_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Secret>();
                    break;
                case noblesse.Define.DungeonMode.STORY_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Story>();
                    break;
                case noblesse.Define.DungeonMode.TOWER_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Tower>();
                    break;
                case noblesse.Define.DungeonMode.WAVE_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Wave>();
                    break;
                case noblesse.Define.DungeonMode.RAID_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_GuildRaid>();
                    break;
                case noblesse.Define.DungeonMode.CHAOS_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_FierceBattle>();
                    break;
                case noblesse.Define.DungeonMode.GUILD_BATTLE_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_GarmunPVP>();
                    break;
                case noblesse.Define.DungeonMode.POWER_WARFARE_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_PowerWarfare>();
                    break;
                case noblesse.Define.DungeonMode.WORLD_BOSS_MODE:
                    if (m_playerData.m_WorldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
                        dungeonController = dungeonMangerObj.AddComponent<DungeonManager_WorldBoss>();
                    else
                        dungeonController = dungeonMangerObj.AddComponent<DungeonManager_WorldDungeon>();
                    break;
                case noblesse.Define.DungeonMode.EVENT_MODE:
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_EventMap>();
                    break;
                default:
                    Debug.LogError("undefined type : " + m_playerData.m_StageData.CurMode);
                    dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Story>();
                    break;
            }
        }
        else
        {
            if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.Showintro2) == false)
            {
                dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Tutorial0>();
            }
            else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult1) == false)
            {
                dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Tutorial1>();
            }
            else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult2) == false)
            {
                dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Tutorial2>();
            }
            else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult3) == false)
            {
                dungeonController = dungeonMangerObj.AddComponent<DungeonManager_Tutorial3>();
            }
        }

        if (null != dungeonController)
            dungeonController.Init();
    }

    public System.Collections.IEnumerator LoadScene(string sceneName, bool showLoadingImage = true)
    {
        addTimeLog(null);
        Singleton<SoundManager>.Instance.SetMuteBGM(true);

        NobTableData.LoadingTableData loadingData = null;
        if (showLoadingImage)
        {
            int dataCnt = UnityEngine.Random.Range(1, m_tableLoader.LoadingDic.Count + 1);
            loadingData = m_tableLoader.GetLoadingData(dataCnt);
        }

        curScene = sceneName;
        StartCoroutine(Singleton<LoadingManager>.Instance.Show("EmptyLoading", showLoadingImage, loadingData));
        yield break;
    }

    public void OnApplicationQuit()
    {
    }

    #region TIMELOG
    static string str = string.Empty;
    static float lasttime = 0;

    public static void addTimeLog(object msg)
    {
    }

    public static void ClearTimeLog()
    {
        str = string.Empty;
    }
    #endregion

    public void StartTimer()
    {
        StartCoroutine(UpdateTimer());
    }

    public System.Collections.IEnumerator UpdateTimer()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            if (curScene.Equals ("Lobby") && null != LobbyUIManager.Instance )
                LobbyUIManager.Instance.UpdateTimer();
            
            for (int i=0; i< TimerListener.Count; i++)
            {
                TimerListener[i].Invoke();
            }
        }
    }
}
