/*
 * Lobby window listing the extra game modes: each ExtraStageItem child raises help and stage
 * events, and a full-screen touch texture is hit-tested by pixel colour so a tap on the background
 * art can also pick a mode. Both paths end in OnClickStageBtn. It refuses locked items with a
 * toast; otherwise it writes the chosen DungeonMode into the player's stage data, switches the top
 * menu's stamina display and opens the matching window. UiInit must run before Show or any click,
 * since it fills items, helpPopup and m_texture. The static instance is set in UiInit and cleared
 * in OnDestroy.
 */
using UnityEngine;
using noblesse;
using static noblesse.Define;

public class WindowSelectExtraMode : WindowBase
{
	/// <summary>
	/// Set by UiInit and nulled in OnDestroy, so it is null before initialisation and after the
	/// window is destroyed.
	/// </summary>
	public static WindowSelectExtraMode instance;

	private ExtraStageItem[] items;
	private ExtraStageHelpPopup helpPopup;

	/// <summary>
	/// Colour map read by OnClickArea; the pixel colour at the tap point decides the mode.
	/// </summary>
	public Texture2D m_texture;

	/// <summary>
	/// Channel threshold: a channel counts as present only when it is strictly above zero.
	/// </summary>
	private const float COLOR_ZERO = 0.0f;

	public override void UiInit()
	{
		base.UiInit();
		instance = this;
		// The true argument includes inactive children, so items hidden at init are still wired.
		items = transform.GetComponentsInChildren<ExtraStageItem>(true);
		foreach(ExtraStageItem item in items )
		{
			item.Init();
			// Each item reports help and stage taps through these events. Both handlers look items
			// up by EXTRA_STAGE_TYPE, not by reference.
			item.OnClickHelp += OnClickHelpBtn;
			item.OnClickStage += OnClickStageBtn;
		}

		helpPopup = transform.Find("HelpPopup").GetComponent<ExtraStageHelpPopup>();
		helpPopup.Init();
		// The popup starts hidden and is hidden again on every Show.
		helpPopup.Close();

		UITexture tt = transform.Find("touchArea").GetComponent<UITexture>();
		// Loads the bundled colour map only when no texture is assigned in the prefab, so a prefab
		// texture takes priority.
		if( tt.mainTexture == null )
		{
			tt.mainTexture = ResourcesLoader.Load("UITexture/Lobby/ExtraBackColor") as Texture2D;
		}
		m_texture = tt.mainTexture as Texture2D;
		// Routes taps on touchArea to OnClickArea by method name, which is why that private method
		// has no direct caller here.
		tt.GetComponent<UIButtonMessage>().target = gameObject;
		tt.GetComponent<UIButtonMessage>().functionName = "OnClickArea";
	}

	void OnDestroy()
	{
		instance = null;
	}

	public override void Show()
	{
		base.Show();
		helpPopup.Close();
		// The top menu starts on story stamina; OnClickStageBtn swaps it to the chosen mode's
		// stamina.
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Story);

		// Lock state is refreshed on every Show, so the m_bIsOpened check in OnClickStageBtn uses
		// the latest CheckOpened result rather than the state at UiInit.
		for (int i = 0; i < items.Length; ++i)
        {
			items[i].CheckOpened();
        }
	}
	
	private void OnClickHelpBtn(NobDefine.EXTRA_STAGE_TYPE type)
	{
		helpPopup.Show(type);
	}

	private void OnClickArea()
	{
		// Scales the screen-space tap into texture pixels. Input.mousePosition and GetPixel both
		// have their origin at bottom-left, so no flip is needed. Example: with a 1920-wide screen
		// and a 960-wide texture, x = 1000 maps to pixel 500.
		Vector3 pos = Input.mousePosition;
		int x = (int)(pos.x * ((float)m_texture.width/(float)Screen.width) );
		int y = (int)(pos.y * ((float)m_texture.height/(float)Screen.height) );

		Color texturePos = m_texture.GetPixel( x , y );
		NobDefine.EXTRA_STAGE_TYPE type = NobDefine.EXTRA_STAGE_TYPE.None;
		
		// Only an opaque pixel (alpha above 0.99) selects a mode. Otherwise type stays None, which
		// OnClickStageBtn's switch has no case for, so it ends in the default branch.
		if( texturePos.a > 0.99f)
		{
			// Each channel is treated as on or off, and the three bits pick a mode. For example,
			// (1,1,0) gives Daily, (1,0,1) cleanDungeon, (0,1,1) SecretDungeon, (0,0,1)
			// PowerWarfare, and opaque black gives WorldBoss.
			if( texturePos.r > COLOR_ZERO)
			{
				if( texturePos.g > COLOR_ZERO )
				{
					if( texturePos.b > COLOR_ZERO )
					{
						type = NobDefine.EXTRA_STAGE_TYPE.PVP;
					}
					else
					{
						type = NobDefine.EXTRA_STAGE_TYPE.Daily;
					}
				}
				else
				{
					if( texturePos.b > COLOR_ZERO )
					{
						type = NobDefine.EXTRA_STAGE_TYPE.cleanDungeon;
					}
					else
					{
						type = NobDefine.EXTRA_STAGE_TYPE.WaveDungon;
					}
				}
			}
			else 
			{
				if( texturePos.g > COLOR_ZERO )
				{
					if( texturePos.b > COLOR_ZERO )
					{
						type = NobDefine.EXTRA_STAGE_TYPE.SecretDungeon;
					}
					else
					{
						type = NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon;
					}
				}
				else if (texturePos.b > COLOR_ZERO)
				{
					type = NobDefine.EXTRA_STAGE_TYPE.PowerWarfare;
				}
				else
				{
					if (texturePos.r == COLOR_ZERO && texturePos.g == COLOR_ZERO && texturePos.b == COLOR_ZERO)
					{
						type = NobDefine.EXTRA_STAGE_TYPE.WorldBoss;
					}
					else
					{
						return;
					}
				}
			}

			if( type.Equals(NobDefine.EXTRA_STAGE_TYPE.None) )
			{
				return;
			}
		}

		OnClickStageBtn( type );
	}

	public void OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE type )
	{
		// Finds the first item of this type. A locked one gets a punch-scale shake and a toast,
		// and the flow stops; an open one just ends the search. A type with no matching item skips
		// the lock check entirely.
		foreach( ExtraStageItem item in items )
		{
			if( item.m_Type.Equals(type) )
			{
				if( !item.m_bIsOpened )
				{	
					iTween.PunchScale(item.gameObject, new Vector3(-0.2f, -0.2f, 0.0f), 1.0f);
					// ChaosDungeon has its own lock text key; every other mode shares one.
					string text = type == NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon ? LanguageManager.GetText("UiText_5762") : LanguageManager.GetText("UiText_958");
					CommonMsgBox.ShowToastMessage( text);
					return;
				}
				break;
			}
		}
		
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		// Each case sets the mode and the top menu's stamina kind. An unmapped type leaves through
		// default before any player data is changed.
		DungeonMode curMode = default(DungeonMode);
		switch(type)
		{
		case NobDefine.EXTRA_STAGE_TYPE.PVP:
			curMode = DungeonMode.PVP_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_PVP);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.Daily:
			curMode = DungeonMode.DAILY_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Daily);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
			curMode = DungeonMode.TOWER_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Tower);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
			curMode = DungeonMode.WAVE_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Wave);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
			curMode = DungeonMode.SECRET_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Secret);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
			curMode = DungeonMode.CHAOS_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Chaos);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
			curMode = DungeonMode.POWER_WARFARE_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_PowerWarfare);
			break;
		case NobDefine.EXTRA_STAGE_TYPE.WorldBoss:
			// World boss data is reset before entering, every time this mode is chosen.
			Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.ResetData();
			curMode = DungeonMode.WORLD_BOSS_MODE;
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_WorldBoss);
			break;
		default:
			Debuger.Log( "not found type : " + type );
			return;
		}
		
		// Stored before the routing below, so every window opened afterwards sees the new mode.
		playerData.m_StageData.CurMode = curMode;
		
		// Daily shows its tutorial and then falls through to the StageInfo call at the end of the
		// method; the other modes are routed below.
		if( NobDefine.EXTRA_STAGE_TYPE.Daily.Equals(type ) )
		{
			Singleton<TutorialManager>.Instance.CheckContentTutorial( TUTORIAL_CONTENT.DAILYDUNGEON );
		}
		else if( NobDefine.EXTRA_STAGE_TYPE.WaveDungon.Equals(type) || NobDefine.EXTRA_STAGE_TYPE.SecretDungeon.Equals(type))
		{
			if (NobDefine.EXTRA_STAGE_TYPE.WaveDungon.Equals(type))
			{
                Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.WAVEDUNGEON);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			}
			else if( NobDefine.EXTRA_STAGE_TYPE.SecretDungeon.Equals(type))
			{
                Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.SECRETDUNGEON);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			}
		}
		else
		{
			if (NobDefine.EXTRA_STAGE_TYPE.PVP.Equals(type))
			{
                Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.PVPDUNGEON);

				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.PVP_MODE;

				Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx = 2001;
                Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx = 2001;

                LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
				return;
			}
            else if (NobDefine.EXTRA_STAGE_TYPE.cleanDungeon.Equals(type))
            {
                Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.TOWERDUNGEON);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
                return;
            }
            else if (NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon.Equals(type))
			{
                // The ChaosDungeon, PowerWarfare and WorldBoss windows open only while
                // IsContentOpen is true. Otherwise a message box with a CloseWindow callback is
                // shown instead.
                if (Singleton<WorldData>.Instance.IsContentOpen)
                {       
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow");
                }
                return;
			}
			else if (NobDefine.EXTRA_STAGE_TYPE.PowerWarfare.Equals(type))
			{
                if (Singleton<WorldData>.Instance.IsContentOpen)
                {
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareInfo);
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow");
                }
                return;
			}
			else if (NobDefine.EXTRA_STAGE_TYPE.WorldBoss.Equals(type))
			{
				if (Singleton<WorldData>.Instance.IsContentOpen)
                {
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.WorldBoss);
                }
                else
                {
                    CommonMsgBox.ShowMsgBox("功能开发中。", null, "CloseWindow");
                }
                return;
			}
		}

        // Reached by Daily, WaveDungon and SecretDungeon; the other modes return earlier.
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
        return;
	}
}
