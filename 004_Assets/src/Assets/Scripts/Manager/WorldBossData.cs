/*
 * Holds world boss state: progress for each dungeon type, the selected dungeon type, and the
 * record, result and rank info. EndDungeon stores the win flag and sends a combat-end request. The
 * response handler copies server figures into the result info and then calls SendResult, which
 * shows the boss or dungeon result screen. IsWorldBossMode, read from the selected dungeon type,
 * chooses between those two screens and also drives StageData's reservation choice.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using noblesse;

public class WorldBossData 
{
	public bool m_isWin = false;
	public bool m_isWorldCleard = false;

	/// <summary>
	/// Init refills this with a 0 entry for each of its four dungeon types.
	/// </summary>
	public Dictionary<NobDefine.WORLDBOSS_DUNGE0N_TYPE, float> m_DungeonProgress = new Dictionary<NobDefine.WORLDBOSS_DUNGE0N_TYPE, float>();
	public int m_seasonInfo = 0;
	/// <summary>
	/// Init and ResetData set this to NONE, after which IsWorldBossMode is false.
	/// </summary>
	public NobDefine.WORLDBOSS_DUNGE0N_TYPE m_DungeonType;
	public int m_DungueonLevel = 0;

	public WorldBossRecordInfo 		  m_WorldBossRecordInfo  = new WorldBossRecordInfo();
	public WorldDungeonResultInfo 	  m_WorldDungeonResultInfo = new WorldDungeonResultInfo();
	public WorldBossResultInfo     	  m_WorldBossResultInfo  = new WorldBossResultInfo();
	public WorldBossRankInfo          m_WorldBossRankInfo  = new WorldBossRankInfo();
	public List<int>			      m_lUsedChar_GroupID    = new List<int>();

	/** world boss session */ 
	public class WorldBossRecordInfo
	{
		public int worldDungeonPartiCnt = 0;
		public int	worldBossPartiCnt	   = 0;
		public ulong	worldBossDamageCnt        = 0;
		public List<float>	worldDungeonScore     = new List<float>(); 
	}
	
	public class WorldDungeonResultInfo
	{
		public float	reamainProgressPer = 0.0f;//0-1	
		public float	clearPer = 0.0f;		  //0-1
		public int		accrueClearCnt = 0;
		
		/// <summary>
		/// Returns 1.0 on a win and 0.5 on a loss.
		/// </summary>
		public float attackPer(bool win)
		{
			if(win)
			{
				return 1.0f;
			}
			else
			{
				return 0.5f;
			}
		}
	}
	
	public class WorldBossResultInfo
	{
		public long		worldBossHP = 0;
		public long		worldBossStackDamage  = 0;
		public ulong	worldBossTotalDamage  = 0;
	}

	public class WorldBossRankInfo : AccountInfo
	{
		public int	    myRank = 0;
		public long		myScore = 0;
		public int  	myWorldBossPartiCnt = 0;
		public List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank>      listUserRankInfo = new List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank>();
	}

	/// <summary>
	/// Rebuilds every container, so earlier progress, results and rank data are dropped.
	/// </summary>
	public void Init()
	{
		m_DungeonType = NobDefine.WORLDBOSS_DUNGE0N_TYPE.NONE;
		m_DungeonProgress = new Dictionary<NobDefine.WORLDBOSS_DUNGE0N_TYPE, float>();
		m_DungeonProgress.Add(NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT   , 0.0f);
		m_DungeonProgress.Add(NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE , 0.0f);
		m_DungeonProgress.Add(NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD, 0.0f);
		m_DungeonProgress.Add(NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS			   , 0.0f);

		m_WorldBossRecordInfo    = new WorldBossRecordInfo();
		m_WorldBossRankInfo  = new WorldBossRankInfo();
		m_WorldDungeonResultInfo = new WorldDungeonResultInfo();
		m_WorldBossResultInfo	 = new WorldBossResultInfo();
		m_lUsedChar_GroupID      = new List<int>();
	}

	public void ResetData()
	{
		m_DungeonType = NobDefine.WORLDBOSS_DUNGE0N_TYPE.NONE;
	}

	public void EndDungeon(bool isWin, ulong damage)
	{
		// Stored before the request because SendResult reads m_isWin when the response arrives.
		m_isWin = isWin;
		RequestBossWorldEndInfo (isWin,damage);
	}


	public void RequestBossWorldEndInfo(bool bWin,ulong damage)
	{
		// Saved locally before sending; SendResult later shows this total alongside the server's
		// accumulated damage.
		m_WorldBossResultInfo.worldBossTotalDamage = damage;

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.WORLDBOSS_COMBAT_END;
		req.worldboss_combat_end = new noblesse.Packet.WorldBossCombatEnd.Req();
		req.worldboss_combat_end.clear_status = bWin;
		req.worldboss_combat_end.damage = damage;
		req.worldboss_combat_end.world_boss_type = ConvertDungeonType();

		// The same handler is passed for both callback parameters, so it must handle success and
		// every failure result.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponseBossWorldEndInfo, ResponseBossWorldEndInfo, true);
	}

	void ResponseBossWorldEndInfo(Ack res)
	{		
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
            noblesse.Packet.WorldBossCombatEnd.Ack packet = res.worldboss_combat_end;

			// Server progress is scaled by 0.1; a value of 7 becomes 0.7.
			m_WorldDungeonResultInfo.reamainProgressPer = (float)packet.dungeon_progress * 0.1f;
			m_WorldDungeonResultInfo.clearPer			=  packet.dungeon_score/10;
			m_WorldDungeonResultInfo.accrueClearCnt     =  packet.dungeon_clear_count;
			m_WorldBossResultInfo.worldBossStackDamage  = (long)packet.boss_acc_damage;
			m_DungueonLevel = (int)packet.worldboss_level;
			Debuger.Log("m_DungueonLevel  " + m_DungueonLevel);
			
			SendResult(packet); 
		}
		else if(res.result == noblesse.Result.tag.WORLDBOSS_CLEAR || res.result ==  noblesse.Result.tag.DATA_PROP_INVALID || 
            res.result ==  noblesse.Result.tag.WORLDBOSS_TIME_OVER || res.result ==  noblesse.Result.tag.WORLDBOSS_REWARD_TIME)
		{
			// For these known world boss failures a message box is shown, then SendResult(null)
			// still opens the result screen in its failed form.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_31") , null, "CloseWindow", UIWidget.Pivot.Center);
			SendResult(null);
		}
		else if(res.result == noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID || res.result == noblesse.Result.tag.LAST_PLAY_ID_NOT_MATCH)
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_958") , null, "CloseWindow", UIWidget.Pivot.Center);
			SendResult(null);
		}
		else if(res.result == noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID)
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_33") , null, "CloseWindow", UIWidget.Pivot.Center);
			SendResult(null);
		}
		else if(res.result == noblesse.Result.tag.LEVEL_ERROR)
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_118") , null, "CloseWindow", UIWidget.Pivot.Center);
			SendResult(null);
		}
		else
		{
			// Unlisted result codes go to the generic network error handler before the failed
			// result screen is shown.
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError( res );
			SendResult(null);
			return;
		}
	}

	/// <summary>
	/// A null info means the request failed and a zeroed failure screen is shown; otherwise the
	/// server figures are displayed.
	/// </summary>
	void SendResult( noblesse.Packet.WorldBossCombatEnd.Ack info = null)
	{
		if( info != null )
		{
			if( IsWorldBossMode() )
			{
                DungeonManager.Instance.UIManager.ShowResultWorldBoss( m_isWin, m_WorldBossResultInfo.worldBossTotalDamage, info.boss_acc_damage, info.world_coin);
			}
			else
			{
                DungeonManager.Instance.UIManager.ShowResultWorldDungeon(m_isWin, info.honor_point);

                // In a world dungeon, the honor point reward is added to the PVP point currency as
                // well as being displayed.
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Point_PVP, info.honor_point);
            }			
		}
		else
		{
			if( IsWorldBossMode() )
			{
                // The trailing true is passed only on this failure path, alongside zero values.
                DungeonManager.Instance.UIManager.ShowResultWorldBoss( false, 0, 0, 0, true);
			}
			else
			{
                DungeonManager.Instance.UIManager.ShowResultWorldDungeon( false, 0, true);
			}
		}	
	}

	public void SetToMainDeck()
	{
        // Switches back to the main deck only when the current stage mode is world boss.
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == noblesse.Define.DungeonMode.WORLD_BOSS_MODE)
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
	}
	
	public void CheckWorldBossDeck()
	{
		// Resets to the main deck only if the world boss deck is the active one.
		if(Singleton<WorldData>.Instance.m_playerData.CurDeckNum() == NobDefine.DECK_NUM.DECK_WORLDBOSS)
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
		}
	}

	public bool IsWorldBossMode()
	{
		return m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS ?  true : false;
	}

	public noblesse.Define.WorldBossType ConvertDungeonType()
	{        
        // The dungeon type is clamped to 0..3 and then shifted by one. For example, a type value
        // of 5 clamps to 3 and is sent as 4, and 0 is sent as 1.
        return ((noblesse.Define.WorldBossType)(Mathf.Clamp((int)m_DungeonType, 0, 3) + 1));
	}

    public void BossNotice()
    {
        // The same message is added to local chat as a notice and sent to the server under the
        // player's nickname.
        string msg = "FinishAttack";

        ChatMsgStruct chatInfo = new ChatMsgStruct(NobDefine.CHAT_TYPE.NoticeChat,
                                                   msg, string.Empty,
                                                   NobDefine.CHAT_GETPAPH.NONE,
                                                   NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);
        Singleton<ChattingManager>.Instance.Add(chatInfo, true);

        string charName =  Singleton<WorldData>.Instance.m_playerData.NickName;

        Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)NobDefine.CHAT_TYPE.NoticeChat, 0, 0, 0, charName, msg, null, string.Empty);
    }
}
