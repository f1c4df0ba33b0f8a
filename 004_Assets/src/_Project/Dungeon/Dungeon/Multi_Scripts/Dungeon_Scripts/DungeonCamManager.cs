/*
 * Drives the dungeon's main camera. Each tick it picks a position, rotation and field of view from
 * a state machine covering map start, ready, follow, boss entrance and skill shots. It also swaps
 * skyboxes, shakes the camera and mirrors a child highlight camera for cut-ins. Init must run
 * first, because it caches the transform, both cameras, the dark plane, the target lists and the
 * skybox materials that every other method reads. UpdateCoroutine is the per-tick entry and
 * dispatches on the state stored by SetState. While the shake flag is set, the follow-style
 * updates leave position alone so the shake coroutine owns it, and SetLastAttack's die character
 * pauses both the update and forced follow.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;
using AssetBundles;
using NobCommonDefine;
using static noblesse.Define;

public class DungeonCamManager : MonoBehaviour
{
	/// <summary>
	/// Height added to the focus point the camera aims at. Follow positions subtract it back out,
	/// so the camera itself sits at focus plus the raw follow gap.
	/// </summary>
	public float FOLLOW_TARGET_GAP_Y = 1.0f;
	/// <summary>
	/// FOV bounds used by SetFOV and the wave boss zoom. The boss entrance snaps straight to the
	/// minimum.
	/// </summary>
	public float MIN_CAM_FOV = 20.0f;
	public float MAX_CAM_FOV = 40.0f;
	/// <summary>
	/// Target distance behind the skill bone for the NONE skill effect. It is scaled by MAX_CAM_FOV
	/// over the current FOV.
	/// </summary>
	public float NORMALSKILL_ZOOM_DISTANCE = 6.0f;
	/// <summary>
	/// Maximum camera travel per second for the step-limited skill effects (NONE and TYPE_11).
	/// </summary>
	public float NORMALSKILL_ZOOM_SPEED = 40.0f;
	
	private const float FOLLOW_MOVE_SPEED = 3.0f;
	private const float FOLLOW_ROT_SPEED = 3.0f;
	/// <summary>
	/// Used both as the position lerp rate while the dungeon is in MOVE and as FOV degrees per
	/// second. TYPE_5 also reuses it as a height offset.
	/// </summary>
	private const float FOLLOW_ZOOM_SPEED = 10.0f;
	
	/// <summary>
	/// Offset from the focus point to the camera. UpdateFollowGap fills it from the current sector;
	/// otherwise it keeps its serialized values.
	/// </summary>
	public float m_followGapX;
	public float m_followGapY;
	public float m_followGapZ;
	public float m_curCamRotY;
	
	private Transform m_transform;
	private DungeonManager m_dungeonManager;
	private Camera m_camera;
	private Camera m_highlightCamera;
	private Transform m_darkPlane;
	
	/// <summary>
	/// Characters kept in frame. GetAveragePosition and SetFOV read both lists, and MAPSTART and
	/// READY read index 0 of this list, so those states need it to be non-empty.
	/// </summary>
	private List<CharacterBase> m_targetMyTeamList; // 추적대상팀
	private List<CharacterBase> m_targetEnemyTeamList; // 추적대상팀
	
	/// <summary>
	/// Holds the enum's default until SetState is called. Once it becomes TUTORIAL, SetState and
	/// SetFollowStateForced ignore every later request.
	/// </summary>
	private DUNGEON_CAM_STATE m_curState;
	private float m_readyDistance;
	
	/// <summary>
	/// True while a shake runs. The follow, ready and boss updates skip their position lerp so the
	/// shake is not overwritten.
	/// </summary>
	private bool m_isVibrate;
	/// <summary>
	/// Centre the shake jitters around each 0.01 s step.
	/// </summary>
	private Vector3 m_vibrateBasePos;
	
	private Rect m_viewPortRect;
	
	private DungeonSkillData m_skillData;
	private CharacterBase m_skillChar;
	/// <summary>
	/// The caster's "Bip001" child. Most skill effect branches read its position, so they need the
	/// child to exist.
	/// </summary>
	private Transform m_skillCharObj;
	
	private Material m_originSkyBoxMat;
	/// <summary>
	/// Skill cut-in skyboxes keyed by character main type. Only OFFENSE, DEFENSE and SUPPORT are
	/// filled.
	/// </summary>
	private Dictionary<NobDefine.CHAR_TYPE, Material> m_skillSkyBoxMatList;

    // Die Cam 처리
    private CharacterBase m_dieChar;    // 현재 사망한 케릭터
	
	/// <summary>
	/// Must be called before any other method. It runs on each call, rebuilding the lists and
	/// skybox table.
	/// </summary>
	public void Init( DungeonManager dunManager)
	{
		m_transform = transform;
		m_dungeonManager = dunManager;
		
		m_camera = m_transform.GetComponent<Camera>();
		// Expects children named "Highlight Camera" and "DarkPlane" under this camera. Both start
		// hidden until SetDark turns them on.
		m_highlightCamera = m_transform.Find( "Highlight Camera").GetComponent<Camera>();
		m_highlightCamera.gameObject.SetActive( false);
		
		m_darkPlane = m_transform.Find( "DarkPlane");
		m_darkPlane.gameObject.SetActive( false);
		
		m_targetMyTeamList = new List<CharacterBase>();
		m_targetEnemyTeamList = new List<CharacterBase>();
		
		m_isVibrate = false;
		
		m_viewPortRect = new Rect( 0.0f, 0.0f, 1.0f, 1.0f);
		
		// Runs after m_dungeonManager is assigned, because SetSkyBox reads the map's scene name
		// through it.
		SetSkyBox();
		
		// Starting shot: the first waypoint raised by FOLLOW_TARGET_GAP_Y is the aim point, and
		// the camera sits at that point plus the follow gap.
		Vector3 followTargetPos = m_dungeonManager.MapManager.GetWayPosition( 0, 0) + new Vector3( 0.0f, FOLLOW_TARGET_GAP_Y, 0.0f);
		m_transform.position = followTargetPos + new Vector3( m_followGapX, m_followGapY, m_followGapZ);
		m_transform.LookAt( followTargetPos);
	}
	
	public void SetTargetGapY( float y)
	{
		FOLLOW_TARGET_GAP_Y = y;
	}
	
	/// <summary>
	/// Pulls the camera offset defined by the current map sector. It takes effect on the next
	/// follow or ready update.
	/// </summary>
	public void UpdateFollowGap()
    {
        Vector3 vec = m_dungeonManager.MapManager.GetCurSector().GetCameraPosition();
        UpdateFollowGap(vec);
    }

    public void UpdateFollowGap(Vector3 vec)
    {
        m_followGapX = vec.x;
        m_followGapY = vec.y;
        m_followGapZ = vec.z;
    }
	
	/// <summary>
	/// Loads the three skill skyboxes, then picks the scene's own skybox by exact scene name. Any
	/// unlisted scene falls through to the final else branch.
	/// </summary>
	private void SetSkyBox()
	{
		string sceneName = m_dungeonManager.MapManager.GetMapInfo().sceneName;
		
		// A fresh dictionary per call, so repeated Init does not hit Add's duplicate-key
		// exception.
		m_skillSkyBoxMatList = new Dictionary<NobDefine.CHAR_TYPE, Material>();
		
		m_skillSkyBoxMatList.Add( NobDefine.CHAR_TYPE.OFFENSE, ResourcesLoader.Load( "Skybox/tutorial_sky01") as Material);
		m_skillSkyBoxMatList[NobDefine.CHAR_TYPE.OFFENSE].ReAssignShader();
		
		m_skillSkyBoxMatList.Add( NobDefine.CHAR_TYPE.DEFENSE, ResourcesLoader.Load( "Skybox/skill_sky02") as Material);
		m_skillSkyBoxMatList[NobDefine.CHAR_TYPE.DEFENSE].ReAssignShader();
		
		m_skillSkyBoxMatList.Add( NobDefine.CHAR_TYPE.SUPPORT, ResourcesLoader.Load( "Skybox/skill_sky03") as Material);
		m_skillSkyBoxMatList[NobDefine.CHAR_TYPE.SUPPORT].ReAssignShader();
		
		if( sceneName.Equals( "Theme_1_0") || sceneName.Equals( "Theme_1_1")) // 초급1~2
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/lap_sky01") as Material;
		}
		else if( sceneName.Equals( "Theme_5_0") || sceneName.Equals( "Theme_5_1") ||
				 sceneName.Equals( "Theme_9_0") || sceneName.Equals( "Theme_9_1") || sceneName.Equals( "Theme_10_1")) // 초급3~4, 중급3~4, 고급2
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/rucedonia_sky01") as Material;
		}
		else if( sceneName.Equals( "Theme_6_0") || sceneName.Equals( "Theme_5001_0") || sceneName.Equals( "Theme_10_0")) // 중급5~6, 고급1
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/WispySkyboxMat") as Material;
		}
		else if( sceneName.Equals( "Theme_2001_0") || sceneName.Equals( "Theme_6_1") || sceneName.Equals( "Theme_7_0") ||
				 sceneName.Equals( "Theme_9001_0") || sceneName.Equals( "Theme_9001_1")) // PVP(초급, 중급)
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/pvp_sky01") as Material;
		}
		else if( sceneName.Equals( "Theme_2001_1"))
		{
			// This scene shares the OFFENSE skill material instance as its base skybox rather than
			// loading a separate one.
			m_originSkyBoxMat = m_skillSkyBoxMatList[NobDefine.CHAR_TYPE.OFFENSE];
		}
		else if( sceneName.Equals( "Theme_7001_0") || sceneName.Equals( "Theme_7001_1") || sceneName.Equals( "Theme_7001_2")) // 레이드
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/raid_sky01") as Material;
		}
		else if( sceneName.Equals( "Theme_6001_2")) // PVP 
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/pvp_sky01") as Material;
		}
		else
		{
			m_originSkyBoxMat = ResourcesLoader.Load( "Skybox/Night_01A") as Material;
		}
		
		m_originSkyBoxMat.ReAssignShader();
		// Applies the chosen base skybox. SetDark(false) later restores this same material after a
		// cut-in.
		SetSkyBox( m_originSkyBoxMat);
	}
	
	/// <summary>
	/// Indexes the dictionary directly, so a type other than the three loaded ones throws
	/// KeyNotFoundException.
	/// </summary>
	public void SetSkillSkyBox( NobDefine.CHAR_TYPE charType)
	{
		SetSkyBox( m_skillSkyBoxMatList[charType]);
	}
	
	/// <summary>
	/// Sets both the camera's Skybox component and the global RenderSettings skybox, so the main
	/// camera, the highlight camera and ambient rendering agree.
	/// </summary>
	private void SetSkyBox( Material mat)
	{
		m_transform.GetComponent<Skybox>().material = mat;
		RenderSettings.skybox = mat;
	}
	
	public void SetState( DUNGEON_CAM_STATE state)
	{
		// TUTORIAL is sticky: once set, no other state can replace it through this method.
		if (m_curState.Equals(DUNGEON_CAM_STATE.TUTORIAL))
		{
			return;
		}
		
		m_curState = state;
		
		// MAPSTART places the camera 7 units ahead along the start direction, 2 to the side and 3
		// up, looking at the first team member at height 1. For example, direction (0,0,1) gives
		// Cross = (-1,0,0), so a leader at the origin yields camera (2,3,7).
		if( m_curState.Equals( DUNGEON_CAM_STATE.MAPSTART))
		{
			Vector3 startDir = m_dungeonManager.MapManager.GetStartDirection();
			Vector3 startPos = m_targetMyTeamList[0].Position;
			m_transform.position = startPos - Vector3.Cross( startDir, Vector3.up).normalized * 2.0f + startDir * 7.0f + new Vector3( 0.0f, 3.0f, 0.0f);
			m_transform.LookAt( new Vector3( startPos.x, 1.0f, startPos.z));
			m_camera.fieldOfView = 30.0f;
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.APPEAR))
		{
			
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.READY))
		{
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.FOLLOW))
		{
			// Detaches from any parent so later world-space moves aren't carried by a parent's
			// motion.
			m_transform.parent = null;
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.NORMALSKILL))
		{
			SetNormalSkillState();
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.EXTREMESKILL))
		{
			
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.BOSSEFFECT))
		{
			// Ending the shake lets the boss update lerp at once. A running shake loop exits at
			// its next 0.01 s check.
			m_isVibrate = false;
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.LASTATTACK))
		{
			
		}
	}
	
	/// <summary>
	/// Snaps straight to the follow pose instead of lerping. It needs at least one tracked
	/// character and no die-cam in progress.
	/// </summary>
	public void SetFollowStateForced()
	{
		if( m_curState.Equals( DUNGEON_CAM_STATE.TUTORIAL))
			return;
		
		if(m_dieChar != null)
			return;
		
		if( m_targetMyTeamList.Count <= 0 && m_targetEnemyTeamList.Count <= 0)
			return;
		
		Vector3 target = GetAveragePosition() + new Vector3( 0.0f, FOLLOW_TARGET_GAP_Y, 0.0f);
		// Equals average + follow gap: the GAP_Y added to target is subtracted here, so only the
		// aim point is raised.
		Vector3 pos = target + new Vector3( m_followGapX, m_followGapY - FOLLOW_TARGET_GAP_Y, m_followGapZ);
		Quaternion rot = Quaternion.LookRotation( (target - pos).normalized);
		
		m_transform.position = pos;
		m_transform.rotation = rot;
		
		// Moves the shake centre to the new pose, so an ongoing shake jitters around where the
		// camera now is.
		SetVibrateBasePos( m_transform.position);
		SetState( DUNGEON_CAM_STATE.FOLLOW);
	}
	
	public void SetFollowStateForcedWithDelay( float delay)
	{
		// Invoked by method name. SetNormalSkillState cancels this pending call so a skill shot
		// isn't cut off.
		Invoke( "SetFollowStateForced", delay);
	}
	
	/// <summary>
	/// iTween update callback, found by the string "OnUpdateMapStart", so renaming it breaks the
	/// viewport zoom.
	/// </summary>
	private void OnUpdateMapStart( Rect newVal)
	{
		m_camera.rect = newVal;
	}
	
	public DUNGEON_CAM_STATE GetState()
	{
		return m_curState;
	}
	
	/// <summary>
	/// Copies the callers' elements into the cached lists, so later changes to the caller's lists
	/// don't affect framing.
	/// </summary>
	public void SetTargetList( List<CharacterBase> myList, List<CharacterBase> enemyList)
	{
		m_targetMyTeamList.Clear();
		m_targetEnemyTeamList.Clear();
		
		m_targetMyTeamList.AddRange( myList);
		m_targetEnemyTeamList.AddRange( enemyList);
	}
	
	/// <summary>
	/// Routes by team and ignores duplicates, so a character is counted once in the bounding box
	/// and FOV checks.
	/// </summary>
	public void AddTarget( CharacterBase cb)
	{
		if( cb.TeamType.Equals( TEAM_TYPE.MYTEAM))
		{
			if( false == m_targetMyTeamList.Contains( cb))
			{
				m_targetMyTeamList.Add( cb);
			}
		}
		else
		{
			if( false == m_targetEnemyTeamList.Contains( cb))
			{
				m_targetEnemyTeamList.Add( cb);
			}
		}
	}
	
	public void RemoveTarget( CharacterBase cb)
	{
		if( cb.TeamType.Equals( TEAM_TYPE.MYTEAM))
		{
			if( m_targetMyTeamList.Contains( cb))
			{
				m_targetMyTeamList.Remove( cb);
			}
		}
		else
		{
			if( m_targetEnemyTeamList.Contains( cb))
			{
				m_targetEnemyTeamList.Remove( cb);
			}
		}
	}
	
	/// <summary>
	/// Shrinks the viewport to a centred square of the given size, then tweens it back to full
	/// screen. For example, rate 0.6 gives offset 0.2 and rect (0.2,0.2,0.6,0.6). The tween uses a
	/// fixed 1 s delay and easeOutQuad.
	/// </summary>
	public void ShowViewPortZoomEffect( float rate, float duringTime, float delay, iTween.EaseType easeType)
	{
		float temp = (1.0f - rate) * 0.5f;
		
		m_camera.rect = new Rect( temp, temp, rate, rate);
		
		Hashtable zoomParams = new Hashtable();
		
		zoomParams.Add( "from", m_camera.rect);
		zoomParams.Add( "to", new Rect( 0.0f, 0.0f, 1.0f, 1.0f));
		zoomParams.Add( "time", duringTime);
		zoomParams.Add( "delay", 1.0f);
		zoomParams.Add( "easetype", iTween.EaseType.easeOutQuad);
		
		zoomParams.Add( "onupdatetarget", gameObject);
		zoomParams.Add( "onupdate", "OnUpdateMapStart");
		
		iTween.ValueTo( gameObject, zoomParams);
	}
	
	/// <summary>
	/// Coroutine that waits, then snaps the camera to the given pose.
	/// </summary>
	private IEnumerator SetCameraWithDelay( float delay, Vector3 pos, Quaternion rot)
	{
		yield return new WaitForSeconds( delay);
		
		m_transform.position = pos;
		m_transform.rotation = rot;
	}
	
	/// <summary>
	/// If the caster's skill supplies its own camera animation, EXTREMESKILL hands the camera to
	/// it; UpdateCoroutine does nothing in that state. Otherwise it falls back to the normal skill
	/// camera.
	/// </summary>
	public void StartExtremeSkill( DungeonSkillData skillData, CharacterBase cb)
	{
		SkillCameraAnimation skillCameraAnimation = cb.Skill.GetExtreamSkillCameraAnimation();
		
		if( null != skillCameraAnimation)
		{
			SetState( DUNGEON_CAM_STATE.EXTREMESKILL);
			skillCameraAnimation.StartEffect( m_camera, skillData);
		}
		else
		{
			StartNormalSkill( skillData, cb);
		}
	}
	
	public void StartNormalSkill( DungeonSkillData skillData, CharacterBase cb)
	{
		// Stops tweens on this object, such as the viewport zoom, so they don't keep running
		// during the skill shot.
		iTween.Stop( gameObject);
		
		m_skillData = skillData;
		m_skillChar = cb;
		m_skillCharObj = m_skillChar.Transform.Find( "Bip001");
		
		// The skill fields are set first because SetState immediately calls SetNormalSkillState,
		// which reads them.
		SetState( DUNGEON_CAM_STATE.NORMALSKILL);
	}
	
	/// <summary>
	/// Per-tick entry, driven with an explicit deltaTime. States without a branch (APPEAR,
	/// EXTREMESKILL and any other) leave the camera as it is.
	/// </summary>
	public void UpdateCoroutine( float deltaTime)
	{
		if(m_dieChar != null)
			return;
		
		if( m_curState.Equals( DUNGEON_CAM_STATE.MAPSTART))
		{
			UpdateMapStartState( deltaTime);
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.APPEAR))
		{
			
		}
		else if( m_curState.Equals(DUNGEON_CAM_STATE.READY))
		{
			UpdateReadyState( deltaTime);
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.FOLLOW))
		{
			UpdateFollowState( deltaTime);
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.BOSSEFFECT))
		{
			UpdateBossAppearState( deltaTime);
		}
		else if( m_curState.Equals(DUNGEON_CAM_STATE.WAVEBOSSEFFECT))
		{
			UpdateWaveBossAppearState(deltaTime);
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.NORMALSKILL))
		{
			UpdateNormalSkillState( deltaTime);
		}
		else if( m_curState.Equals( DUNGEON_CAM_STATE.EXTREMESKILL))
		{
			
		}
		
		// Keeps the highlight camera in lockstep with the main camera, so cut-in layers line up
		// with the scene.
		if( null != m_highlightCamera && m_highlightCamera.gameObject.activeSelf)
		{
			m_highlightCamera.transform.position = m_camera.transform.position;
			m_highlightCamera.transform.rotation = m_camera.transform.rotation;
			m_highlightCamera.transform.localScale = Vector3.one;
			m_highlightCamera.fieldOfView = m_camera.fieldOfView;
		}
	}
	
	public Camera GetHightlightCamera()
	{
		return m_highlightCamera;
	}
	
	/// <summary>
	/// Returns the centre of the XZ bounding box of all targets, not their mean. For example, x
	/// values 0, 2 and 10 give 5, where the mean would be 4. Y is always 0. With no targets, the
	/// ±9999 sentinels cancel to 0.
	/// </summary>
	private Vector3 GetAveragePosition()
	{
		float minX = 9999.0f;
		float maxX = -9999.0f;
		float minZ = 9999.0f;
		float maxZ = -9999.0f;
		for( int i = 0; i < m_targetMyTeamList.Count; i++)
		{
			minX = m_targetMyTeamList[i].Position.x < minX ? m_targetMyTeamList[i].Position.x : minX;
			maxX = m_targetMyTeamList[i].Position.x > maxX ? m_targetMyTeamList[i].Position.x : maxX;
			minZ = m_targetMyTeamList[i].Position.z < minZ ? m_targetMyTeamList[i].Position.z : minZ;
			maxZ = m_targetMyTeamList[i].Position.z > maxZ ? m_targetMyTeamList[i].Position.z : maxZ;
		}
		
		for( int i = 0; i < m_targetEnemyTeamList.Count; i++)
		{
			minX = m_targetEnemyTeamList[i].Position.x < minX ? m_targetEnemyTeamList[i].Position.x : minX;
			maxX = m_targetEnemyTeamList[i].Position.x > maxX ? m_targetEnemyTeamList[i].Position.x : maxX;
			minZ = m_targetEnemyTeamList[i].Position.z < minZ ? m_targetEnemyTeamList[i].Position.z : minZ;
			maxZ = m_targetEnemyTeamList[i].Position.z > maxZ ? m_targetEnemyTeamList[i].Position.z : maxZ;
		}
		
		return new Vector3( minX + (maxX - minX) / 2.0f, 0.0f, minZ + (maxZ - minZ) / 2.0f);
	}
	
	private void UpdateMapStartState( float deltaTime)
	{
		// The camera glides along the start direction at 9 units/s when the leader is flying and 5
		// otherwise, while re-aiming at the leader each tick.
		float delayTime = m_targetMyTeamList[0].State.Equals(CHAR_STATE.FLY) ? 9.0f : 5.0f;
		
		Vector3 startDir = m_dungeonManager.MapManager.GetStartDirection();
		m_transform.position = m_transform.position + startDir * delayTime * deltaTime;
		
		Vector3 startPos = m_targetMyTeamList[0].Position;
		m_transform.LookAt( new Vector3( startPos.x, 1.0f, startPos.z));
	}
	
	/// <summary>
	/// Like follow, but aims at the first team member at height 1.5 instead of the group centre,
	/// and snaps rotation with LookAt.
	/// </summary>
	private void UpdateReadyState( float deltaTime)
	{
		if( m_targetMyTeamList.Count <= 0)
		{
			return;
		}
		
		Vector3 target = GetAveragePosition() + new Vector3( 0.0f, FOLLOW_TARGET_GAP_Y, 0.0f);
		Vector3 pos = target + new Vector3( m_followGapX, m_followGapY - FOLLOW_TARGET_GAP_Y, m_followGapZ);
		
		if( false == m_isVibrate)
		{
			// The lerp factor is deltaTime times speed. At 0.016 s that closes 16% of the gap per
			// frame during MOVE and about 5% otherwise.
			float moveSpeed = DungeonManager.Instance.State.Equals( DUNGEON_STATE.MOVE) ? FOLLOW_ZOOM_SPEED : FOLLOW_MOVE_SPEED;
			m_transform.position = Vector3.Lerp( m_transform.position, pos, deltaTime * moveSpeed);
		}
		
		Vector3 targetPostion = (m_targetMyTeamList[0].Position);
		m_transform.LookAt( new Vector3( targetPostion.x, 1.5f, targetPostion.z));
		SetFOV( deltaTime);
	} 
	
	/// <summary>
	/// Eases position and rotation toward the bounding-box centre plus the follow gap, then adjusts
	/// FOV to keep targets on screen.
	/// </summary>
	private void UpdateFollowState( float deltaTime)
	{
		if( m_targetMyTeamList.Count <= 0 && m_targetEnemyTeamList.Count <= 0)
		{
			return;
		}
		
		Vector3 target = GetAveragePosition() + new Vector3( 0.0f, FOLLOW_TARGET_GAP_Y, 0.0f);
		Vector3 pos = target + new Vector3( m_followGapX, m_followGapY - FOLLOW_TARGET_GAP_Y, m_followGapZ);
		Quaternion rot = Quaternion.LookRotation( (target - pos).normalized);
		
		if( false == m_isVibrate)
		{
			float moveSpeed = DungeonManager.Instance.State.Equals( DUNGEON_STATE.MOVE) ? FOLLOW_ZOOM_SPEED : FOLLOW_MOVE_SPEED;
			m_transform.position = Vector3.Lerp( m_transform.position, pos, deltaTime * moveSpeed);
		}
		// Rotation eases at FOLLOW_ROT_SPEED even while shaking; only position is held back by the
		// shake flag.
		m_transform.rotation = Quaternion.Lerp( m_transform.rotation, rot, deltaTime * FOLLOW_ROT_SPEED);
		SetFOV( deltaTime);
	}
	
	private void UpdateBossAppearState(float deltaTime)
	{
		CharacterBase boss = m_dungeonManager.Boss;
		
		// Distance in front of the boss scales with its rendered height. For example, height 2
		// puts the camera 7 units ahead and 1 to the boss's right. Requires m_dungeonManager.Boss
		// to be set.
		float forwardOffset = boss.Renderer.GetLocalHeight() * 3.5f;
		float rightOffset = 1.0f;
		float heightOffset = 1.4f;
		
		Vector3 bossLookPos = boss.Position + new Vector3( 0.0f, heightOffset, 0.0f);
		// World boss mode aims 1.9 up instead of 1.4.
		if(m_dungeonManager.Mode == DungeonMode.WORLD_BOSS_MODE && Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode() == true)
		{
			bossLookPos = boss.Position + new Vector3( 0.0f, 1.9f, 0.0f);
		}
		Vector3 camEmissionPos = boss.Position + boss.Transform.forward * forwardOffset + boss.Transform.right * rightOffset;
		
		if( false == m_isVibrate)
		{
			float moveSpeed = 6.0f;
			m_transform.position = Vector3.Lerp( m_transform.position, camEmissionPos, deltaTime * moveSpeed);
		}
		m_transform.LookAt( bossLookPos);
		
		m_camera.fieldOfView = MIN_CAM_FOV;
	}
	
	private void UpdateWaveBossAppearState(float deltaTime)
	{
		// Fixed world pose at (28, 1.5, 0) facing +X. Rotation eases at twice the follow rate, and
		// FOV narrows 10°/s toward MIN_CAM_FOV.
		Vector3 camPos = new Vector3(28f, 1.5f, 0.0f);
		Quaternion camRot = Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f));
		
		if( false == m_isVibrate)
		{
			float moveSpeed = 6.0f;
			m_transform.position = Vector3.Lerp( m_transform.position, camPos, deltaTime * moveSpeed);
		}
		m_transform.rotation = Quaternion.Lerp( m_transform.rotation, camRot, deltaTime * FOLLOW_ROT_SPEED * 2.0f);
		m_camera.fieldOfView = Mathf.Clamp(m_camera.fieldOfView - FOLLOW_ZOOM_SPEED * deltaTime, MIN_CAM_FOV, MAX_CAM_FOV);
	}
	
	/// <summary>
	/// Any target in the outer 10% margin widens the FOV. Targets only in the 10–15% band hold it
	/// steady. All targets inside, or none at all, narrows it. For example, 30° widening over 0.1 s
	/// becomes 31°.
	/// </summary>
	private void SetFOV( float deltaTime)
	{
		int inout = 0;
		List<CharacterBase>	tempList = new List<CharacterBase>();
		tempList.AddRange( m_targetMyTeamList);
		tempList.AddRange( m_targetEnemyTeamList);
		for( int i = 0; i < tempList.Count; i++)
		{
			if( GetTargetArea( tempList[i]).Equals( -1))
			{
				// Out of frame wins immediately, so the loop stops at the first such target.
				inout = -1;
				break;
			}
			else if( GetTargetArea( tempList[i]).Equals( 1))
			{
				inout = 1;
			}
		}
		
		if( inout.Equals( -1))
		{
			m_camera.fieldOfView = Mathf.Clamp( m_camera.fieldOfView + FOLLOW_ZOOM_SPEED * deltaTime, MIN_CAM_FOV, MAX_CAM_FOV);
		}
		else if( inout.Equals( 0))
		{
			m_camera.fieldOfView = Mathf.Clamp( m_camera.fieldOfView - FOLLOW_ZOOM_SPEED * deltaTime, MIN_CAM_FOV, MAX_CAM_FOV);
		}
	}
	
	/// <summary>
	/// One-time placement for the two effect types whose per-tick update only re-aims. temp1 =
	/// MAX_CAM_FOV / current FOV pulls the camera back at narrow FOV. For example, at 20° temp1 is
	/// 2, so TYPE_6 sits 10 units right and 6 up.
	/// </summary>
	private void SetNormalSkillState()
	{
		if( null == m_skillData)
		{
			return;
		}
		
		CancelInvoke( "SetFollowStateForced");
		
		DUNGEON_CAM_EFFECT_TYPE cameraEffectType = m_skillData.skillData.tableData.effectType;
		
		if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_6))
		{
			float temp1 = MAX_CAM_FOV / m_camera.fieldOfView;
			Vector3 camPos = m_skillChar.Position + m_skillChar.Transform.right * 5.0f * temp1 + new Vector3( 0.0f, 3.0f * temp1, 0.0f);
			
			m_transform.position = camPos;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_12))
		{
			float temp1 = MAX_CAM_FOV / m_camera.fieldOfView;
			Vector3 camPos = m_skillChar.Position + m_skillChar.Transform.right * 3.0f * temp1 - m_skillChar.Transform.forward * 2.0f * temp1 + new Vector3( 0.0f, 3.0f * temp1, 0.0f);
			
			m_transform.position = camPos;
		}
	}
	
	/// <summary>
	/// Recomputes the skill shot every tick from the caster, its "Bip001" bone and skillBasePos.
	/// Unlisted effect types leave the camera where it is.
	/// </summary>
	private void UpdateNormalSkillState( float deltaTime)
	{
		if( null == m_skillData)
		{
			return;
		}
		
		DUNGEON_CAM_EFFECT_TYPE cameraEffectType = m_skillData.skillData.tableData.effectType;
		
		float temp1 = MAX_CAM_FOV / m_camera.fieldOfView;
		
		if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.NONE))
		{
			// Approaches a point behind the bone along the camera's view line. Each step is capped
			// to the remaining distance so it never overshoots. For example, 40 units/s over 0.02
			// s gives 0.8, and a remaining 0.5 moves only 0.5.
			Vector3 nextPos = m_skillCharObj.position - m_transform.forward * NORMALSKILL_ZOOM_DISTANCE * temp1;
			float deltaMove = deltaTime * NORMALSKILL_ZOOM_SPEED;
			float remainDist = Vector3.Distance( nextPos, m_transform.position);
			deltaMove = Mathf.Min( deltaMove, remainDist);
			
			m_transform.position += (nextPos - m_transform.position).normalized * deltaMove;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_1))
		{
			// Aim point is midway between the bone and the skill position, raised 0.5. The camera
			// sits behind the caster away from the skill and 2 units to the side.
			Vector3 target = (m_skillCharObj.position + m_skillData.skillBasePos) * 0.5f + new Vector3( 0.0f, 0.5f, 0.0f);
			
			Vector3 dir = (m_skillData.skillBasePos - m_skillChar.Position).normalized;
			float dist = Vector3.Distance( m_skillChar.Position, m_skillData.skillBasePos);
			
			// Similar triangles keep the bone on the sight line from camera to target. For
			// example, bone height 1.4, temp1 1 and dist 5 give (1.0)*(7.5)/5 = 1.5.
			float camHeight = (m_skillCharObj.position.y - 0.4f) * (2.5f * temp1 + dist) / dist;
			
			Vector3 nextPos = m_skillChar.Position - dir * (2.5f * temp1) + new Vector3( 0.0f, camHeight, 0.0f);
			nextPos -= Vector3.Cross( dir, Vector3.up) * 2.0f;
			// The rotation is aimed from the camera's position before this tick's move.
			Quaternion nextRot = Quaternion.LookRotation( ((target - m_transform.position).normalized));
			
			float deltaMove = deltaTime * NORMALSKILL_ZOOM_SPEED;
			float remainDist = Vector3.Distance( nextPos, m_transform.position);
			deltaMove = Mathf.Min( deltaMove, remainDist);
			
			m_transform.position = nextPos;
			m_transform.rotation = nextRot;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_2))
		{
			Vector3 dir = (m_skillData.skillBasePos - m_skillChar.Position).normalized;
			// Camera goes in front of the caster toward the skill point, 2 units sideways, and
			// looks back at the bone.
			Vector3 nextPos = m_skillChar.Position + dir * temp1 * 2.0f + new Vector3( 0.0f, 0.5f, 0.0f);
			nextPos -= Vector3.Cross( dir, Vector3.up) * 2.0f;
			
			float deltaMove = deltaTime * NORMALSKILL_ZOOM_SPEED;
			float remainDist = Vector3.Distance( nextPos, m_transform.position);
			deltaMove = Mathf.Min( deltaMove, remainDist);
			
			m_transform.position = nextPos;
			m_transform.LookAt( m_skillCharObj.position);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_3))
		{
			Vector3 dir = (m_skillData.skillBasePos - m_skillChar.Position).normalized;
			// Side-on view. For dir (0,0,1), Cross gives (-1,0,0), so perVec is (1,0,0).
			Vector3 perVec = -Vector3.Cross( dir, Vector3.up);
			Vector3 nextPos = m_skillChar.Position + perVec * temp1 * 2.0f + new Vector3( 0.0f, 0.5f, 0.0f);
			
			m_transform.position = nextPos;
			m_transform.LookAt( m_skillCharObj.position);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_4))
		{
			// Wider over-shoulder shot: 4*temp1 behind the caster, 2 up, aiming at the midpoint
			// raised 1.2.
			Vector3 target = (m_skillChar.Position + m_skillData.skillBasePos) * 0.5f + new Vector3( 0.0f, 1.2f, 0.0f);
			
			Vector3 dir = (m_skillData.skillBasePos - m_skillChar.Position).normalized;
			
			Vector3 nextPos = m_skillChar.Position - dir * temp1 * 4.0f + new Vector3( 0.0f, 2.0f, 0.0f);
			nextPos -= Vector3.Cross( dir, Vector3.up) * 2.0f;
			Quaternion nextRot = Quaternion.LookRotation( ((target - m_transform.position).normalized));
			
			m_transform.position = nextPos;
			m_transform.rotation = nextRot;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_5))
		{
			Vector3 lookPos = m_skillCharObj.position;
			
			// Not scaled by temp1. The height offset is FOLLOW_ZOOM_SPEED, so 10 units up, with 4
			// forward and 12 to the caster's right.
			Vector3 nextPos = m_skillChar.Position + m_skillChar.Transform.forward * 4.0f + m_skillChar.Transform.right * 12.0f + new Vector3( 0.0f, FOLLOW_ZOOM_SPEED, 0.0f);
			
			m_transform.position = nextPos;
			m_transform.LookAt( lookPos);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_6))
		{
			// Position was fixed once by SetNormalSkillState. Here it only re-aims between the
			// bone and the caster's target, or at the bone when there is no target.
			Vector3 lookPos = Vector3.zero;
			
			if( null == m_skillChar.TargetChar)
			{
				lookPos = m_skillCharObj.position;
			}
			else
			{
				lookPos = (m_skillCharObj.position + m_skillChar.TargetChar.Position) * 0.5f;
			}
			
			m_transform.LookAt( lookPos);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_7))
		{
			Vector3 target = m_skillChar.Position + m_skillChar.Transform.forward * 3.0f + new Vector3( 0.0f, 1.0f, 0.0f);
			// Same similar-triangle idea as TYPE_1, with a fixed distance of 6 and the bone height
			// raised by 4.
			float camHeight = (m_skillCharObj.position.y + 4.0f) * (2.5f * temp1 + 6.0f) / 6.0f;
			
			Vector3 nextPos = m_skillChar.Position - m_skillChar.Transform.forward * (6.0f * temp1) + new Vector3( 0.0f, camHeight, 0.0f);
			nextPos -= Vector3.Cross( m_skillChar.Transform.forward, Vector3.up) * 4.0f;
			Quaternion nextRot = Quaternion.LookRotation( ((target - m_transform.position).normalized));
			
			m_transform.position = nextPos;
			m_transform.rotation = nextRot;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_8))
		{
			// Front three-quarter shot from the bone: 7*temp1 ahead, 3 up, 5 to the side.
			Vector3 dir = m_skillChar.Transform.forward;
			
			Vector3 nextPos = m_skillCharObj.position + dir * temp1 * 7.0f + new Vector3( 0.0f, 3.0f, 0.0f);
			nextPos -= Vector3.Cross( dir, Vector3.up) * 5.0f;
			
			m_transform.position = nextPos;
			m_transform.LookAt( m_skillCharObj.position);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_9))
		{
			Vector3 target = Vector3.zero;
			
			if( null == m_skillChar.TargetChar)
			{
				target = m_skillCharObj.position;
			}
			else
			{
				target = (m_skillCharObj.position + m_skillChar.TargetChar.Position) * 0.5f;
			}
			
			// Wide overhead shot 15 to the caster's right and 7 up. FOV is forced to 30 every
			// tick.
			Vector3 nextPos = target + m_skillChar.transform.right * 15.0f + new Vector3( 0.0f, 7.0f, 0.0f);
			
			m_camera.fieldOfView = 30.0f;
			m_transform.position = nextPos;
			m_transform.LookAt( target);
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_10))
		{
			Vector3 target = (m_skillCharObj.position + m_skillData.skillBasePos) * 0.5f + new Vector3( 0.0f, 0.5f, 0.0f);
			
			Vector3 dir = (m_skillData.skillBasePos - m_skillChar.Position).normalized;
			
			// Like TYPE_1, but farther back (4*temp1), 3 up and 3 to the side, without the height
			// scaling.
			Vector3 nextPos = m_skillChar.Position - dir * (4.0f * temp1) + new Vector3( 0.0f, 3.0f, 0.0f);
			nextPos -= Vector3.Cross( dir, Vector3.up) * 3.0f;
			Quaternion nextRot = Quaternion.LookRotation( ((target - m_transform.position).normalized));
			
			float deltaMove = deltaTime * NORMALSKILL_ZOOM_SPEED;
			float remainDist = Vector3.Distance( nextPos, m_transform.position);
			deltaMove = Mathf.Min( deltaMove, remainDist);
			
			m_transform.position = nextPos;
			m_transform.rotation = nextRot;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_11))
		{
			// Same capped approach as NONE, but with a fixed distance of 4*temp1 instead of
			// NORMALSKILL_ZOOM_DISTANCE.
			Vector3 nextPos = m_skillCharObj.position - m_transform.forward * 4.0f * temp1;
			float deltaMove = deltaTime * NORMALSKILL_ZOOM_SPEED;
			float remainDist = Vector3.Distance( nextPos, m_transform.position);
			deltaMove = Mathf.Min( deltaMove, remainDist);
			
			m_transform.position += (nextPos - m_transform.position).normalized * deltaMove;
		}
		else if( cameraEffectType.Equals( DUNGEON_CAM_EFFECT_TYPE.TYPE_12))
		{
			// Same look-only behaviour as TYPE_6, after SetNormalSkillState's TYPE_12 placement.
			Vector3 lookPos = Vector3.zero;
			
			if( null == m_skillChar.TargetChar)
			{
				lookPos = m_skillCharObj.position;
			}
			else
			{
				lookPos = (m_skillCharObj.position + m_skillChar.TargetChar.Position) * 0.5f;
			}
			
			m_transform.LookAt( lookPos);
		}
	}

	public Camera GetCurCamera()
	{
		return m_camera;
	}
	
	/// <summary>
	/// Classifies the character's screen position. For example, at 1920 width, x below 192 or above
	/// 1728 returns -1, a band up to 288 or from 1632 returns 1, and anything between returns 0.
	/// Height is checked the same way.
	/// </summary>
	public int GetTargetArea( CharacterBase cb)
	{
		Vector3 targetScreenPos = m_camera.WorldToScreenPoint( cb.Position);
		
		if( targetScreenPos.x > Screen.width * 0.9f || targetScreenPos.x < Screen.width * 0.1f ||
		    targetScreenPos.y > Screen.height * 0.9f || targetScreenPos.y < Screen.height * 0.1f)
		{
			return -1; // 아웃됨
		}
		else if( targetScreenPos.x > Screen.width * 0.85f || targetScreenPos.x < Screen.width * 0.15f ||
		         targetScreenPos.y > Screen.height * 0.85f || targetScreenPos.y < Screen.height * 0.15f)
		{
			return 1; // 안전지대
		}
		else
		{
			return 0; // 화면내
		}
	}
	
	/// <summary>
	/// With a skill character this is a skill cut-in: the highlight camera draws the type's skybox.
	/// Without one it is an event cut-in. Turning it off restores the base skybox, hides the
	/// overlay and re-enables the main camera.
	/// </summary>
	public void SetDark( bool b, float alpha, CharacterBase skillChar = null)
	{
		if( b)
		{
			m_highlightCamera.gameObject.SetActive( true);
			
			m_highlightCamera.transform.position = m_camera.transform.position;
			m_highlightCamera.transform.rotation = m_camera.transform.rotation;
			m_highlightCamera.transform.localScale = Vector3.one;
			m_highlightCamera.fieldOfView = m_camera.fieldOfView;
			
			if( null != skillChar) // 캐릭터가 있는 경우(스킬사용) - Skill Cutin
			{
				m_highlightCamera.clearFlags = CameraClearFlags.Skybox;
				m_darkPlane.gameObject.SetActive( false);
				
				SetSkillSkyBox( skillChar.CharData.tableData.mainType);
			}
			else // 캐릭터가 없는 경우(이벤트 중) - Event Cutin
			{
				if( alpha >= 1.0f)
				{
					// Full darkness disables the main camera, so only the highlight camera renders
					// over black.
					m_camera.enabled = false;
					m_highlightCamera.clearFlags = CameraClearFlags.SolidColor;
					m_highlightCamera.backgroundColor = Color.black;
				}
				else
				{
					m_darkPlane.gameObject.SetActive( true);
					// sharedMaterial changes the material asset itself, so every renderer sharing
					// it sees the new alpha.
					m_darkPlane.GetComponent<Renderer>().sharedMaterial.SetColor( "_Color", new Color( 0.0f, 0.0f, 0.0f, alpha));
					// Clearing depth only lets the highlight camera draw over the main camera's
					// dimmed image.
					m_highlightCamera.clearFlags = CameraClearFlags.Depth;
				}
			}
		}
		else
		{
			SetSkyBox( m_originSkyBoxMat);
			
			m_darkPlane.gameObject.SetActive( false);
			m_highlightCamera.gameObject.SetActive( false);
			m_camera.enabled = true;
		}
	}

	public void SkillVibrate(Effect effect)
	{
		// Shakes only when the effect asks for it, passing its gap, axes and duration.
		if(true == effect.CameraShake)
			Vibrate(effect.CameraShake_Gap, effect.CameraShake_X, effect.CameraShake_Y, effect.CameraShake_Z, effect.CameraShake_Time);
	}

	public void Vibrate( float moveGap, bool moveX, bool moveY, bool moveZ, float time)
	{
		// Coroutines can't start on an inactive object. The flag is set after StartCoroutine; the
		// first jitter runs synchronously, and the loop checks the flag only after its first 0.01
		// s wait.
		if( m_transform.gameObject.activeSelf)
		{
			StartCoroutine( Vibrate( m_transform.position, moveGap, moveX, moveY, moveZ, time));
			m_isVibrate = true;
		}
	}
	
	private IEnumerator Vibrate( Vector3 startPos, float moveGap, bool moveX, bool moveY, bool moveZ, float time)
	{
		// Stops earlier name-started end timers, so an older shake's timer can't end the new shake
		// early. An earlier shake loop keeps jittering as long as the flag stays true.
		StopCoroutine( "EndVibrate");
		
		// The shake centre is captured here. SetVibrateBasePos can move it while the shake runs.
		m_vibrateBasePos = startPos;
		Vector3 resultPos = m_vibrateBasePos;
		
		if( moveX)
		{
			resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.right;
		}
		if( moveY)
		{
			resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.up;
		}
		if( moveZ)
		{
			resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.forward;
		}
		m_transform.position = resultPos;
		
		StartCoroutine( "EndVibrate", time);
		
		while( true)
		{
			yield return new WaitForSeconds( 0.01f);
			
			// The shake ends when the flag clears, either from EndVibrate or from the BOSSEFFECT
			// state, or when the time scale drops below 1. The camera is left at its last jittered
			// position.
			if( m_isVibrate && Time.timeScale >= 1.0f)
			{
				resultPos = m_vibrateBasePos;
				
				if( moveX)
				{
					resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.right;
				}
				if( moveY)
				{
					resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.up;
				}
				if( moveZ)
				{
					resultPos += UnityEngine.Random.Range( -moveGap, moveGap) * m_transform.forward;
				}
				m_transform.position = resultPos;
			}
			else
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Started by name so the next Vibrate call can stop it. It only clears the flag, which ends
	/// the shake loop.
	/// </summary>
	private IEnumerator EndVibrate( float delay)
	{
		yield return new WaitForSeconds( delay);
		
		m_isVibrate = false;
	}
	
	/// <summary>
	/// Only applies during a shake. Otherwise there is no active base to move.
	/// </summary>
	public void SetVibrateBasePos( Vector3 pos)
	{
		if( m_isVibrate)
		{
			m_vibrateBasePos = pos;
		}
	}
	
	/// <summary>
	/// Coroutine run by the caller. Setting m_dieChar freezes the regular updates while the camera
	/// frames the dying character from 9 units along the current view line at 20° FOV. After the
	/// duration it clears the character and returns to FOLLOW.
	/// </summary>
	public IEnumerator SetLastAttack( float duringTime, float amount, CharacterBase dieChar)
	{
		MotionBlur blur = null;
		
		m_dieChar = dieChar;
		
		Vector3 targetPos = m_dieChar.Renderer.GetRenderWorldCenter();
		Vector3 dir = (m_camera.transform.position - targetPos).normalized;
		Vector3 camPos = targetPos + dir * 9.0f;
		
		m_camera.fieldOfView = 20.0f;
		m_camera.transform.position = camPos;
		m_camera.transform.LookAt( targetPos);
		
		yield return new WaitForSeconds( duringTime);
		
		if( blur != null)
		{
			Destroy( blur);
		}
		
		m_dieChar = null;
		
		SetState( DUNGEON_CAM_STATE.FOLLOW);
	}
    
    /// <summary>
    /// Applies identical clip planes to both cameras so the highlight overlay covers the same depth
    /// range as the main view.
    /// </summary>
    public void SetClipDaitance(float near, float far)
    {
        m_camera.nearClipPlane = near;
        m_camera.farClipPlane = far;
        m_highlightCamera.nearClipPlane = near;
        m_highlightCamera.farClipPlane = far;
    }
}
