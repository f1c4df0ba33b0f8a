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

	public static class GamePlayer
	{
		public static void Start(string server, string chatServer)
		{
			Setup(server, chatServer);
			SceneManager.LoadScene("Intro");
		}

		// The player's side of the engine: the address setting, blank scene objects and prefabs, and the scenes' start objects.
		public static void Setup(string server, string chatServer)
		{
			BuildDefine.LocalServer = server;
			BuildDefine.LocalChatServer = chatServer;
			Engine.missingChild = (parent, name) => IsBlank(parent.gameObject) ? Blank(name, parent).transform : null;
			Engine.missingComponent = (go, type) => IsBlank(go) && !type.IsAbstract && typeof(Component).IsAssignableFrom(type) && !(type == typeof(Collider2D) && go.GetComponents<Collider>().Length > 0) && type != typeof(SetDeckPosition) ? go.AddComponent(type) : null;
			Engine.componentCreated = component =>
			{
				if (!(component is BlankPlaceholder) && IsBlank(component.gameObject) && s_filling < 3)
					FillFields(component);
				if (component is UIPopupList && IsBlank(component.gameObject))
					((UIPopupList)component).items.AddRange(Enum.GetNames(typeof(NobDefine.ItemFilterType)));
				if (component is Renderer && IsBlank(component.gameObject))
					((Renderer)component).sharedMaterial = new Material(Shader.Find("Standard"));
				if (component is Camera && IsBlank(component.gameObject) && PathOf(component.transform).Contains("UI Root"))
				{
					((Camera)component).orthographic = true;
					((Camera)component).nearClipPlane = -10f;
					((Camera)component).farClipPlane = 10f;
				}
			};
			Resources.missingAsset = (path, type) =>
			{
				if (path.StartsWith("Animation/") && s_clipEvents.ContainsKey(path.Substring(10)))
					return Clip(path.Substring(10));
				GameObject prefab = Resources.Placeholder(path, type) as GameObject;
				Type script;
				if (prefab != null)
					prefab.AddComponent<BlankPlaceholder>();
				if (prefab != null && s_prefabScripts.TryGetValue(path, out script))
					prefab.AddComponent(script);
				if (prefab != null && path.StartsWith("Character/"))
					prefab.AddComponent<Animator>().runtimeAnimatorController = s_characterController;
				if (prefab != null && path == "UI/Garmun/window(garmun)")
				{
					prefab.GetComponent<EventLobbyGarmun>().m_garmunBattleUI = prefab.transform.Find("RegisterUI/GarmunBattle").GetComponent<OnGarmunBattle>();
					prefab.GetComponent<EventLobbyGarmun>().m_garmunBattleUI.gameObject.SetActive(false);
					prefab.transform.Find("NonRegisterUI/CreateGarmunTab/RegisterModeToggle/Toggle_Free").gameObject.AddComponent<NoblessToggle>().group = 1;
					prefab.transform.Find("NonRegisterUI/CreateGarmunTab/RegisterModeToggle/Toggle_NonFree").gameObject.AddComponent<NoblessToggle>().group = 1;
				}
				if (prefab != null && path == "UI/ExtraMode/window(SelectExtraMode)")
				{
					for (NobDefine.EXTRA_STAGE_TYPE stage = NobDefine.EXTRA_STAGE_TYPE.Daily; stage < NobDefine.EXTRA_STAGE_TYPE.Max; stage++)
						Blank(stage.ToString(), prefab.transform).AddComponent<ExtraStageItem>().m_Type = stage;
				}
				if (prefab != null && path == "UI/Friend/window(FriendList)")
					FriendListPrefab(prefab);
				if (prefab != null && path == "UI/Character/window(character)")
				{
					for (NobDefine.DECK_POS position = NobDefine.DECK_POS.FRONT; position <= NobDefine.DECK_POS.BACK; position++)
						prefab.transform.Find("Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck" + ((int)position - 1)).gameObject.AddComponent<SetDeckPosition>().m_deckPosition = position;
				}
				if (prefab != null && path == "UI/Dungeon/ActSelectCamera")
					ActSelectPrefab(prefab);
				if (prefab != null && path == "UI/Dungeon/window(DeckAndFrendSelect)")
					Blank("Friend", prefab.transform.Find("Friend/FriendList/Grid")).AddComponent<FriendSelectItemRenderer>();
				if (prefab != null && path == "UI/Dungeon/window(StoryStageInfo)")
					Blank("Stage", prefab.transform.Find("Scroll View/Grid")).AddComponent<StoryStageItemRenderer>();
				if (prefab != null && path == "Dungeon/UI Root")
				{
					prefab.transform.Find("Camera/Panel_Base/CommonUI/SkillDescPanel/Background").gameObject.AddComponent<UISprite>();
					prefab.transform.Find("Camera/Panel_BossAppear").gameObject.AddComponent<Animation>().clip = Clip("Dungeon_UI_BossAppear");
				}
				return prefab;
			};
			SceneManager.sceneBuilders["Intro"] = () => Blank("Intro", null).AddComponent<IntroManager>();
			SceneManager.sceneBuilders["Patch"] = () => Blank("Patch", null).AddComponent<AssetBundleDownloaderViewModel>();
			SceneManager.sceneBuilders["Login"] = () =>
			{
				Blank("UI Root", null).transform.Find("Camera/window(CommonBox)").gameObject.AddComponent<CommonMsgBox>();
				Blank("Login", null).AddComponent<LoginManager>();
			};
			SceneManager.sceneBuilders["EmptyLoading"] = () => { };
			SceneManager.sceneBuilders["Lobby"] = () =>
			{
				GameObject manager = new GameObject("LobbyUIManager");
				manager.transform.SetParent(Blank("UI Root", null).transform, false);
				manager.transform.parent.Find("Camera/LeftPanel/Group_L").gameObject.AddComponent<TweenPosition>();
				manager.transform.parent.Find("Camera/LeftPanel/Group_R").gameObject.AddComponent<TweenPosition>();
				LobbyMenu(manager.AddComponent<LobbyUIManager>());
			};
			SceneManager.missingBuilder = name => !name.StartsWith("Theme_") ? null : (Action)(() =>
			{
				foreach (NobTableData.MapInfoData map in Singleton<WorldData>.Instance.m_tableLoader.MapInfoDataDic.Values.Where(map => map.sceneName == name && GameObject.Find(map.mapPath) == null))
					Blank(map.mapPath, null);
			});
		}

		// The Lobby scene's menu: a button per window that LobbyUIManager registers, named by its UI_Type, whose click hands the button to LobbyUIManager.Open(GameObject), and the back button that calls CloseWindow.
		static void LobbyMenu(LobbyUIManager manager)
		{
			GameObject menu = new GameObject("Menu");
			IDictionary<NobDefine.UI_Type, newUIStruct> windows = (IDictionary<NobDefine.UI_Type, newUIStruct>)typeof(LobbyUIManager).GetField("m_uiDic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
			foreach (NobDefine.UI_Type type in windows.Keys)
			{
				GameObject button = new GameObject(type.ToString());
				button.transform.SetParent(menu.transform, false);
				button.AddComponent<SetUIType>().type = type;
				EventDelegate open = new EventDelegate(manager, "Open");
				open.parameters[0].obj = button;
				button.AddComponent<UIButton>().onClick.Add(open);
			}
			GameObject back = new GameObject("Back");
			back.transform.SetParent(menu.transform, false);
			back.AddComponent<UIButton>().onClick.Add(new EventDelegate(manager, "CloseWindow"));
		}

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
			for (int i = 1; i <= 4; i++)
			{
				NoblessToggle tab = prefab.transform.Find("btn (" + i + ")").gameObject.AddComponent<NoblessToggle>();
				tab.group = (int)NobDefine.UI_TOGGLE_GROUP.FriendList_Tab;
				tab.gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
				prefab.transform.Find("Scroll View/Grid/child/btn (" + i + ")").gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
			}
			prefab.transform.Find("Scroll View/Grid/child").gameObject.AddComponent<FriendListItemRenderer>();
		}

		// The story window's act carousel under its camera: an act per act the map table's story stages name.
		static void ActSelectPrefab(GameObject prefab)
		{
			prefab.AddComponent<Camera>();
			GameObject carousel = Blank("Carousel", prefab.transform);
			carousel.AddComponent<Carousel.AbstractCarousel>();
			carousel.AddComponent<Carousel.CarouselCenterOnChild>();
			int acts = Singleton<WorldData>.Instance.m_tableLoader.MapInfoDataDic.Values.Where(map => map.mode == noblesse.Define.DungeonMode.STORY_MODE).Max(map => map.groupIndex);
			for (int act = 1; act <= acts; act++)
				Blank("Act" + act, carousel.transform).AddComponent<ActComponent>();
		}

		// The functions an animation clip calls when it ends.
		static readonly Dictionary<string, string[]> s_clipEvents = new Dictionary<string, string[]>
		{
			{ "Dungeon_UI_SectorStart", new[] { "ShowSequence" } },
			{ "Dungeon_UI_BossAppear", new[] { "OnFinishEffect" } },
		};

		static AnimationClip Clip(string name)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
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

		static int s_filling;

		// What a scene would wire into a script's serialized fields: a blank object of the field's type, an empty array.
		static void FillFields(Component component)
		{
			s_filling++;
			for (Type type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.IsPublic && field.GetCustomAttributes(typeof(SerializeField), true).Length == 0)
						continue;
					Type fieldType = field.FieldType;
					if (fieldType.IsArray && field.GetValue(component) == null)
						field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
					if (field.GetValue(component) != null || fieldType.IsAbstract || !(fieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(fieldType)))
						continue;
					GameObject blank = Blank(field.Name, component.transform);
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
			if (parent != null)
				go.transform.SetParent(parent, false);
			go.AddComponent<BlankPlaceholder>();
			return go;
		}

		public static string Scene { get { return SceneManager.GetActiveScene().name; } }

		public static void Wait(float seconds)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (DateTime.UtcNow < end && !Engine.hasQuit)
			{
				Engine.Step();
				Thread.Sleep((int)(Engine.frameTime * 1000));
			}
		}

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
			Stack<Transform> open = new Stack<Transform>(Engine.rootObjects.Select(go => go.transform).Reverse());
			while (open.Count > 0)
			{
				Transform t = open.Pop();
				if (!t.gameObject.activeInHierarchy)
					continue;
				yield return t;
				for (int i = t.childCount - 1; i >= 0; i--)
					open.Push(t.GetChild(i));
			}
		}

		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		public static GameObject Find(string path)
		{
			Transform found = All().FirstOrDefault(t => PathOf(t) == path) ?? All().FirstOrDefault(t => PathOf(t).EndsWith("/" + path));
			return found == null ? null : found.gameObject;
		}

		// A user waits while the game's network indicator covers the screen; while the tutorial's indicator covers it, a click is a touch the tutorial takes.
		public static bool Click(string path)
		{
			WaitUntil(() => !Engine.rootObjects.Any(go => go.name == "Indicator" && go.activeInHierarchy), 30);
			return Click(Find(path));
		}

		public static bool Click(GameObject target)
		{
			TutorialUI tutorial = Tutorial();
			if (tutorial == null || target == null || !target.activeInHierarchy)
				return UIButton.Click(target);
			Camera camera = (Camera)typeof(TutorialUI).GetField("m_clickCamera", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tutorial);
			if (IsBlank(target) && target.GetComponents<Collider>().Length == 0)
			{
				target.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0f);
				target.layer = LayerMask.NameToLayer("UI");
			}
			Input.mousePosition = camera == null ? Vector3.zero : camera.WorldToScreenPoint(target.transform.position);
			Input.PressKey(KeyCode.Mouse0);
			Wait(Engine.frameTime);
			Input.ReleaseKey(KeyCode.Mouse0);
			Wait(Engine.frameTime);
			return true;
		}

		// The tutorial's screen while its indicator covers the screen, and the object its pointer shows.
		static TutorialUI Tutorial()
		{
			return All().SelectMany(t => t.GetComponents<TutorialUI>()).FirstOrDefault(ui => typeof(TutorialUI).GetField("m_indicator", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui) is BoxCollider indicator && indicator.enabled);
		}

		public static GameObject TutorialTarget()
		{
			TutorialUI tutorial = Tutorial();
			GameObject target = tutorial == null ? null : (GameObject)typeof(TutorialUI).GetField("m_clickObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tutorial);
			return target != null && target.activeInHierarchy ? target : null;
		}

		public static bool Type(string path, string text)
		{
			return UIInput.Type(Find(path), text);
		}

		public static List<string> Labels()
		{
			return All().SelectMany(t => t.GetComponents<UILabel>()).Where(l => !string.IsNullOrEmpty(l.text)).Select(l => PathOf(l.transform) + ": " + l.text).ToList();
		}

		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene: " + Scene);
			foreach (Transform t in All())
			{
				foreach (MonoBehaviour b in t.GetComponents<MonoBehaviour>())
				{
					string type = b.GetType().Name;
					if (type.IndexOf("window", StringComparison.OrdinalIgnoreCase) >= 0 || type.IndexOf("popup", StringComparison.OrdinalIgnoreCase) >= 0 || type.IndexOf("MsgBox", StringComparison.Ordinal) >= 0)
						sb.AppendLine("open: " + type + " (" + PathOf(t) + ")");
				}
			}
			foreach (string label in Labels())
				sb.AppendLine("label " + label);
			if (TutorialTarget() != null)
				sb.AppendLine("tutorial points at " + PathOf(TutorialTarget().transform));
			return sb.ToString();
		}

		public static bool Command(string line, TextWriter output)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			switch (words[0])
			{
				case "click":
					output.WriteLine(words.Length > 1 && Click(words[1]) ? "clicked " + words[1] : "nothing to click: " + line);
					break;
				case "tap":
					GameObject pointed = TutorialTarget();
					output.WriteLine(pointed != null && Click(pointed) ? "tapped " + PathOf(pointed.transform) : "the tutorial points at nothing");
					break;
				case "type":
					output.WriteLine(words.Length > 1 && Type(words[1], words.Length > 2 ? words[2] : string.Empty) ? "typed into " + words[1] : "nothing to type into: " + line);
					break;
				case "wait":
					Wait(words.Length > 1 ? float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) : 1f);
					break;
				case "show":
					output.Write(Show());
					break;
				case "quit":
					return false;
				default:
					output.WriteLine("commands: click PATH | tap | type PATH TEXT | wait SECONDS | show | quit");
					break;
			}
			return true;
		}
	}
}
