/*
 * Runs one dungeon trap: it marks a zone ahead of a target character, waits out a warning time,
 * then deals damage in timed shots to living characters of either team inside the zone before
 * hiding. StartTrap sets the target and enters WARNING, which registers the trap with
 * DungeonManager, places it and shows the scope and warning marker. An outside caller must then
 * call UpdateCoroutine each frame; it moves to PLAY, fires shots at the table's atkTime marks, and
 * ends by returning to HIDE and unregistering. Init must run before StartTrap, and TimeScale
 * scales all timing.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrapBase : MonoBehaviour 
{
	Transform				m_transform;
	/// <summary>
	/// Guards the one-time setup in Init.
	/// </summary>
	bool					m_isInit;
	
	GameObject				m_object;
	Animation				m_animation;
	GameObject				m_effect;
	
	NobTableData.TrapTableData		m_data;
	CharacterBase			m_targetChar;	//대상이 되는 캐릭
	List<ParticleSystem>	m_particleList;
	
	enum TRAP_STATE
	{
		HIDE,
		WARNING,
		PLAY,
	}
	TRAP_STATE				m_curState;
	/// <summary>
	/// Seconds spent in the current state, scaled by TimeScale; reset on each state change.
	/// </summary>
	float					m_curStatTime;
	
	float					m_warningTime;
	/// <summary>
	/// Index of the next atkTime entry to fire; equals atkTime.Length once every shot is done.
	/// </summary>
	int						m_curShoot;
	
	TrapWarningEffect 		m_warningEffect;
	
	float					m_timeScale;			//TimeScale setting.
	
	CircularScopeMeshRenderer	m_circleScope;
	RectScopeMeshRenderer		m_rectScope;
	
	CharacterShadow 				m_shadow;			//그림자
	
	public float		TimeScale
	{
		get { return m_timeScale; }
		set { m_timeScale = value; }
	}
	
	
	public void Init(NobTableData.TrapTableData data) 
	{
		m_data = data;
		// Objects are built only on the first call, so the scope renderer chosen below follows the
		// scope type of the first data passed; later calls only replace m_data.
		if( m_isInit == false )
		{
			m_transform = transform;
			
			m_object 	= m_transform.Find("Object").gameObject;
			m_animation 	= m_object.GetComponent<Animation>();
			m_effect 	= m_transform.Find("Effect").gameObject;
			
			TimeScale = 1.0f;
			
			// parcticle 목록 만들기
			m_particleList = new List<ParticleSystem>();
			
			// Includes inactive children so SetTimeScale also reaches particles under the hidden
			// Effect object.
			ParticleSystem[] aList = m_transform.GetComponentsInChildren<ParticleSystem>(true);
			m_particleList.AddRange(aList);
			
			if( null == m_shadow ) {
				m_shadow = Singleton<ShadowManager>.Instance.AttachChildShadow(m_transform, 0.6f, false);
			}
			
			//Scope 초기화
			if( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL) ||
				m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE) )
			{
				GameObject circleObj = GameObject.Instantiate(ResourcesLoader.Load("Effect/DungeonEffect/CircleScope")) as GameObject;
				m_circleScope = circleObj.GetComponent<CircularScopeMeshRenderer>();
				m_circleScope.Init(m_transform);
			}
			else if ( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) ||
				m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT) )
			{
				GameObject rectObj = GameObject.Instantiate(ResourcesLoader.Load("Effect/DungeonEffect/RectScope")) as GameObject;
				m_rectScope = rectObj.GetComponent<RectScopeMeshRenderer>();
				m_rectScope.Init(m_transform);
			}
			
			m_warningEffect	= ResourcesLoader.InstantiateAndReAssignShader("Trap/TrapWarning").GetComponent<TrapWarningEffect>();
			m_warningEffect.Init();
			
			m_isInit = true;
		}
	}
	
	void SetState(TRAP_STATE state)
	{
		m_curState = state;
		if( state.Equals(TRAP_STATE.HIDE) )
		{
			m_curShoot = 0;
			m_curStatTime = 0;
			
			m_effect.SetActive(false);
			m_object.SetActive(false);
			
			SetActive(false);
			
			TimeScale = 1.0f;
		}
		else if( state.Equals(TRAP_STATE.WARNING) )
		{
			DungeonManager.Instance.AddTrap(this);
			
			SetActive(true);
			m_effect.SetActive(false);
			m_object.SetActive(false);
			
			m_curStatTime = 0;
			
			Color scopeColor = new Color(1.0f, 0.0f, 0.0f, 0.3f);
			
			// Example: a target at the origin facing +Z with startDistance 3 puts the trap at
			// (0,0,3), and LookAt then turns the trap toward the target. m_targetChar must already
			// be set, which StartTrap does before entering this state.
			Vector3 targetPos	= m_targetChar.Position + m_targetChar.Transform.forward * m_data.startDistance;
			
			//위치 초기 갱신
			m_transform.position = targetPos;
			m_transform.LookAt(m_targetChar.Transform);
			
			ShowScope(targetPos, scopeColor);
		}
		else if( state.Equals(TRAP_STATE.PLAY) )
		{
			m_object.SetActive(true);
			m_effect.SetActive(true);
			
			m_curStatTime = 0;
			m_curShoot = 0;
			
			if( null != m_animation ) {
				m_animation.Play();	
			}
			
			//Scope off.
			if( null != m_circleScope )
			{
				m_circleScope.Hide();
			}
			if( null != m_rectScope )
			{
				m_rectScope.Hide();
			}
			
			m_warningEffect.HideEffect();
		}
	}
	
	public float GetLeftWarningTime()
	{
		if( m_curState.Equals(TRAP_STATE.WARNING) ) {
			return m_warningTime - m_curStatTime;
		}
		return 0.0f;
	}
	
	public void StartTrap(CharacterBase targetChar, float warningTime) 
	{
		m_targetChar = targetChar;
		m_warningTime = warningTime;

		SetActive(true);
		SetState(TRAP_STATE.WARNING);
	}
	
	void ShowScope(Vector3 targetPos, Color scopeColor)
	{
		if( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE) )
		{
			m_circleScope.Show(targetPos, 0f, m_data.scopeParam1, 360, scopeColor, true);
		}
		else if ( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL) )
		{
			m_circleScope.Show(targetPos, m_transform.rotation.eulerAngles.y, m_data.scopeParam1, m_data.scopeParam2, scopeColor, true);
		}
		else if ( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) )
		{
			m_rectScope.Show(targetPos, m_transform.forward, m_data.scopeParam1, m_data.scopeParam2, scopeColor, true);
		}
		else if ( m_data.scopeType.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT) )
		{
			Vector3 dir		= m_transform.forward;
			// The drawn rect's centre is set half its length behind the trap, opposite its
			// forward.
			Vector3 center	= targetPos - dir * m_data.scopeParam2 * 0.5f;
			m_rectScope.Show(center, dir, m_data.scopeParam1, m_data.scopeParam2, scopeColor, true);
		}
		m_warningEffect.StartWarningEffect(targetPos);
	}
	
	public void UpdateCoroutine(float deltaTime)
	{
		if( m_curState.Equals(TRAP_STATE.WARNING) )
		{
			m_curStatTime += deltaTime * TimeScale;
			if( m_curStatTime >= m_warningTime )
			{
				SetState(TRAP_STATE.PLAY);
			}
		}
		else if (m_curState.Equals(TRAP_STATE.PLAY))
		{
			m_curStatTime += deltaTime * TimeScale;
			// The end check runs before the shot checks. Example: atkTime {0.5, 1.0} fires at 0.5
			// and 1.0, the second shot hides the object, and EndTrap runs at 3.0. The values are
			// read as ascending times.
			if( m_curStatTime >= m_data.atkTime[m_data.atkTime.Length - 1] + 2.0f )
			{
				EndTrap();
				return;
			}
			
			if( m_curShoot >= m_data.atkTime.Length ) { return; }
			
			if( m_curStatTime < m_data.atkTime[0] ) 
			{
				m_curShoot = 0;
			}
			else
			{
				// m_curShoot advances inside the loop, so one long step can fire several due shots
				// in order within a single call, each at most once.
				for ( int n = 0; n < m_data.atkTime.Length; n++ )
				{
					if( m_curStatTime >= m_data.atkTime[n] && m_curShoot == n ) {
						ProcessDamage();
						m_curShoot++;
						
						if( m_curShoot >= m_data.atkTime.Length ) {
							HideObject();
						}
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Zero stops the animation and any other value plays its default clip; every particle system
	/// takes t as its playback speed.
	/// </summary>
	public void SetTimeScale(float t)
	{
		TimeScale = t;
		if( null != m_animation ) 
		{
			if( t.Equals(0.0f) ) {
				m_animation.Stop();	
			} else {
				m_animation.Play();	
			}
		}
		for( int n = 0; n < m_particleList.Count; n++ ) 
		{
			m_particleList[n].playbackSpeed = t;
		}
	}
	
	
	void HideObject()
	{
		m_object.SetActive(false);
	}
	
	void EndTrap()
	{
		SetState(TRAP_STATE.HIDE);
		DungeonManager.Instance.RemoveTrap(this);
	}
	
	//Command.
	void SetActive(bool b) 
	{ 
		m_transform.gameObject.SetActive(b);
	}
	
	void ProcessDamage()
	{
		if( DungeonManager.Instance.IsGameEndState() == true ) { return; }
		
					
		List<CharacterBase> aList = GetTargetList();
		
		// Each shot deals an equal share, so four atkTime entries give each hit a rate of 0.25.
		float dotRate = 1.0f/m_data.atkTime.Length;
		for( int n = 0; n < aList.Count; n++ )
		{
			if( null == aList[n] ) { continue; }
			if( aList[n].IsDead(true) == true ) { continue; }
			
			aList[n].Hitted(this, dotRate);
			
			// m_curShoot is incremented only after this call, so the condition is applied once per
			// target, on the first shot.
			if( m_curShoot == 0 && 
				(	false == m_data.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) &&
					m_data.conditionTime > 0.0f ) )
			{
				DamageInfo dmgInfo = aList[n].CalculateTrapDamage(this, 1.0f, m_data.dotAtk);
				// The dot damage is split by how many ticks fit in the condition time, with a
				// floor of 1 so a short condition never divides by zero; a quotient of 3 gives
				// thirds.
				dmgInfo.resultDamage /= Mathf.Max(1, (int)(m_data.conditionTime/NobDefine.Constant.DOT_SKILL_DELAY));
				
				aList[n].Buffed(m_transform.position, m_data.conditionType, m_data.durationType, 
								m_data.conditionTime, gameObject, m_data.statRate, dmgInfo, 1.0f);
			}
		}
	}
	
	public List<CharacterBase>  GetTargetList()
	{
		List<CharacterBase> list = new List<CharacterBase>();
		
		List<CharacterBase>	list0 = DungeonManager.Instance.GetTeamCharList(TEAM_TYPE.MYTEAM);
		List<CharacterBase>	list1 = DungeonManager.Instance.GetTeamCharList(TEAM_TYPE.ENEMY);
		
		// Both teams are checked, so a trap hits allies and enemies alike; dead characters are
		// skipped here and again in ProcessDamage.
		for( int n = 0; n < list0.Count; n++ )
		{
			if( true == list0[n].IsDead(true) ) { continue; }
			
			if( IsInArea( m_data.scopeType, 
						m_transform.position, 
						m_transform.forward, 
						list0[n].Position, 
						m_data.scopeParam1, 
						m_data.scopeParam2 ) == true )
			{
				list.Add(list0[n]);
			}
		}
		
		for( int n = 0; n < list1.Count; n++ )
		{
			if( true == list1[n].IsDead(true) ) { continue; }
			
			if( IsInArea( m_data.scopeType, 
						m_transform.position, 
						m_transform.forward, 
						list1[n].Position, 
						m_data.scopeParam1, 
						m_data.scopeParam2 ) == true )
			{
				list.Add(list1[n]);
			}
		}
		
		return list;
	}
	
	bool IsInArea(NobDefine.SKILL_SCOPE_TYPE type, 
					Vector3 basePos, Vector3 forward, Vector3 targetPos, 
					float param1, float param2)
	{
		if( type.Equals(NobDefine.SKILL_SCOPE_TYPE.CIRCLE) )
		{
			float dist		= Vector3.Distance(basePos, targetPos);
			return dist <= param1;
		}
		else if( type.Equals(NobDefine.SKILL_SCOPE_TYPE.RADIAL) )
		{
			float dist		= Vector3.Distance(m_transform.position, targetPos);
			if( dist > param1 ) { return false; }
			
			// param2 is the full arc in degrees, so 90 hits targets within 45 degrees on either
			// side of forward.
			float angle		= Vector3.Angle(forward, (targetPos - m_transform.position).normalized);
			return angle <= param2 * 0.5f;
		}
		else if( type.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR) || 
				type.Equals(NobDefine.SKILL_SCOPE_TYPE.RECT) )
		{
			// Cross(forward, up) gives a horizontal side vector, and the test then runs in the XZ
			// plane.
			Vector3 right 	= Vector3.Cross(forward, new Vector3(0f, 1.0f, 0f)).normalized;
			
			// The centre line is param2 long: for LINEAR it starts at the trap and runs forward,
			// for RECT it is centred on the trap.
			Vector3 lPos 	= (type.Equals(NobDefine.SKILL_SCOPE_TYPE.LINEAR))
								? m_transform.position
								: basePos - forward * param2 * 0.5f;
								
			Vector3 rPos 	= lPos + forward * param2;

			Vector3 tPos 	= targetPos;
			
			// A target counts when Util.IsIntersect reports that a sideways segment of length
			// param1 / 2 from the target, to either side, meets the centre line. Example: param1 =
			// 2 and param2 = 6 on LINEAR hit anything within 1 unit sideways of the 6-unit line
			// ahead of the trap.
			Vector3 rt 	= tPos + right * param1 * 0.5f;
			if( Util.IsIntersect(new Vector2(lPos.x, lPos.z), new Vector2(rPos.x, rPos.z), 
								new Vector2(tPos.x, tPos.z), new Vector2(rt.x, rt.z)) == true ) {
				return true;
			}
						
			rt 	= tPos + (-right) * param1 * 0.5f;
			if( Util.IsIntersect(new Vector2(lPos.x, lPos.z), new Vector2(rPos.x, rPos.z), 
								new Vector2(tPos.x, tPos.z), new Vector2(rt.x, rt.z)) == true ) {
				return true;
			}
		}
		return false;
	}
	
	public NobTableData.TrapTableData GetData() 
	{
		return m_data;
	}
}
