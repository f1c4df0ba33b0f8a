/*
 * Holds the client state for fierce battle mode: the last server info ack, the player's defence
 * reserve and ban slots, and an enemy reserve list. Init must run once before IsFullDefenceDeck is
 * meaningful, because it seeds reserve slots 1–4 and ban slots 1–2 with 0, which counts as
 * unfilled. A second Init call throws, since Dictionary.Add rejects duplicate keys. ResetDeck and
 * IsFullDefenceDeck read and clear decks held on the WorldData singleton rather than here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using NobDefine;
using nobCommonPacket;

public class FierceBattleData
{
	public noblesse.Packet.FerociousBattlefieldInfo.Ack fierceBattle_Info;

	/// <summary>
	/// Maps a slot position to the character index shown in the logs; a value of 0 or below means
	/// the slot is unfilled.
	/// </summary>
	public Dictionary<DECK_POS, int> myDeffenceReserveDeck = new Dictionary< DECK_POS, int>();
	public Dictionary<DECK_POS, int> myDeffenceBanDeck = new Dictionary<DECK_POS, int>();

	public List<int> enemyReserveDeck = new List<int>();

	public void Init()
	{
		for(int i =0; i < 4; ++i )
		{
			myDeffenceReserveDeck.Add((DECK_POS)(i+1),0);
		}

		for(int i = 0; i < 2; ++i )
		{
			myDeffenceBanDeck.Add((DECK_POS)(i+1),0);
		}
	}

	public void ResetDeck()
	{
		// Each pass i clears player deck (DECK_NUM)(i+15) and enemy deck (DECK_NUM)(i+9), so three
		// decks per side are cleared: 15–17 and 9–11.
		for(int i =0; i < 3; ++i)
		{
			DECK_NUM deckNum = (DECK_NUM)(i+15);

			Singleton<WorldData>.Instance.m_playerData.ClearDeck(deckNum);

			deckNum = (DECK_NUM)(i+9);

			Singleton<WorldData>.Instance.m_enemyData.ClearDeck(deckNum);
		}
	}

	/// <summary>
	/// Returns false at the first slot with an index of 0 or below. It checks player decks 9–11
	/// first, then the reserve slots, then the ban slots. A position missing from a deck or
	/// dictionary is skipped rather than counted as empty.
	/// </summary>
	public bool IsFullDefenceDeck()
	{
		for(int deckCnt = 0; deckCnt < 3; ++deckCnt )
		{
			DECK_NUM deckNum = (DECK_NUM)(deckCnt+9);

			Debuger.Log("------------------------------IsFullMyDefenceDeck------------------------------------");

			for(int i = 0 ; i < Constant.MY_DECK_COUNT; ++i )
			{
				DECK_POS pos = (DECK_POS)(i+1);

				if( Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum).CharacterList.ContainsKey(pos) )
				{
					Debuger.Log("myDeffence deckNum : "+deckNum + "  myDeffence CharacterList DBIDX : " + Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum).CharacterList[pos]);

					if( Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum).CharacterList[pos] <= 0 )
					{
						return false;
					}
				}
			}
		}

		Debuger.Log("----------------------------------------------------------------------------------------");

		// This loop covers MY_DECK_COUNT positions, while Init seeded four; positions beyond the
		// seeded keys are skipped by the ContainsKey check.
		for(int i = 0 ; i < Constant.MY_DECK_COUNT; ++i )
		{
			NobDefine.DECK_POS pos = (NobDefine.DECK_POS)(i+1);

			if( myDeffenceReserveDeck != null && myDeffenceReserveDeck.ContainsKey( pos ) )
			{
				Debuger.Log("myDeffenceReserveDeck DeckPos : " + pos + "  myDeffenceReserveDeck DBIDX : " + myDeffenceReserveDeck[pos] );

				if( myDeffenceReserveDeck[pos] <= 0 )
				{
					return false;
				}
			}
		}

		Debuger.Log("----------------------------------------------------------------------------------------");

		for(int i =0; i < 2; ++i )
		{
			NobDefine.DECK_POS pos = (NobDefine.DECK_POS)(i+1);

			if( myDeffenceBanDeck != null && myDeffenceBanDeck.ContainsKey(pos) )
			{
				Debuger.Log("myDeffence BanDeck DeckPos : " + pos + "  myDeffence BanDeck DBIDX : " + myDeffenceBanDeck[pos] );

				if( myDeffenceBanDeck[pos] <= 0 )
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Counts distinct character groups and returns true as soon as the count reaches the limit.
	/// For example, with a limit of 3, characters in groups 5, 690 and 1 give only two groups,
	/// because 690 is counted as 1.
	/// </summary>
	public bool CheckEnterFierceBattle()
	{
		List<int> list = new List<int>();

		foreach (KeyValuePair<int,CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
		{
			int characterGroup = pair.Value.tableData.groupIndex;
			
			if(characterGroup == 690)
				characterGroup = 1;

			if (!list.Contains(characterGroup))
				list.Add(characterGroup);

			if(list.Count >= Constant.Limit_Enter_FierceBattle_GroupID_Cnt)
				return true;
		}

		return false;
	}


}
