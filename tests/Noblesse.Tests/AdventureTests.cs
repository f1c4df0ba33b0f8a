using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// Adventures from the Lobby: the map lists the destinations ADVENTURE_INFO offers; a destination's deck sends a hero with ADVENTURE_START for the AdventureTable row's length on the server's clock; when that time is up ADVENTURE_END brings the row's reward and the destination's bonus to the mailbox, and a playing adventure can be called back early.
	public class AdventureTests : ClientTest
	{
		const string Map = "window(AdventureMap)(Clone)/";
		const string Deck = "window(AdventureDeck)(Clone)/";
		const string MsgOk = "window(CommonBox)/MessagingPanel/BtnMessagingOk";

		// the map's place showing a destination, once the Lobby's shutter has opened on it
		static AdventureMapItemRenderer Place(int index)
		{
			// Null while the list is missing or LobbyDark still covers the Lobby, so a click never
			// lands on a covered place. A place whose m_curData is null is skipped.
			GameObject list = GamePlayer.Find(Map + "Scroll View");
			return list == null || GamePlayer.Find("LobbyDark(Clone)") != null ? null : list.GetComponentsInChildren<AdventureMapItemRenderer>().FirstOrDefault(place => place.m_curIndex == index && place.m_curData != null);
		}

		static void ClickPlace(int index, AdventureInfo.STATE state, string titleStart)
		{
			Assert.True(GamePlayer.WaitUntil(() => Place(index) != null && Place(index).m_curData.adventure_flag == state, 10));
			// Only an Enable place keeps its title at LabelTitle. Playing and Finish places keep
			// it under playingGroup.
			Assert.StartsWith(titleStart, Place(index).transform.Find(state == AdventureInfo.STATE.Enable ? "LabelTitle" : "playingGroup/LabelTitle").GetComponent<UILabel>().text);
			Assert.True(Command("click " + GamePlayer.CommandPath(Place(index).transform.Find("Back").gameObject)));
			// Every click on a place is answered by the common message box, which must be
			// confirmed for the request to go out.
			Assert.True(GamePlayer.Click(MsgOk));
		}

		UserAccount SendTheHeroOnAdventure(string token)
		{
			UserAccount user = host.Accounts.Add(token, "Explorer");
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/AdventureMap"));
			ClickPlace(1001, AdventureInfo.STATE.Enable, "探险地 1");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Deck + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)") != null && GamePlayer.Find("LobbyDark(Clone)") == null, 10));
			Assert.True(GamePlayer.Click(Deck + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"));
			Assert.True(GamePlayer.Click(Deck + "btnEnter"));
			Assert.True(GamePlayer.WaitUntil(() => Place(1001) != null && Place(1001).m_curData.adventure_flag == AdventureInfo.STATE.Playing, 10));
			lock (host.Accounts.Lock)
			{
				Common.AdventureReport adventure = user.Adventures.Single(a => a.adventure_index == 1001);
				Assert.Equal(new[] { user.Heroes[0].uid }, adventure.character_list);
				Assert.Equal(1, adventure.adventure_difficulty);
				// The adventure costs 5 of the new account's 30 story stamina, leaving 25.
				Assert.Equal(30 - 5, user.Stamina);
			}
			Assert.Equal(30 - 5, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount);
			Assert.True(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).goingAventure);
			return user;
		}

		[Fact]
		public void AHeroSentOnAdventureBringsTheRowsRewardsWhenItsTimeIsUp()
		{
			UserAccount user = SendTheHeroOnAdventure("token-adventure");
			lock (host.Accounts.Lock)
			{
				// The row lasts an hour (the recall test sees 00:59 left), so moving the start
				// back one hour makes the end due now.
				user.AdventureStarts[1001] = user.AdventureStarts[1001].AddHours(-1);
				user.Adventures.Single(a => a.adventure_index == 1001).success_rate = 10000;
			}
			// The map is left and opened again so it asks ADVENTURE_INFO anew and sees the moved
			// start as Finish.
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Map + "Scroll View") == null, 10));
			Assert.True(GamePlayer.Click("Menu/AdventureMap"));
			ClickPlace(1001, AdventureInfo.STATE.Finish, LanguageManager.GetText("UiText_5547"));
			Assert.True(GamePlayer.WaitUntil(() => Place(1001) != null && Place(1001).m_curData.adventure_flag == AdventureInfo.STATE.Enable && GamePlayer.Find("LobbyPopupBox") != null, 10));
			lock (host.Accounts.Lock)
			{
				// The row's reward comes first (item 2, 1000, shown as gold), then the
				// destination's bonus (item 1, 20, shown as gems).
				Assert.Equal(new[] { (2, 1000), (1, 20) }, user.Posts.Select(post => (post.item_id, post.count)));
				Assert.Empty(user.AdventureStarts);
			}
			Assert.Equal("金币 1,000", Label("LobbyPopupBox/Widget/Widget_Type11/ScrollView/Grid/Goods/lbGoodsValue"));
			Assert.Equal("宝石 20", Label("LobbyPopupBox/Widget/Widget_Type11/ScrollView/Grid/Goods(Clone)/lbGoodsValue"));
			Assert.False(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).goingAventure);
		}

		[Fact]
		public void APlayingAdventureCalledBackEarlyFreesItsHeroWithoutReward()
		{
			UserAccount user = SendTheHeroOnAdventure("token-recall");
			// With under an hour left the place is still Playing, so this click is the early
			// recall.
			ClickPlace(1001, AdventureInfo.STATE.Playing, "剩余时间 00:59:");
			Assert.True(GamePlayer.WaitUntil(() => Place(1001) != null && Place(1001).m_curData.adventure_flag == AdventureInfo.STATE.Enable, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(GameServer.AdventureEnable, user.Adventures.Single(a => a.adventure_index == 1001).adventure_flag);
				Assert.Empty(user.AdventureStarts);
				Assert.Empty(user.Posts);
				// Recall returns no stamina; the 5 spent stay spent.
				Assert.Equal(30 - 5, user.Stamina);
			}
			Assert.False(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).goingAventure);
		}
	}
}
