/*
 * A singleton popup window that shows gacha results, obtained items and character upgrade results.
 * Each public entry point stores a retry action where one is given and starts setView. setView
 * hides the lobby characters, records the mode, gets or creates the viewer for that mode, gives it
 * the data and shows it. Viewers are cached per mode under the "List" child, and every viewer
 * except the current one is kept hidden. Close clears the retry action and uses the recorded mode
 * to send the lobby back to a character-info or inventory screen. UiInit must run first, because
 * it sets instance and builds the sprite map that GachaRendererInitalizer reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static noblesse.Protocol;

public class PopupGacha : WindowBase
{
	/// <summary>
	/// Set in UiInit and cleared in OnDestroy. Viewers and GachaRendererInitalizer reach the popup
	/// through this field.
	/// </summary>
	public static PopupGacha instance;

	/// <summary>
	/// Filled on demand by getViewer, so each mode's prefab is instantiated at most once for as
	/// long as its load succeeds.
	/// </summary>
	Dictionary<curMode, GachaViewer> m_viewerDic;

	public TweenAlpha m_white;

	/// <summary>
	/// The mode names are also prefab names: getViewer loads "UI/Gacha/" plus the name, so charEvol
	/// loads "UI/Gacha/charEvol". Renaming a value breaks its prefab lookup.
	/// </summary>
	public enum curMode
	{
		none,
		itemGet,
		item1,
		item10,

		charGet,
		char1,
		char10,
		charMix,
		charEvol,
		charArousal,
		charTranscend,
		charLimitTranscend,
        CharConvert,
        charArousalChange,

    }
	/// <summary>
	/// The last mode passed to setView. Close reads it to pick a follow-up screen, then resets it
	/// to none.
	/// </summary>
	curMode m_curMode;
	/// <summary>
	/// Invoked by OnClickBtnRetry and cleared by Close. Entry points without an action parameter
	/// leave any earlier value in place.
	/// </summary>
	public System.Action m_delegateRetry = null;

	Transform m_listObject;

	/// <summary>
	/// Keyed by sprite name. Dictionary.Add throws on a duplicate key, so the sprite names under
	/// "BG" must be unique for UiInit to finish.
	/// </summary>
	public Dictionary<string, UISprite> m_UIparticleRefSprite = null;

	public override void UiInit()
	{
		base.UiInit();

		instance = this;

		m_viewerDic = new Dictionary<curMode, GachaViewer>();
		m_listObject = base.transform.Find("List");

		// Passing true includes inactive sprites, so hidden BG sprites can still be referenced.
		UISprite[] sprites = base.transform.Find("BG").GetComponentsInChildren<UISprite>(true);
		m_UIparticleRefSprite = new Dictionary<string, UISprite>();
		for(int i = 0 ; i  < sprites.Length; ++i)
		{
			UISprite sprite = sprites[i];
			m_UIparticleRefSprite.Add(sprite.name, sprite);
		}
		m_white = transform.Find ("Panel(white)").GetComponent<TweenAlpha> ();
		m_white.gameObject.SetActive (false);
		
		// The popup starts closed, and the entry points only fill and show viewers.
		Close();
	}
	
	void OnDestroy ()
	{
		m_white = null;
		
		m_viewerDic = null;
		m_delegateRetry = null;

		m_UIparticleRefSprite = null;
		instance = null;
	}

	public void ItemGet( ItemData data )
	{
		// This call creates and caches the viewer ahead of time and hides the other viewers.
		// setView looks the viewer up again.
		GachaViewer viewer = getViewer(curMode.itemGet);
		StartCoroutine( setView( curMode.itemGet , null , data , null , null , null ) );
	}

	public void ItemGacha( System.Action action, ItemData data )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.item1 , null , data , null , null , null ) );
	}
	public void ItemGacha10( System.Action action, List<ItemData> datas )
	{
		// Only logs and hides all viewers. It neither stores the action nor shows a viewer.
		Debuger.Log("is develop");

		AllCloseViewer();
	}
	public void CharGet(NobTableData.CharTableData data)
	{
		GachaViewer viewer = getViewer(curMode.charGet);
		StartCoroutine( setView( curMode.charGet , data , null , null , null , null ) );
	}
	public void CharGacha( System.Action action, NobTableData.CharTableData data )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.char1 , data , null , null , null , null ) );
	}
	public void CharGacha10( System.Action action, List<NobTableData.CharTableData> datas )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.char10 , null , null , datas , null , null ) );
	}
	public void CharMix( System.Action action, NobTableData.CharTableData d1,NobTableData.CharTableData d2,NobTableData.CharTableData resultData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charMix , resultData , null , null , null , null ) );
	}
	public void CharEvol( System.Action action, NobTableData.CharTableData afterData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charEvol , afterData , null , null , null , null ) );
	}
	public void CharArousal( System.Action action, NobTableData.CharTableData afterData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charArousal , afterData , null , null , null , null ) );
	}
	public void CharArousalChange( System.Action action, NobTableData.CharTableData afterData, CharData charData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charArousalChange, afterData, null, null, null, charData ) );
	}
	public void CharTranscend( System.Action action, NobTableData.CharTableData data , CharData charData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charTranscend , data , null , null , null , charData ) );
	}
	public void CharLimitTranscend( System.Action action, NobTableData.CharTableData data , CharData charData )
	{
		m_delegateRetry = action;
		StartCoroutine( setView( curMode.charLimitTranscend , data , null , null , null , charData ) );
	}
    public void CharConvert(System.Action action, NobTableData.CharTableData data)
    {
        m_delegateRetry = action;
        StartCoroutine(setView(curMode.CharConvert, data, null, null, null, null));
    }


    /// <summary>
    /// Runs to completion inside StartCoroutine because it yields nothing before yield break. The
    /// data arguments are checked in order: character, item, character list, item list. Only the
    /// first non-null one is used. If all are null, it logs an error but still shows the viewer. If
    /// the prefab could not be loaded, viewer is null and the first call on it throws.
    /// </summary>
    IEnumerator setView( curMode curmode  , NobTableData.CharTableData charTableData , ItemData itemdata , List<NobTableData.CharTableData> chardatas , List<ItemData> itemdatas , CharData charData )
	{
		// Unity's bool conversion is false for a missing or destroyed manager, so the popup also
		// works outside the lobby.
		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive (false);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter ();
		}

		m_curMode = curmode;
		
		GachaViewer viewer = getViewer( curmode );
		
		if(charTableData != null)
		{
			viewer.SetCharData( charTableData , charData );
		}
		else if(itemdata != null)
		{
			viewer.SetItemData( itemdata );
		}
		else if(chardatas != null)
		{
			viewer.SetCharList( chardatas );
		}
		else if(itemdatas != null)
		{
			viewer.SetItemList( itemdatas );
		}
		else
		{
			Debuger.LogError("not found data : " + curmode );
		}

		// Hides every cached viewer, this one included, so that Show is the only thing that
		// reactivates it.
		AllCloseViewer();
		viewer.Show();

		yield break;
	}

	/// <summary>
	/// Hides every viewer, then returns the cached one for the mode or instantiates its prefab. A
	/// new viewer is parented under "List" and initialized, then stored before its
	/// GachaRendererInitalizers are run. A failed load returns null and is not cached, so the next
	/// call tries again.
	/// </summary>
	GachaViewer getViewer( curMode mode )
	{
		AllCloseViewer();

		GachaViewer viewer = null;

		if(m_viewerDic.ContainsKey(mode))
		{
			viewer = m_viewerDic[mode];
		}
		else
		{
			GameObject newObj = ResourcesLoader.InstantiateAndReAssignShader ("UI/Gacha/" + mode.ToString ());
			if(newObj != null)
			{
				// Setting parent keeps the world transform, so the local scale is reset to one
				// afterwards.
				newObj.transform.parent = m_listObject;
				newObj.transform.localScale = Vector3.one;
				viewer = newObj.GetComponent<GachaViewer>();
				viewer.Init();
				viewer.gameObject.SetActive(false);
				
				m_viewerDic.Add( mode , viewer );

				// Passing true is required because the viewer was just deactivated, and without it
				// no initializers would be found.
				GachaRendererInitalizer [] innerParticles = viewer.GetComponentsInChildren<GachaRendererInitalizer>(true);
				for(int i = 0 ; i < innerParticles.Length; ++i)
				{
					innerParticles[i].Init();
				}
			}	
			else
			{
				Debuger.Log("viewer not found : " + mode);
			}
		}

		return viewer;
	}
	
	void AllCloseViewer()
	{
		foreach(KeyValuePair<curMode , GachaViewer> _pair in m_viewerDic)
		{
			_pair.Value.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the lobby top menu while the popup is open, and Close shows it again.
	/// </summary>
	public override void Show()
	{
		AllCloseViewer();
		
		base.Show();

        if (LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.topMenu.gameObject.SetActive(false);
        }
    }

	public override void Close()
	{
		base.Close();

		m_delegateRetry = null;

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.topMenu.gameObject.SetActive (true);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter ();
		}
		
		// Mix reopens character info with no character selected. Evolution, awakening and both
		// transcend modes look up the target character by the index their lobby handler holds and
		// open its info screen. Awakening change reuses that handler's target data. Item get only
		// acts when the inventory is in BloodStone_Evolution mode. Any other mode adds no extra
		// step.
		switch(m_curMode)
		{
		case curMode.charMix:
			EventLobbyCharacter.Instance.CharacterData = null;
			EventLobbyCharacter.Instance.OnClickActionButton( NobDefine.CharInven_Type.Character_Info );
			break;
		case curMode.charEvol:
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.m_onCharacterEvolution.EvolutionIndex );
			EventLobbyCharacter.Instance.OnClickActionButton( NobDefine.CharInven_Type.Character_Info );
			break;
		case curMode.charArousal:
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex );
			EventLobbyCharacter.Instance.OnClickActionButton( NobDefine.CharInven_Type.Character_Info );
			break;
		case curMode.charArousalChange:
			EventLobbyCharacter.Instance.CharacterData = EventLobbyCharacter.Instance.m_onCharacterAwakenChange.TargetCharData;
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
			break;
		case curMode.charTranscend:
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex );
			EventLobbyCharacter.Instance.OnClickActionButton( NobDefine.CharInven_Type.Character_Info );
			break;
		case curMode.charLimitTranscend:
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex );
			EventLobbyCharacter.Instance.OnClickActionButton( NobDefine.CharInven_Type.Character_Info );
			break;
		case curMode.itemGet:
			if( EventLobbyCharacter.Instance.GetInvenType() == NobDefine.CharInven_Type.BloodStone_Evolution )
			{
				EventLobbyCharacter.Instance.SetBloodStoneInvenLayerChange("HighUI");
                OnBloodStoneEvolution.m_isBloodStoneInven = true;
                EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;
                EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);
				LobbyUIManager.Instance.CloseWindow();
			}
			break;
		}

		// Reset so that a later Close without a new setView does not repeat the navigation above.
		m_curMode = curMode.none;
	}

	/// <summary>
	/// Configures the white panel's alpha tween and restarts it. ResetToBeginning comes before
	/// PlayForward so that a replay starts again at start. UiInit leaves the panel inactive, so
	/// showWhite(true) is needed for it to be visible.
	/// </summary>
	public void SetWhiteAlpha (float start, float finish, float time, float delay, EventDelegate onfinish)
	{
		m_white.from = start;
		m_white.to = finish;
		m_white.duration = time;
		m_white.delay = delay;

		m_white.SetOnFinished (onfinish);

		m_white.ResetToBeginning ();
		m_white.PlayForward ();
	}

	public void showWhite (bool b)
	{
		m_white.gameObject.SetActive( b );
	}

	public void OnClickBtnOk()
	{
		this.Close();
	}
	
	/// <summary>
	/// Invokes the action saved by the last entry point. Once Close has cleared it, the press only
	/// logs.
	/// </summary>
	public void OnClickBtnRetry()
	{
		if(m_delegateRetry != null)
		{
			m_delegateRetry.Invoke();
		}
		else
		{
			Debuger.Log("m_delegateRetry not found");
		}
	}

}
