/*
 * Drives the world boss area map of four dungeon icons. Init wires each icon's button to
 * OnClickDungeon. Draw resets the selected dungeon type, then sets each icon from the progress
 * dictionary in the shared WorldBossData. Once three regular dungeons read as cleared, a coroutine
 * selects the boss, waits for the window's cloud effect and reveals the boss icon. Clicking an
 * icon stores its dungeon type and opens the ready UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using NobTimer;
using NobDefine;

public class WorldBossMap : MonoBehaviour {
	
	//refs
	WindowWorldBoss m_WindowWorldBoss;
	Transform     m_transform;
	
	WorldBossData m_WorldBossData;        	
	
	//icons
	List<WorldBossMapDungeonIcon> m_dungeonIcons = new List<WorldBossMapDungeonIcon>();      	
	
	public void Init(WindowWorldBoss wb)
	{ 
		m_transform   	    = transform;      
		m_WindowWorldBoss       = wb;     
        m_WorldBossData         = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData;

		// Icons are found at WorldBossDungeon_i/WorldBossDungeonIcon_i and kept at index i. The
		// list is later indexed by the enum value, with slot 3 as the boss.
		for( int i = 0; i < 4; ++i )
		{
			string     sPath    = "WorldBossDungeon_" +i + "/WorldBossDungeonIcon_" + i;
			 	 
			WorldBossMapDungeonIcon dungeonIcon = m_transform.Find( sPath ).GetComponent<WorldBossMapDungeonIcon>();
			m_dungeonIcons.Add( dungeonIcon );
			m_dungeonIcons[i].Init();
			m_dungeonIcons[i].m_Btn.setMethod( gameObject, "OnClickDungeon", string.Empty, string.Empty );
		}

        
	
	}

	//월드보스 지역 맵 셋팅
	void SetDungeons()
	{
        // The test flag shows every icon as uncleared and plays the window effect and boss reveal,
        // whatever the progress.
        if (Singleton<WorldData>.Instance.worldBossTest)
        {
            foreach (KeyValuePair<WORLDBOSS_DUNGE0N_TYPE, float> item in m_WorldBossData.m_DungeonProgress)
            {
                m_dungeonIcons[(int)item.Key].SetDungeonComplete(false);
            }

            StartCoroutine(m_WindowWorldBoss.StartEffctCo());
            StartCoroutine(AfterEffAppearWorldBossCo());
            return;
        }
        
		// A cleared world, or a level above the maximum, shows the regular dungeons as complete
		// and hides the boss icon. SetDungeonComplete ignores the boss itself.
		if( m_WorldBossData.m_isWorldCleard || m_WorldBossData.m_DungueonLevel > NobDefine.Constant.MAX_WORLD_BOSS_LEVEL )
		{
            // 던전 완료 지역으로 셋팅 , 월드보스는 꺼준다. 
            foreach (KeyValuePair<WORLDBOSS_DUNGE0N_TYPE, float> item in m_WorldBossData.m_DungeonProgress)
            {
                m_dungeonIcons[(int)item.Key].SetDungeonComplete( true );

                if (item.Key == WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
                {
                    m_dungeonIcons[(int)item.Key].SetActive(false);
                }
            }
            
			return;
		}

        //모두 다 깼으면 월드보스부터 등장 , 무조건 애니 보여주고 나서 월드보스만 남게
        int clearDungeon = 0;
        foreach (KeyValuePair<WORLDBOSS_DUNGE0N_TYPE, float> item in m_WorldBossData.m_DungeonProgress)
        {
            if(item.Key == WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
            {
                continue;
            }

            bool isClear = item.Value <= 0;   //서버에서 던전 진행도 줄때 0되면 완료한걸로체크하고 알려준다

            m_dungeonIcons[(int)item.Key].SetDungeonComplete( isClear );

            if(isClear)
            {
                clearDungeon++;
            }
        }

        // The boss entry is skipped in the count, so three regular dungeons must be cleared before
        // the boss appears. Otherwise slot 3 is hidden.
        if(clearDungeon >= 3)
        {
            StartCoroutine(AfterEffAppearWorldBossCo());
        }
        else
        {
            m_dungeonIcons[3].SetActive(false);
        }
	}

    IEnumerator AfterEffAppearWorldBossCo()
    {
        m_WorldBossData.m_DungeonType = WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS;
        m_WindowWorldBoss.SetLabel(m_WorldBossData.m_DungeonType);

        // The boss is revealed half a second before the cloud effect time ends, so a 2-second
        // effect gives a 1.5-second wait.
        yield return new WaitForSeconds(m_WindowWorldBoss.CLOUD_EFFECT_TIME - 0.5f);
        AppearWorldBoss();
    }

	void OnClickDungeon( GameObject obj )
	{
        if(m_WorldBossData.m_isWorldCleard)
        {
            CommonMsgBox.ShowToastMessageByStringKey( "WorldBoss_34");
            return;
        }

		WorldBossMapDungeonIcon dungeonIcon = obj.GetComponent<WorldBossMapDungeonIcon>();

        // The icon's name carries its index after the underscore, so WorldBossDungeonIcon_2
        // becomes enum value 2. Convert.ToInt32 throws on a non-numeric part.
        string type = Util.DivideString(obj.name, "_", 1);
        WORLDBOSS_DUNGE0N_TYPE enumType = (WORLDBOSS_DUNGE0N_TYPE)System.Convert.ToInt32(type);
        m_WorldBossData.m_DungeonType = enumType;
        m_WindowWorldBoss.SetLabel(m_WorldBossData.m_DungeonType);

		Debuger.Log("지역 입장 버튼 클릭  클라 던전타입 : " + m_WorldBossData.m_DungeonType);
        Debuger.Log("지역 입장 버튼 클릭  컨버팅된 서버던전타입 : " + m_WorldBossData.ConvertDungeonType());

        LobbyUIManager.Instance.Open( NobDefine.UI_Type.WorldBossReady );
	}
	
	
	public void Draw()
	{ 
        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType = WORLDBOSS_DUNGE0N_TYPE.NONE;
        m_WindowWorldBoss.SetLabel(WORLDBOSS_DUNGE0N_TYPE.NONE);

        SetDungeons();
	}

    void AppearWorldBoss()
    {
        m_WorldBossData.m_DungeonType = WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS;
        m_WindowWorldBoss.SetLabel(m_WorldBossData.m_DungeonType);

        m_dungeonIcons[3].SetBossDungeon();
    }
}
