/*
 * Runs the game inside a scripted Engine and drives it with text commands. Setup installs hooks:
 * lookups under objects marked with BlankPlaceholder grow the named children and components, and
 * each component created on such an object has its serialized fields filled up to three levels
 * deep. Resource loads that find nothing return blank prefabs, given the scripts and children
 * their windows reach for, and each scene load builds its start objects. After that, Wait steps
 * the engine in real time, and Paths names every active object by a slash path shared by Find,
 * Click, Type, Show and Command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace NoblessePlayer
{
	// Marks a blank stand-in for a scene object or prefab that this source does not hold: it grows the children and components the code looks up.
	public class BlankPlaceholder : MonoBehaviour
	{
	}

	/// <summary>
	/// Holds only static state. ContentOpen, s_filling and the installed hooks are shared by every
	/// call in the process.
	/// </summary>
	public static class GamePlayer
	{
		// WorldData.IsContentOpen as a scene would set it: the game's switch for the contents it holds back (costume, combination, blason, special enchant, fierce battle, power warfare, world boss); off as in the code.
		public static bool ContentOpen;

		public static void Start(string server, string chatServer)
		{
			// Setup must run first, because the Intro builder it registers is what LoadScene runs
			// to create that scene's start object.
			Setup(server, chatServer);
			SceneManager.LoadScene("Intro");
		}

		// The player's side of the engine: the address setting, the Android device the game is built for, blank scene objects and prefabs, and the scenes' start objects.
		public static void Setup(string server, string chatServer)
		{
			// Both addresses are written before any scene loads, so code that reads BuildDefine
			// sees them from Intro on.
			BuildDefine.LocalServer = server;
			BuildDefine.LocalChatServer = chatServer;
			Application.platform = RuntimePlatform.Android;
			// A child lookup that finds nothing creates a blank child of that name, but only under
			// a blank parent; under any other parent it stays null. The new child is itself blank,
			// so a later lookup below it can grow further.
			Engine.missingChild = (parent, name) => IsBlank(parent.gameObject) ? Blank(name, parent).transform : null;
			// A requested component is added only on a blank object. It is skipped if the type is
			// abstract, is not a Component, is SetDeckPosition or SpecialPackageLobbyButtonDaily,
			// or is a Collider2D on an object that already holds a 3D Collider; a skipped lookup
			// returns null.
			Engine.missingComponent = (go, type) => IsBlank(go) && !type.IsAbstract && type != typeof(SetDeckPosition) && type != typeof(SpecialPackageLobbyButtonDaily) && typeof(Component).IsAssignableFrom(type) && !(type == typeof(Collider2D) && go.GetComponents<Collider>().Length > 0) ? go.AddComponent(type) : null;
			// Runs for each new component. Filling a field adds a component, which re-enters this
			// hook; the check s_filling < 3 therefore stops nesting at three levels, and fields
			// deeper than that stay null.
			Engine.componentCreated = component =>
			{
				if (component is WorldData)
					((WorldData)component).IsContentOpen = ContentOpen;
				if (!(component is BlankPlaceholder) && IsBlank(component.gameObject) && s_filling < 3)
					FillFields(component);
				if (component is CommonMsgBox && IsBlank(component.gameObject))
					((CommonMsgBox)component).m_CharInfoPopup.gameObject.SetActive(false);
				if (component is UIPopupList && IsBlank(component.gameObject))
					((UIPopupList)component).items.AddRange(Enum.GetNames(typeof(NobDefine.ItemFilterType)));
				// A blank renderer gets a fresh material using the Standard shader, so its
				// sharedMaterial is not null.
				if (component is Renderer && IsBlank(component.gameObject))
					((Renderer)component).sharedMaterial = new Material(Shader.Find("Standard"));
				// Only cameras whose full path contains UI Root become orthographic, with a near
				// plane of -10 and a far plane of 10, which keeps objects at z 0 inside the view.
				if (component is Camera && IsBlank(component.gameObject) && PathOf(component.transform).Contains("UI Root"))
				{
					((Camera)component).orthographic = true;
					((Camera)component).nearClipPlane = -10f;
					((Camera)component).farClipPlane = 10f;
				}
			};
			// Called for each resource load that finds nothing. Animation clips listed in
			// s_clipEvents are built directly. Any other path gets a prefab from
			// Resources.Placeholder, which is marked blank and then shaped by the branches below
			// according to its path.
			Resources.missingAsset = (path, type) =>
			{
				// Substring(10) strips the 10 characters of "Animation/", so
				// Animation/Dungeon_UI_BossAppear becomes the key Dungeon_UI_BossAppear.
				if (path.StartsWith("Animation/") && s_clipEvents.ContainsKey(path.Substring(10)))
					return Clip(path.Substring(10));
				GameObject prefab = Resources.Placeholder(path, type) as GameObject;
				// This is null when Resources.Placeholder returns no GameObject for the path and
				// type, and the load then stays null.
				if (prefab == null)
					return null;
				Type script;
				// BlankPlaceholder goes on first, so every component added afterwards sees a blank
				// object and gets its fields filled by componentCreated.
				prefab.AddComponent<BlankPlaceholder>();
				if (path.StartsWith("UI/"))
					prefab.layer = LayerMask.NameToLayer("UI");
				// The window's main script is attached only when the exact resource path is a key
				// in s_prefabScripts.
				if (s_prefabScripts.TryGetValue(path, out script))
					prefab.AddComponent(script);
				if (path.StartsWith("Character/"))
				{
					// Every Character/ prefab shares the one controller from s_characterController
					// and gets a blank Bip001 Spine child.
					prefab.AddComponent<Animator>().runtimeAnimatorController = s_characterController;
					Blank("Bip001 Spine", prefab.transform);
				}
				if (path == "UI/Dungeon/GuildPVPUI")
					GuildBattlePrefab(prefab);
				if (path == "UI/Garmun/window(garmun)")
				{
					// m_garmunBattleUI is set before GuildRaidPrefab runs, because that method
					// reaches through it to m_battleInfo.
					prefab.GetComponent<EventLobbyGarmun>().m_garmunBattleUI = prefab.transform.Find("RegisterUI/GarmunBattle").GetComponent<OnGarmunBattle>();
					prefab.GetComponent<EventLobbyGarmun>().m_garmunBattleUI.gameObject.SetActive(false);
					GarmunBattleInfo battle = prefab.transform.Find("RegisterUI/GarmunBattle/GarmunBattleInfo").GetComponent<GarmunBattleInfo>();
					battle.m_seasonResult.SetActive(false);
					battle.m_battleResult.SetActive(false);
					battle.m_trRewardUI.gameObject.SetActive(false);
					prefab.transform.Find("View_GarmunInfo").gameObject.SetActive(false);
					// Both registration mode toggles get the same group value, 1.
					prefab.transform.Find("NonRegisterUI/CreateGarmunTab/RegisterModeToggle/Toggle_Free").gameObject.AddComponent<NoblessToggle>().group = 1;
					prefab.transform.Find("NonRegisterUI/CreateGarmunTab/RegisterModeToggle/Toggle_NonFree").gameObject.AddComponent<NoblessToggle>().group = 1;
					GarmunWindowPrefab(prefab);
					GuildRaidPrefab(prefab);
				}
				if (path == "UI/ExtraMode/window(SelectExtraMode)")
				{
					// Creates one blank child per EXTRA_STAGE_TYPE, from Daily up to but not
					// including Max, each named after its enum member and tagged with that type.
					for (NobDefine.EXTRA_STAGE_TYPE stage = NobDefine.EXTRA_STAGE_TYPE.Daily; stage < NobDefine.EXTRA_STAGE_TYPE.Max; stage++)
						Blank(stage.ToString(), prefab.transform).AddComponent<ExtraStageItem>().m_Type = stage;
				}
				if (path == "UI/Friend/window(FriendList)")
					FriendListPrefab(prefab);
				if (path == "UI/Friend/window(visit)")
					FriendVisitPrefab(prefab);
				// ItemWindowsPrefab, DungeonPrefab, FierceBattlePrefab, LobbyExtrasPrefab and
				// ExtraDungeonPrefab test the path themselves, so they are called for every
				// prefab.
				ItemWindowsPrefab(path, prefab);
				if (path == "UI/WorldBoss/WorldBossMap")
					WorldBossPrefab(prefab);
				if (path == "UI/Character/window(character)")
				{
					CharacterSelectPrefab(prefab);
					CharacterWindowPrefab(prefab);
				}
				if (path.StartsWith("UI/Gacha/"))
					GachaViewerPrefab(prefab, path.Substring(9));
				// This prefix matches both window(AdventureMap) and window(AdventureDeck).
				if (path.StartsWith("UI/Adventure/window(Adventure"))
					AdventurePrefab(prefab, path);
				DungeonPrefab(path, prefab);
				FierceBattlePrefab(prefab, path);
				if (path == "UI/Codex/Panel(CharCodex)")
					CodexPrefab(prefab);
				if (path == "UI/Common/CharInvenScrollUI")
					prefab.transform.Find("UnderPanel/Btn_Filter").gameObject.AddComponent<UIPopupList>().onChange.Add(new EventDelegate(prefab.GetComponent<SetCharScrollView>(), "CharacterInvenFilter"));
				if (path == "UI/Combination/CombinationSlot")
					prefab.transform.Find("ButtonCombination").gameObject.AddComponent<NoblessButton>().setMethod(prefab, "OnClickCombination");
				LobbyExtrasPrefab(path, prefab);
				ExtraDungeonPrefab(path, prefab);
				if (path == "Dungeon/UI Root")
				{
					prefab.transform.Find("Camera/Panel_Base/CommonUI/SkillDescPanel/Background").gameObject.AddComponent<UISprite>();
					// The clip comes from Clip, so it carries an OnFinishEffect event at its end.
					prefab.transform.Find("Camera/Panel_BossAppear").gameObject.AddComponent<Animation>().clip = Clip("Dungeon_UI_BossAppear");
				}
				return prefab;
			};
			// Each builder runs when its scene loads and creates the objects the scene starts
			// from. Intro and Patch each get one manager on a blank root.
			SceneManager.sceneBuilders["Intro"] = () => Blank("Intro", null).AddComponent<IntroManager>();
			SceneManager.sceneBuilders["Patch"] = () => Blank("Patch", null).AddComponent<AssetBundleDownloaderViewModel>();
			SceneManager.sceneBuilders["Login"] = () =>
			{
				// UI Root is blank, so the child lookup grows Camera/window(CommonBox) one level
				// at a time before the message box is added to it.
				Blank("UI Root", null).transform.Find("Camera/window(CommonBox)").gameObject.AddComponent<CommonMsgBox>();
				Blank("Login", null).AddComponent<LoginManager>();
			};
			// This builder is empty, so EmptyLoading is a known scene that creates nothing.
			SceneManager.sceneBuilders["EmptyLoading"] = () => { };
			SceneManager.sceneBuilders["Lobby"] = () =>
			{
				// The manager object itself is not blank, so its components are not filled and its
				// children are not grown. Its parent, UI Root, is blank, which is why the Find
				// calls below succeed.
				GameObject manager = new GameObject("LobbyUIManager");
				manager.transform.SetParent(Blank("UI Root", null).transform, false);
				manager.transform.parent.Find("Camera/LeftPanel/Group_L").gameObject.AddComponent<TweenPosition>();
				manager.transform.parent.Find("Camera/LeftPanel/Group_R").gameObject.AddComponent<TweenPosition>();
				LobbyShopButtons(manager.transform.parent);
				LobbyMenu(manager.AddComponent<LobbyUIManager>());
			};
			// Only scene names starting with Theme_ get a builder; other names return null. The
			// builder makes a blank root for each map whose sceneName matches and whose mapPath
			// finds no object, so loading the same scene again does not duplicate roots.
			SceneManager.missingBuilder = name => !name.StartsWith("Theme_") ? null : () =>
			{
				foreach (NobTableData.MapInfoData map in Singleton<WorldData>.Instance.m_tableLoader.MapInfoDataDic.Values.Where(map => map.sceneName == name && GameObject.Find(map.mapPath) == null))
					Blank(map.mapPath, null);
			};
		}

		// The windows that the Lobby scene's own buttons open (VillageUnderMenu's icons, VillageTopMenu's buttons, the option button); every other window is reached from the window that opens it.
		static readonly NobDefine.UI_Type[] s_lobbyMenu = { NobDefine.UI_Type.Present, NobDefine.UI_Type.Setting, NobDefine.UI_Type.Shop, NobDefine.UI_Type.Profile, NobDefine.UI_Type.Character, NobDefine.UI_Type.SelectAct, NobDefine.UI_Type.SelectExtraMode, NobDefine.UI_Type.Friend, NobDefine.UI_Type.Codex, NobDefine.UI_Type.Chatting, NobDefine.UI_Type.Quest, NobDefine.UI_Type.Collection, NobDefine.UI_Type.EventUI, NobDefine.UI_Type.Garmun, NobDefine.UI_Type.PlayerSkill, NobDefine.UI_Type.AdventureMap };

		// The Lobby scene's menu: a button per window of s_lobbyMenu, named by its UI_Type, whose click hands the button to LobbyUIManager.Open(GameObject), and the back button that calls CloseWindow.
		static void LobbyMenu(LobbyUIManager manager)
		{
			// Menu is a plain root object, not a blank one. Show lists its direct children on its
			// menu line.
			GameObject menu = new GameObject("Menu");
			foreach (NobDefine.UI_Type type in s_lobbyMenu)
			{
				GameObject button = new GameObject(type.ToString());
				button.transform.SetParent(menu.transform, false);
				button.AddComponent<SetUIType>().type = type;
				EventDelegate open = new EventDelegate(manager, "Open");
				// The first parameter is bound to the button itself, and the button's SetUIType
				// names the window to open.
				open.parameters[0].obj = button;
				button.AddComponent<UIButton>().onClick.Add(open);
			}
			// EventMap and Back are added after the loop, so they come last among Menu's children.
			GameObject eventMap = new GameObject("EventMap");
			eventMap.transform.SetParent(menu.transform, false);
			eventMap.AddComponent<UIButton>().onClick.Add(new EventDelegate(manager, "OpenEventMap"));
			GameObject back = new GameObject("Back");
			back.transform.SetParent(menu.transform, false);
			back.AddComponent<UIButton>().onClick.Add(new EventDelegate(manager, "CloseWindow"));
		}

		/// <summary>
		/// On the blank UI Root, grows the special package view for LevelUpPackage_1. It adds a
		/// level-up package button with a name label and a noti child under the right menu, and
		/// gives the existing coupon button its button and menu type.
		/// </summary>
		static void LobbyShopButtons(Transform uiRoot)
		{
			uiRoot.Find("Camera/window(SpecialPackage)/using/LevelUpPackage_1").gameObject.AddComponent<SpecialPackageViewGrowUp>().m_type = WindowSpecialPackage.type.LevelUpPackage_1;
			GameObject growth = new GameObject("Btn_LevelUpPackage");
			growth.transform.SetParent(uiRoot.Find("Camera/LeftPanel/Group_R/RightMenu"), false);
			growth.AddComponent<UISprite>();
			growth.AddComponent<NoblessButton>();
			new GameObject("lb_PackageName").AddComponent<UILabel>().transform.SetParent(growth.transform, false);
			new GameObject("noti").transform.SetParent(growth.transform, false);
			GameObject coupon = uiRoot.Find("Camera/LeftPanel/Group_L/LeftMenu/Btn_Cupon").gameObject;
			coupon.AddComponent<NoblessButton>();
			coupon.AddComponent<LeftMenuButtonType>().type = NobDefine.LeftMenuType.Cupon;
		}

		/// <summary>
		/// Maps a resource path to the script its prefab root receives. Keys must match the load
		/// path exactly, including case. The sub weapon window's script is looked up by name in the
		/// assembly that holds WindowBase.
		/// </summary>
		static readonly Dictionary<string, Type> s_prefabScripts = new Dictionary<string, Type>
		{
			{ "UI/Present/window(present)", typeof(EventLobbyPresent) },
			{ "UI/Option/window(setting)", typeof(EventLobbySetting) },
			{ "UI/Shop/window(shop)", typeof(EventLobbyShop) },
			{ "UI/Profile/window(profile)", typeof(EventLobbyProfile) },
			{ "UI/Character/window(character)", typeof(EventLobbyCharacter) },
			{ "UI/Dungeon/window(SelectAct)", typeof(WindowSelectAct) },
			{ "UI/Dungeon/window(StageInfo)", typeof(WindowStageInfo) },
			{ "UI/Dungeon/window(DeckAndFrendSelect)", typeof(WindowDeckAndFrendSelect) },
			{ "UI/ExtraMode/window(SelectExtraMode)", typeof(WindowSelectExtraMode) },
			{ "UI/Friend/window(FriendList)", typeof(WindowFriendList) },
			{ "UI/Friend/window(visit)", typeof(FriendVisit) },
			{ "UI/Codex/Panel(CharCodex)", typeof(WindowCharCodex) },
			{ "UI/PVP/Window(PVPInfo)", typeof(WindowPVPInfo) },
			{ "UI/Dungeon/window(StoryStageInfo)", typeof(WindowStoryStageInfo) },
			{ "UI/Chatting/window(chat)", typeof(WindowChatting) },
			{ "UI/Quest/window(quest)", typeof(WindowQuest) },
			{ "UI/Quest/QuestChild", typeof(InQuestInfoData) },
			{ "UI/Collection/window(collection)", typeof(WindowCollection) },
			{ "UI/Lobby/Window(PopupGacha)", typeof(PopupGacha) },
			{ "UI/Lobby/window(EventUI)", typeof(windowNoblessEvent) },
			{ "UI/Garmun/window(garmunRaid)", typeof(GarmunRaidReady) },
			{ "UI/Combination/window(combination)", typeof(WindowCombination) },
			{ "UI/Dungeon/Window(SecretParty)", typeof(WindowSecretReady) },
			{ "UI/Lobby/SecretRewardOpenPopup", typeof(SecretRewardOpenPopup) },
			{ "UI/Dungeon/Window(HallOfFame)", typeof(WindowHallOfFame) },
			{ "UI/Lobby/window(SpecialEvent)", typeof(WindowSpecialEvent) },
			{ "UI/Character/window(SoulweaponChoice)", typeof(WindowSoulweaponChoice) },
			{ "UI/Garmun/window(garmun)", typeof(EventLobbyGarmun) },
			{ "UI/PVP/Window(PVPAddInfo)", typeof(WindowPVPAddInfo) },
			{ "UI/Dungeon/window(WaveDungeonAddInfo)", typeof(WaveDungeonAddInfo) },
			{ "UI/PlayerSkill/window(PlayerSkill)", typeof(WindowPlayerSkill) },
			{ "UI/Dungeon/window(TowerDungeon)", typeof(WindowTowerDungeon) },
			{ "UI/Dungeon/window(FierceBattle)", typeof(WindowFierceBattle) },
			{ "UI/Dungeon/window(FierceBattleParty)", typeof(WindowFierceBattleParty) },
			{ "UI/Garmun/window(GarmunBattleParty)", typeof(OnGarmunBattleParty) },
			{ "UI/Garmun/window(battleMap)", typeof(windowGarmunBattleMap) },
			{ "UI/Garmun/window(garmunBattlePlay)", typeof(OnGarmunBattlePlay) },
			{ "UI/Improve/window(improve)", typeof(WindowImprove) },
			{ "UI/Dungeon/window(FierceBattleRewardInfo)", typeof(WindowFierceBattleRewardInfo) },
			{ "UI/Dungeon/window(FierceBattleMatching)", typeof(WindowFierceBattleMatching) },
			{ "UI/Dungeon/window(FierceBattleRank)", typeof(WindowFierceBattleRank) },
			{ "UI/Adventure/window(AdventureDeck)", typeof(WindowAdventureDeck) },
			{ "UI/Adventure/window(AdventureMap)", typeof(WindowAdventureMap) },
			{ "UI/Character/window(SubWeaponEquip)", typeof(WindowBase).Assembly.GetType("WindowSubWeaponEquip") },
			{ "UI/PowerWarfare/Window(PowerWarfareDeck)", typeof(WindowPowerWarfareDeck) },
			{ "UI/PowerWarfare/Window(PowerWarfareInfo)", typeof(WindowPowerWarfareInfo) },
			{ "UI/PowerWarfare/Window(PowerWarfarePlay)", typeof(WindowPowerWarfarePlay) },
			{ "UI/PowerWarfare/Window(PowerWarfareRank)", typeof(WindowPowerWarfareDetailInfo) },
			{ "UI/PowerWarfare/Window(PowerWarfareReward)", typeof(WindowPowerWarfareReward) },
			{ "UI/Costume/window(costume)", typeof(WindowCostume) },
			{ "UI/WorldBoss/Window(WorldBoss)", typeof(WindowWorldBoss) },
			{ "UI/WorldBoss/Window(WorldBossReady)", typeof(WindowWorldBossReady) },
			{ "UI/WorldBoss/Window(WorldBossDeck)", typeof(WindowWorldBossDeck) },
			{ "UI/WorldBoss/Window(WorldBossRewardInfo)", typeof(WindowWorldBossRewardInfo) },
			{ "UI/WorldBoss/Window(WorldBossRank)", typeof(WindowWorldBossRank) },
		};


		// The friend window's tabs (one toggle group, indexed as WindowFriendList.TAB_MODE) and its list's first row, whose buttons carry their index.
		static void FriendListPrefab(GameObject prefab)
		{
			// For i from 1 to 4, both the tab toggles and the first row's buttons are tagged with
			// m_Index i.
			for (int i = 1; i <= 4; i++)
			{
				NoblessToggle tab = prefab.transform.Find("btn (" + i + ")").gameObject.AddComponent<NoblessToggle>();
				tab.group = (int)NobDefine.UI_TOGGLE_GROUP.FriendList_Tab;
				tab.gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
				prefab.transform.Find("Scroll View/Grid/child/btn (" + i + ")").gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
			}
			prefab.transform.Find("Scroll View/Grid/child").gameObject.AddComponent<FriendListItemRenderer>();
		}

		// The visit window's button that shows the visited account's profile.
		static void FriendVisitPrefab(GameObject prefab)
		{
			UIButtonMessage profile = Blank("btnProfile", prefab.transform).AddComponent<UIButtonMessage>();
			profile.target = prefab;
			profile.functionName = "ShowFriendProfile";
		}

		// The guild window's attendance reward list: an entry per GuildAttendanceTable row, found by its index among the grid's children; the manager tab's join option toggles, one group.
		static void GarmunWindowPrefab(GameObject prefab)
		{
			prefab.transform.Find("RegisterUI/GarmunManager/Lb_RegisterMode/Toggle_Free").gameObject.AddComponent<NoblessToggle>().group = (int)NobDefine.UI_TOGGLE_GROUP.Guild_Tab;
			prefab.transform.Find("RegisterUI/GarmunManager/Lb_RegisterMode/Toggle_NonFree").gameObject.AddComponent<NoblessToggle>().group = (int)NobDefine.UI_TOGGLE_GROUP.Guild_Tab;
			// Counting starts at 1, so with 7 attendance rows the children are AttendReward (1)
			// through AttendReward (7).
			for (int i = 1; i <= Singleton<WorldData>.Instance.m_tableLoader.GuildAttendDic.Count; i++)
				Blank("AttendReward (" + i + ")", prefab.transform.Find("RegisterUI/GarmunInfo/AttendRewardList/grid")).AddComponent<OnAttendRewardObject>();
		}

		/// <summary>
		/// Clears five of EventLobbyGarmun's references plus the reward UI reference inside its
		/// battle info. It then adds one RaidRewardRender per guild raid score reward row and per
		/// guild raid ranking entry.
		/// </summary>
		static void GuildRaidPrefab(GameObject prefab)
		{
			// These fields were already filled with blank objects when EventLobbyGarmun was added;
			// here the references are set back to null.
			prefab.GetComponent<EventLobbyGarmun>().m_registerTab = null;
			prefab.GetComponent<EventLobbyGarmun>().m_createGarmunTab = null;
			prefab.GetComponent<EventLobbyGarmun>().m_infoUI = null;
			prefab.GetComponent<EventLobbyGarmun>().m_ManagerUI = null;
			prefab.GetComponent<EventLobbyGarmun>().m_raidUI = null;
			prefab.GetComponent<EventLobbyGarmun>().m_garmunBattleUI.m_battleInfo.m_trRewardUI = null;
			// Counting starts at 0, so 3 rows give item_0 through item_2. The score and rank grids
			// reuse the same names under different parents.
			for (int i = 0; i < Singleton<WorldData>.Instance.m_tableLoader.GuildRaidRewardDic.Count; i++)
				Blank("item_" + i, prefab.transform.Find("RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/ScoreReward/Grid")).AddComponent<RaidRewardRender>();
			for (int i = 0; i < Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.GUILDRAID_MODE).Count; i++)
				Blank("item_" + i, prefab.transform.Find("RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/RankReward/Grid")).AddComponent<RaidRewardRender>();
		}

		/// <summary>
		/// Four slot groups (both mains and both subs), each getting Slot0 through Slot3 with a
		/// UIPvpSlot. Two buff rows each get Buff0 through Buff3 with a sprite.
		/// </summary>
		static void GuildBattlePrefab(GameObject prefab)
		{
			foreach (string group in new[] { "MyMain", "EnemyMain", "MySub", "EnemySub" })
			{
				for (int i = 0; i < 4; i++)
					Blank("Slot" + i, prefab.transform.Find(group)).AddComponent<UIPvpSlot>();
			}
			foreach (string buffs in new[] { "BuffMy", "BuffEnemy" })
			{
				for (int i = 0; i < 4; i++)
					Blank("Buff" + i, prefab.transform.Find(buffs)).AddComponent<UISprite>();
			}
		}

		// The character window's lock button label; the viewer that shows an item got (a blood stone evolved, a soul weapon upgraded) with one item's renderer; the soul weapon window's tabs: the slots and label groups each finds among its children (the strengthen tab's before and after slots ahead of its SlotGroup of materials, the sell tab's sold ones).
		static void ItemWindowsPrefab(string path, GameObject prefab)
		{
			if (path == "UI/Character/window(character)")
				prefab.transform.Find("Menu/OnCharacterInfo/HighUI/ButtonGroup/LockButton/Label").gameObject.AddComponent<UILabel>();
			if (path == "UI/Gacha/itemGet")
				prefab.AddComponent<GachaViewerItem1>();
			// Everything below applies only to the sub weapon window.
			if (path != "UI/Character/window(SubWeaponEquip)")
				return;
			Transform tabs = prefab.transform.Find("TabPanel");
			foreach (string tab in new[] { "info", "Strengthen", "upgrade", "mix", "Sell" })
			{
				// The info tab gets 1 slot, Sell gets 10, and each of the other three tabs gets 2.
				int slots = tab == "info" ? 1 : tab == "Sell" ? 10 : 2;
				for (int i = 1; i <= slots; i++)
					Blank("Slot (" + i + ")", tabs.Find(tab)).AddComponent<LightWeightSlot>();
				if (tab == "upgrade" || tab == "mix")
				{
					for (int i = 1; i <= 2; i++)
						Blank("TextGroup (" + i + ")", tabs.Find(tab)).AddComponent<SubweaponItemInfoLabelGroup>();
				}
			}
			// The strengthen tab's SlotGroup gets five material slots, Slot (1) through Slot (5).
			for (int i = 1; i <= 5; i++)
				Blank("Slot (" + i + ")", tabs.Find("Strengthen/SlotGroup")).AddComponent<LightWeightSlot>();
		}

		/// <summary>
		/// Creates one icon per WORLDBOSS_DUNGE0N_TYPE, from WORLD_DUNGE0N_1_DEAD_CNT up to END.
		/// Each sits at WorldBossDungeon_n/WorldBossDungeonIcon_n, where n is the enum's integer
		/// value.
		/// </summary>
		static void WorldBossPrefab(GameObject prefab)
		{
			for (NobDefine.WORLDBOSS_DUNGE0N_TYPE type = NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT; type < NobDefine.WORLDBOSS_DUNGE0N_TYPE.END; type++)
				prefab.transform.Find("WorldBossDungeon_" + (int)type + "/WorldBossDungeonIcon_" + (int)type).gameObject.AddComponent<WorldBossMapDungeonIcon>().DungeonType = type;
		}

		/// <summary>
		/// The select button sends OnClickSelect to the OnCharacterSelect child, not to the window
		/// root.
		/// </summary>
		static void CharacterSelectPrefab(GameObject prefab)
		{
			UIButtonMessage select = prefab.transform.Find("Menu/OnCharacterSelect/HighUI/Btn_Select").gameObject.AddComponent<UIButtonMessage>();
			select.target = prefab.transform.Find("Menu/OnCharacterSelect").gameObject;
			select.functionName = "OnClickSelect";
		}

		static void GachaViewerPrefab(GameObject prefab, string mode)
		{
			// The viewer type is GachaViewer followed by the mode with its first letter
			// upper-cased, so char10 looks for GachaViewerChar10. If no such type exists, the base
			// GachaViewer is used.
			Type viewer = typeof(GachaViewer).Assembly.GetType("GachaViewer" + char.ToUpper(mode[0]) + mode.Substring(1)) ?? typeof(GachaViewer);
			// Skipped when the prefab already holds a GachaViewer or a subclass of it, so a viewer
			// added earlier for the same path is kept.
			if (prefab.GetComponents<GachaViewer>().Length == 0)
				prefab.AddComponent(viewer);
			prefab.transform.Find("Standby").gameObject.AddComponent<UIButtonMessage>();
			// The mode test sits in the loop condition, so only char10 gets its ten result items;
			// every other mode adds none.
			for (int i = 1; mode == "char10" && i <= 10; i++)
				Blank("Item (" + i + ")", prefab.transform.Find("Result/highUI")).AddComponent<GachaItemRenderer>();
		}

		// The adventure windows' lists: the map's first place (its reward slots, the conditions it asks for and the heroes it holds) and the deck's lengths, rewards and conditions.
		static void AdventurePrefab(GameObject prefab, string path)
		{
			if (path == "UI/Adventure/window(AdventureMap)")
			{
				Transform place = Blank("Item", prefab.transform.Find("Scroll View")).transform;
				place.gameObject.AddComponent<AdventureMapItemRenderer>();
				for (int i = 0; i < 8; i++)
				{
					Blank("Back" + i, place.Find("RewardGroup/Grid")).AddComponent<UISprite>();
					Blank("Condition" + i, place.Find("ConditionGroup/Grid")).AddComponent<AdventureConditionTypeItem>();
					Blank("Hero" + i, place.Find("UseGroup/Grid")).AddComponent<AdventureConditionTypeItem>();
				}
				return;
			}
			// Any adventure window other than the map comes here. It gets three time buttons,
			// three common and three success rewards, and three conditions, numbered 1 to 3.
			for (int i = 1; i <= 3; i++)
			{
				Blank("btnTime" + i, prefab.transform.Find("TimeGrid")).AddComponent<NoblessButton>();
				Blank("Reward" + i, prefab.transform.Find("RewardGroup/commonGrid")).AddComponent<AdventureRewardItemRenderer>();
				Blank("Reward" + i, prefab.transform.Find("RewardGroup/SuccessGrid")).AddComponent<AdventureRewardItemRenderer>();
				Blank("Condition" + i, prefab.transform.Find("ConditionGroup/Grid")).AddComponent<AdventureConditionTypeItem>();
			}
		}

		// The story act carousel and stage list, the act's star reward boxes, and the extra dungeons' toggles and lists, as their prefabs hold them.
		static void DungeonPrefab(string path, GameObject prefab)
		{
			// Every CameraAnimation/ prefab gets a C_Pivot child whose Animation holds an empty
			// clip named Take 001.
			if (path.StartsWith("CameraAnimation/"))
				Blank("C_Pivot", prefab.transform).AddComponent<Animation>().AddClip(new AnimationClip { name = "Take 001" }, "Take 001");
			if (path == "UI/Dungeon/ActSelectCamera")
			{
				prefab.AddComponent<Camera>();
				GameObject carousel = Blank("Carousel", prefab.transform);
				carousel.AddComponent<Carousel.AbstractCarousel>();
				carousel.AddComponent<Carousel.CarouselCenterOnChild>();
				carousel.AddComponent<Carousel.InertialMotor>();
				// Creates one Act child per distinct groupIndex among story mode maps, in table
				// order. For example, maps in groups 1, 1 and 2 give Act1 and Act2.
				foreach (int act in Singleton<WorldData>.Instance.m_tableLoader.MapInfoDataDic.Values.Where(map => map.mode == noblesse.Define.DungeonMode.STORY_MODE).Select(map => map.groupIndex).Distinct())
					Blank("Act" + act, carousel.transform).AddComponent<ActComponent>();
			}
			else if (path == "UI/Dungeon/window(StoryStageInfo)")
			{
				// Always twenty stage rows, Stage1 through Stage20, and four star reward boxes,
				// whatever the tables hold.
				for (int i = 1; i <= 20; i++)
					Blank("Stage" + i, prefab.transform.Find("Scroll View/Grid")).AddComponent<StoryStageItemRenderer>();
				for (int i = 1; i <= 4; i++)
					Blank("Box" + i, prefab.transform.Find("StarRewardWidget/SliderGroup")).AddComponent<NoblessButton>();
			}
			else if (path == "UI/Dungeon/window(DeckAndFrendSelect)")
				Blank("child", prefab.transform.Find("Friend/FriendList/Grid")).AddComponent<FriendSelectItemRenderer>();
			else if (path == "UI/Dungeon/window(StageInfo)")
			{
				// In both widgets, the Type and Difficult groups each get toggles 1 to 3, and only
				// index 1 starts active.
				foreach (string widget in new[] { "Widget/DailyModeWidget", "Widget/EventMapWidget" })
				{
					for (int i = 1; i <= 3; i++)
					{
						foreach (string group in new[] { "Type", "Difficult" })
						{
							GameObject toggle = Blank(group + i, prefab.transform.Find(widget + "/" + group));
							toggle.AddComponent<UIToggle>().startsActive = i == 1;
							toggle.AddComponent<UIToggleAddOn>().m_Index = i;
						}
					}
				}
			}
		}

		static void FierceBattlePrefab(GameObject prefab, string path)
		{
			if (path == "UI/Dungeon/window(FierceBattle)")
			{
				for (int i = 0; i < 5; i++)
				{
					GameObject spot = prefab.transform.Find("Spot" + i).gameObject;
					spot.AddComponent<NoblessButton>().setMethod(spot, "OnClickSpot");
				}
				// Each button's name comes from its method: OnClickPartyView becomes BtnPartyView.
				// Each button calls its method on the window root.
				foreach (string button in new[] { "OnClickPartyView", "OnClickRankingInfo", "OnClickRewardInfo" })
					prefab.transform.Find(button.Replace("OnClick", "Btn")).gameObject.AddComponent<NoblessButton>().setMethod(prefab, button);
				// The season rank popup, filled in when the window script was added, starts
				// hidden.
				prefab.GetComponent<WindowFierceBattle>().m_seasonRankPopup.gameObject.SetActive(false);
			}
			if (path == "UI/Dungeon/window(FierceBattleRewardInfo)")
			{
				for (int i = 1; i <= 2; i++)
				{
					UIToggle tab = prefab.transform.Find("btnTab_" + i).gameObject.AddComponent<UIToggle>();
					// Both tabs get group 60, and tab 1 starts active.
					tab.group = 60;
					tab.startsActive = i == 1;
				}
			}
			if (path == "UI/Dungeon/FierceBattleUI")
			{
				for (int i = 0; i < 8; i++)
					prefab.transform.Find((i < 4 ? "MyMain/Slot" : "EnemyMain/Slot") + i % 4).gameObject.AddComponent<UIPvpSlot>();
			}
		}

		// The character window's deck markers (the hero card's deck list and the team tabs, each naming its DECK_NUM), its team slots' deck positions and the combination panel's button.
		static void CharacterWindowPrefab(GameObject prefab)
		{
			// Deck_1 through Deck_MAX_DECK_KIND each hold their number cast to DECK_NUM. The team
			// buttons below run only up to USE_DECK_KIND.
			for (int i = 1; i <= NobDefine.Constant.MAX_DECK_KIND; i++)
				prefab.transform.Find("Menu/OnCharacterInfo/HighUI/InDeckPos/Deck_" + i).gameObject.AddComponent<IncludeDeckNum>().deckNum = (NobDefine.DECK_NUM)i;
			for (int i = 1; i <= NobDefine.Constant.USE_DECK_KIND; i++)
				prefab.transform.Find("Menu/OnTeamSetting/Button_Deck" + i).gameObject.AddComponent<DeckNumData>().m_deckNum = (NobDefine.DECK_NUM)i;
			// The component hook never adds SetDeckPosition, so this is where the slots get it. A
			// slot's name is its position's value minus one, so a position with value 1 uses
			// slot_deck0.
			for (NobDefine.DECK_POS position = NobDefine.DECK_POS.FRONT; position <= NobDefine.DECK_POS.BACK; position++)
				prefab.transform.Find("Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck" + ((int)position - 1)).gameObject.AddComponent<SetDeckPosition>().m_deckPosition = position;
			prefab.transform.Find("Menu/OnCharacterCombination/Btn_Select").gameObject.AddComponent<NoblessButton>().setMethod(prefab.transform.Find("Menu/OnCharacterCombination").gameObject, "OnClickCombination");
		}

		// The codex's list item (the template it clones per hero group) and its season tab.
		static void CodexPrefab(GameObject prefab)
		{
			// Both objects are grown by the child hook, because the prefab is blank. Their toggles
			// get no group.
			GameObject item = prefab.transform.Find("highui/Scroll View/Grid/child").gameObject;
			item.AddComponent<UIToggle>();
			item.AddComponent<UIToggleAddOn>();
			item.AddComponent<CodexItemRenderer>();
			GameObject season = prefab.transform.Find("highui/Grid/season").gameObject;
			season.AddComponent<UIToggle>();
			season.AddComponent<UIToggleAddOn>();
			Blank("Label", season.transform).AddComponent<UILabel>();
		}

		static void LobbyExtrasPrefab(string path, GameObject prefab)
		{
			if (path == "UI/Lobby/window(EventUI)")
			{
				for (int i = 1; i <= 4; i++)
				{
					NoblessToggle tab = prefab.transform.Find("Menu/Toggle_" + i).gameObject.AddComponent<NoblessToggle>();
					tab.group = (int)NobDefine.UI_TOGGLE_GROUP.MAX;
					tab.gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
				}
				// Six blank children named 0 through 5 each hold an AchieveRewardData.
				for (int i = 0; i < 6; i++)
					Blank(i.ToString(), prefab.transform.Find("EventAchieve/ChildList/Grid/Group")).AddComponent<AchieveRewardData>();
			}
			if (path != "UI/Option/window(setting)")
				return;
			// Creates one set of toggles per OptionManager.Group before max. Options from
			// push_sdk_night through push_local_guild sit under AlramPanel; all others sit under
			// SystemPanel.
			for (OptionManager.Group option = OptionManager.Group.GraphicQuality; option < OptionManager.Group.max; option++)
			{
				Transform panel = prefab.transform.Find(option >= OptionManager.Group.push_sdk_night && option <= OptionManager.Group.push_local_guild ? "AlramPanel" : "SystemPanel");
				// GraphicQuality and FrameRate get three value toggles (0 to 2); every other
				// option gets two (0 and 1).
				for (int value = 0; value < (option == OptionManager.Group.GraphicQuality || option == OptionManager.Group.FrameRate ? 3 : 2); value++)
				{
					GameObject toggle = Blank(value.ToString(), panel.Find(option.ToString()));
					// The group is 100 plus the option's value, so different options get different
					// groups; an option with value 3 gets group 103.
					toggle.AddComponent<UIToggle>().group = 100 + (int)option;
					SettingToggleValue setting = toggle.AddComponent<SettingToggleValue>();
					setting.m_group = option;
					setting.m_value = value;
				}
			}
		}

		static void ExtraDungeonPrefab(string path, GameObject prefab)
		{
			if (path == "UI/Dungeon/window(StageInfo)")
			{
				Blank("child", prefab.transform.Find("Widget/WaveRankWidget/Scroll View/Grid")).AddComponent<WaveRankItemRenderer>();
				foreach (string tab in new[] { "btnRankTop", "btnRankFriend" })
				{
					UIToggle rank = prefab.transform.Find("Widget/WaveRankWidget/" + tab).gameObject.AddComponent<UIToggle>();
					rank.group = (int)NobDefine.UI_TOGGLE_GROUP.Wave_Rank_Tab;
					// btnRankTop starts on and btnRankFriend starts off; both are in the
					// Wave_Rank_Tab group.
					rank.startsActive = tab == "btnRankTop";
				}
				GameObject secret = Blank("child", prefab.transform.Find("Widget/SecretListWidget/Scroll View/Grid"));
				secret.AddComponent<UIToggle>();
				secret.AddComponent<UIToggleAddOn>();
				secret.AddComponent<SecretListItemRenderer>();
			}
			else if (path == "UI/Dungeon/Window(SecretParty)")
			{
				Blank("child", prefab.transform.Find("Friend/FriendList/Grid")).AddComponent<FriendSelectItemRenderer>();
				SecretFriendListWidget friends = prefab.transform.Find("Friend").gameObject.AddComponent<SecretFriendListWidget>();
				// Adding SecretFriendListWidget triggered the fill, which created blank objects
				// for these two fields. They are destroyed at once and the fields are set back to
				// null.
				UnityEngine.Object.DestroyImmediate(friends.m_selectedSlot.gameObject);
				UnityEngine.Object.DestroyImmediate(friends.m_selectedItem.gameObject);
				friends.m_selectedSlot = null;
				friends.m_selectedItem = null;
			}
			else if (path == "UI/Dungeon/window(WaveDungeonAddInfo)")
			{
				for (int i = 1; i <= 5; i++)
					Blank("item (" + i + ")", prefab.transform.Find("beforeInfo")).AddComponent<WaveBeforeInfoItem>();
			}
			else if (path == "UI/Dungeon/Window(HallOfFame)")
			{
				for (int i = 1; i <= 5; i++)
					prefab.transform.Find("Grid/btnTab (" + i + ")").gameObject.AddComponent<UIToggle>();
				// ScrollView gets a UIGrid, and a single Slot row with a RankSlot and a button
				// goes under it.
				GameObject slot = Blank("Slot", prefab.transform.Find("ScrollView").gameObject.AddComponent<UIGrid>().transform);
				slot.AddComponent<RankSlot>();
				slot.AddComponent<NoblessButton>();
			}
		}

		// The functions an animation clip calls when it ends.
		static readonly Dictionary<string, string[]> s_clipEvents = new Dictionary<string, string[]>
		{
			{ "Dungeon_UI_SectorStart", new[] { "ShowSequence" } },
			{ "Dungeon_UI_BossAppear", new[] { "OnFinishEffect" } },
		};

		/// <summary>
		/// Throws KeyNotFoundException for a name not in s_clipEvents. The missingAsset hook checks
		/// the key first, and the BossAppear call passes a listed name.
		/// </summary>
		static AnimationClip Clip(string name)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			// Each listed function becomes one event at time clip.length.
			clip.events = s_clipEvents[name].Select(function => new AnimationEvent { functionName = function, time = clip.length }).ToArray();
			return clip;
		}

		// The character animator's states and the behaviours that drive them.
		static readonly RuntimeAnimatorController s_characterController = new RuntimeAnimatorController
		{
			stateBehaviours = new Dictionary<string, StateMachineBehaviour[]>
			{
				{ "Idle", new StateMachineBehaviour[] { new StateIdle() } },
				{ "Run", new StateMachineBehaviour[] { new StateRun() } },
				{ "Fly", new StateMachineBehaviour[] { new StateFly() } },
				{ "Attack1", new StateMachineBehaviour[] { new StateAttack1() } },
				{ "Attack2", new StateMachineBehaviour[] { new StateAttack2() } },
				{ "Hit", new StateMachineBehaviour[] { new StateHitted() } },
				{ "Die", new StateMachineBehaviour[] { new StateDie() } },
				{ "Sk1", new StateMachineBehaviour[] { new StateSkill() } },
				{ "Sk2", new StateMachineBehaviour[] { new StateSkill() } },
				{ "Sk3", new StateMachineBehaviour[] { new StateSkill() } },
				{ "Sk4", new StateMachineBehaviour[] { new StateSkill() } },
				{ "ExSkill", new StateMachineBehaviour[] { new StateSkill() } },
				{ "Stun", new StateMachineBehaviour[] { new StateStun() } },
				{ "Win", new StateMachineBehaviour[] { new StateWin() } },
				{ "KnockDown", new StateMachineBehaviour[] { new StateKnockdown() } },
				{ "Revive", new StateMachineBehaviour[] { new StateRevive() } },
				{ "SkillWait", new StateMachineBehaviour[] { new StateSkillWait() } },
				{ "BossAppear", new StateMachineBehaviour[] { new StateBossAppear() } },
			}
		};

		/// <summary>
		/// Counts the FillFields calls currently in progress; componentCreated fills fields only
		/// while this is below 3.
		/// </summary>
		static int s_filling;

		// What a scene would wire into a script's serialized fields: a blank object of the field's type, an empty array.
		static void FillFields(Component component)
		{
			s_filling++;
			// Walks from the concrete type up to, but not including, MonoBehaviour, because
			// DeclaredOnly returns only each class's own fields. This is how private fields of
			// base classes are reached.
			for (Type type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public fields and fields marked SerializeField are filled, matching
					// Unity's serialization rule.
					if (!field.IsPublic && field.GetCustomAttributes(typeof(SerializeField), true).Length == 0)
						continue;
					Type fieldType = field.FieldType;
					// A null array becomes an empty array of the element type, so loops over it
					// run zero times.
					if (fieldType.IsArray && field.GetValue(component) == null)
						field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
					// Skips fields already set, abstract field types, and any type that is neither
					// a GameObject nor a Component.
					if (field.GetValue(component) != null || fieldType.IsAbstract || !(fieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(fieldType)))
						continue;
					GameObject blank = Blank(field.Name, component.transform);
					// The blank child is named after the field. A GameObject field gets the child
					// itself, a Transform field gets its transform, and any other component type
					// gets a new component on it, which re-enters componentCreated.
					field.SetValue(component, fieldType == typeof(GameObject) ? blank : fieldType == typeof(Transform) ? blank.transform : (object)blank.AddComponent(fieldType));
				}
			}
			s_filling--;
		}

		static bool IsBlank(GameObject go)
		{
			return go.GetComponents<BlankPlaceholder>().Length > 0;
		}

		static GameObject Blank(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			// A null parent leaves the object at the scene root.
			if (parent != null)
				go.transform.SetParent(parent, false);
			// componentCreated skips BlankPlaceholder itself, so marking an object does not start
			// a fill.
			go.AddComponent<BlankPlaceholder>();
			return go;
		}

		public static string Scene { get { return SceneManager.GetActiveScene().name; } }

		/// <summary>
		/// Steps the engine one frame at a time, sleeping for one frame time between steps, until
		/// the seconds pass or the engine quits. With a frameTime of 0.02, a 1 s wait makes about
		/// 50 steps.
		/// </summary>
		public static void Wait(float seconds)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (DateTime.UtcNow < end && !Engine.hasQuit)
			{
				Engine.Step();
				Thread.Sleep((int)(Engine.frameTime * 1000));
			}
		}

		/// <summary>
		/// The condition is checked before each frame, so one that is already true returns true
		/// without stepping. False means the time ran out or the engine quit.
		/// </summary>
		public static bool WaitUntil(Func<bool> condition, float seconds)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.UtcNow >= end || Engine.hasQuit)
					return false;
				Wait(Engine.frameTime);
			}
			return true;
		}

		static IEnumerable<Transform> All()
		{
			return Paths().Select(p => p.Key);
		}

		// Each active object with the path a command names it by: the n-th active one of same-named siblings is NAME#n (the first is NAME).
		static IEnumerable<KeyValuePair<Transform, string>> Paths()
		{
			// Walks depth first, visiting each parent before its children. Siblings are pushed in
			// reverse so they pop in their own order, so A with children B and C yields A, A/B,
			// B's subtree, then A/C. Inactive objects drop out together with their whole subtree.
			Stack<KeyValuePair<Transform, string>> open = new Stack<KeyValuePair<Transform, string>>(Numbered(Engine.rootObjects.Select(go => go.transform), string.Empty).Reverse());
			while (open.Count > 0)
			{
				KeyValuePair<Transform, string> t = open.Pop();
				yield return t;
				if (t.Key.childCount > 0)
					foreach (KeyValuePair<Transform, string> child in Numbered(Enumerable.Range(0, t.Key.childCount).Select(i => t.Key.GetChild(i)), t.Value + "/").Reverse())
						open.Push(child);
			}
		}

		/// <summary>
		/// Only active siblings are counted. A second active Item becomes Item#2, and an inactive
		/// Item between the two takes no number.
		/// </summary>
		static IEnumerable<KeyValuePair<Transform, string>> Numbered(IEnumerable<Transform> siblings, string parent)
		{
			Dictionary<string, int> seen = new Dictionary<string, int>();
			List<KeyValuePair<Transform, string>> named = new List<KeyValuePair<Transform, string>>();
			foreach (Transform t in siblings.Where(t => t.gameObject.activeInHierarchy))
			{
				int n;
				seen[t.name] = n = seen.TryGetValue(t.name, out n) ? n + 1 : 1;
				named.Add(new KeyValuePair<Transform, string>(t, parent + t.name + (n > 1 ? "#" + n : string.Empty)));
			}
			return named;
		}

		/// <summary>
		/// Builds the full path from the root, including inactive objects and with no #n suffixes.
		/// It is used only for the UI Root camera test.
		/// </summary>
		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		// The path that show prints for an active object and that click and type take.
		public static string CommandPath(GameObject target)
		{
			// Returns null when the target is inactive or not in the scene.
			return Paths().FirstOrDefault(p => p.Key.gameObject == target).Value;
		}

		public static GameObject Find(string path)
		{
			// A #1 closing a segment is dropped, because the first object of a name has no suffix:
			// Menu/Item#1 reads as Menu/Item, while Item#10 is left alone.
			path = System.Text.RegularExpressions.Regex.Replace(path, "#1(?=/|$)", string.Empty);
			// An exact path wins. Otherwise the first object, in depth-first order, whose path
			// ends with /path is used, so Btn_Ok matches Camera/Popup/Btn_Ok.
			Transform found = Paths().FirstOrDefault(p => p.Value == path).Key ?? Paths().FirstOrDefault(p => p.Value.EndsWith("/" + path)).Key;
			return found == null ? null : found.gameObject;
		}

		// A user waits while the game's network indicator covers the screen; while the tutorial's indicator covers it, a click is a touch the tutorial takes.
		public static bool Click(string path)
		{
			// Waits up to 30 seconds for every root named Indicator to become inactive, then
			// clicks even if the wait timed out.
			WaitUntil(() => !Engine.rootObjects.Any(go => go.name == "Indicator" && go.activeInHierarchy), 30);
			return Click(Find(path));
		}

		public static bool Click(GameObject target)
		{
			TutorialUI tutorial = Tutorial();
			// With no tutorial up, or for a null or inactive target, the click goes straight to
			// UIButton.Click.
			if (tutorial == null || target == null || !target.activeInHierarchy)
				return UIButton.Click(target);
			// Otherwise a real mouse press is simulated at the target's screen point, using the
			// tutorial's private click camera.
			Camera camera = (Camera)typeof(TutorialUI).GetField("m_clickCamera", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tutorial);
			// A blank target without a collider gets a 1 by 1 box collider on the UI layer, so a
			// ray from the camera can hit it.
			if (IsBlank(target) && target.GetComponents<Collider>().Length == 0)
			{
				target.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0f);
				target.layer = LayerMask.NameToLayer("UI");
			}
			// With no camera, the press lands at screen point 0,0.
			Input.mousePosition = camera == null ? Vector3.zero : camera.WorldToScreenPoint(target.transform.position);
			// Press and release are one frame apart, and a frame step follows the release. This
			// branch always returns true.
			Input.PressKey(KeyCode.Mouse0);
			Wait(Engine.frameTime);
			Input.ReleaseKey(KeyCode.Mouse0);
			Wait(Engine.frameTime);
			return true;
		}

		// The tutorial's screen while its indicator covers the screen, and the object its pointer shows.
		static TutorialUI Tutorial()
		{
			// Returns the first TutorialUI in path order whose private m_indicator is an enabled
			// BoxCollider, or null if there is none.
			return All().SelectMany(t => t.GetComponents<TutorialUI>()).FirstOrDefault(ui => typeof(TutorialUI).GetField("m_indicator", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui) is BoxCollider indicator && indicator.enabled);
		}

		public static GameObject TutorialTarget()
		{
			TutorialUI tutorial = Tutorial();
			// Read from the tutorial's private m_clickObject; an inactive target counts as none.
			GameObject target = tutorial == null ? null : (GameObject)typeof(TutorialUI).GetField("m_clickObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tutorial);
			return target != null && target.activeInHierarchy ? target : null;
		}

		public static bool Type(string path, string text)
		{
			// Accepts the same path forms as Find, including suffix matching and #n.
			return UIInput.Type(Find(path), text);
		}

		public static List<string> Labels()
		{
			// Returns each active object's non-empty UILabels as "path: text", in depth-first
			// order.
			return Paths().SelectMany(p => p.Key.GetComponents<UILabel>().Where(l => !string.IsNullOrEmpty(l.text)).Select(l => p.Value + ": " + l.text)).ToList();
		}

		// The scene, the Lobby's menu buttons, the open windows and popups (each window LobbyUIManager holds open, whatever its script's name), the active labels, the active toggles' states and what the tutorial points at.
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene: " + Scene);
			List<KeyValuePair<Transform, string>> shown = Paths().ToList();
			// Menu lines are the direct children of a root named Menu, which is the structure
			// LobbyMenu builds.
			List<string> menu = shown.Where(p => p.Value.StartsWith("Menu/") && p.Key.parent != null && p.Key.parent.parent == null).Select(p => p.Value).ToList();
			if (menu.Count > 0)
				sb.AppendLine("menu: " + string.Join(" ", menu));
			// Windows that LobbyUIManager keeps in openUIList, taken by their m_windowBase, count
			// as open even when their type name lacks window, popup or MsgBox.
			HashSet<MonoBehaviour> lobbyWindows = new HashSet<MonoBehaviour>(shown.SelectMany(p => p.Key.GetComponents<LobbyUIManager>()).SelectMany(manager => manager.openUIList).Select(window => (MonoBehaviour)window.m_windowBase).Where(window => window != null));
			foreach (KeyValuePair<Transform, string> t in shown)
			{
				foreach (MonoBehaviour b in t.Key.GetComponents<MonoBehaviour>())
				{
					// Popup lists are never listed. The quit window is listed only while its
					// m_ApplicationQuit object is active.
					if (b is UIPopupList || b is WindowApplicationQuit quit && (quit.m_ApplicationQuit == null || !quit.m_ApplicationQuit.activeInHierarchy))
						continue;
					// A message box counts only while GetIsShow is true, and an item info popup
					// only while its SubItem child is active.
					if (b is CommonMsgBox box && !box.GetIsShow() || b is SimpleItemInfoPopup && !b.transform.Find("SubItem").gameObject.activeSelf)
						continue;
					string type = b.GetType().Name;
					// window and popup match in any case; MsgBox matches only with exactly that
					// case.
					if (lobbyWindows.Contains(b) || type.IndexOf("window", StringComparison.OrdinalIgnoreCase) >= 0 || type.IndexOf("popup", StringComparison.OrdinalIgnoreCase) >= 0 || type.IndexOf("MsgBox", StringComparison.Ordinal) >= 0)
						sb.AppendLine("open: " + type + " (" + t.Value + ")");
				}
			}
			foreach (string label in Labels())
				sb.AppendLine("label " + label);
			// Each UIToggle on an active object is listed as on or off.
			foreach (string toggle in shown.SelectMany(p => p.Key.GetComponents<UIToggle>().Select(t => p.Value + ": " + (t.value ? "on" : "off"))))
				sb.AppendLine("toggle " + toggle);
			if (TutorialTarget() != null)
				sb.AppendLine("tutorial points at " + CommandPath(TutorialTarget()));
			return sb.ToString();
		}

		// click PATH takes the rest of the line as PATH; in type PATH TEXT the PATH is the longest start of the rest that names an object to type into, the TEXT what follows it.
		public static bool Command(string line, TextWriter output)
		{
			// Splits at the first space only, so words[1] keeps any later spaces. An empty line
			// does nothing and returns true.
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0])
			{
				case "click":
					// For an empty path, the && stops Click from being called at all.
					output.WriteLine(rest.Length > 0 && Click(rest) ? "clicked " + rest : "nothing to click: " + line);
					break;
				case "tap":
					GameObject pointed = TutorialTarget();
					string at = pointed == null ? null : CommandPath(pointed);
					output.WriteLine(pointed != null && Click(pointed) ? "tapped " + at : "the tutorial points at nothing");
					break;
				case "type":
					// Shortens the candidate path at each space, starting from the right, until it
					// names an object with a UIInput on it or below it. For "Panel/Name Bob Smith"
					// it tries the whole string, then "Panel/Name Bob", then "Panel/Name", leaving
					// "Bob Smith" as the text. When no space is left, LastIndexOf returns -1 and
					// the loop stops.
					int end = rest.Length;
					while (end > 0 && !(Find(rest.Substring(0, end)) is GameObject input && (input.GetComponent<UIInput>() != null || input.GetComponentInChildren<UIInput>() != null)))
						end = rest.LastIndexOf(' ', end - 1);
					// If end equals the length, the whole rest named the input and the typed text
					// is empty.
					output.WriteLine(end > 0 && Type(rest.Substring(0, end), end < rest.Length ? rest.Substring(end + 1) : string.Empty) ? "typed into " + rest.Substring(0, end) : "nothing to type into: " + line);
					break;
				case "wait":
					// An empty argument waits 1 second. Seconds are parsed with the invariant
					// culture, so 0.5 works under any locale; a malformed number throws
					// FormatException.
					Wait(rest.Length > 0 ? float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture) : 1f);
					break;
				case "show":
					output.Write(Show());
					break;
				case "quit":
					// quit is the only command that returns false.
					return false;
				default:
					// Unknown commands print the usage line and still return true.
					output.WriteLine("commands: click PATH | tap | type PATH TEXT | wait SECONDS | show | quit");
					break;
			}
			return true;
		}
	}
}
