/*
 * Drives a character's movement each frame. UpdateCoroutine either advances an active dash, or
 * turns and walks the character toward its target character or the head of its target-position
 * queue, and otherwise drops it back to IDLE. Init must run first, because every path reads the
 * CharacterBase and Transform it stores. A dash is active whenever m_dashTargetPos differs from
 * NO_POS: StartKnockBack and StartPulling work out a direction and distance and pass them to
 * StartDashMove, and UpdateDash clears the dash through EndDashMove. The collision callbacks
 * record a blocking character in m_colChar, which UpdateRotate steers around sideways and
 * IsArrived uses to skip waypoints the blocker covers.
 */
using NobDefine;
using UnityEngine;

public class CharacterMovement : MonoBehaviour
{
	private const float FLY_SPEED = 10.0f;
	private const float ROT_SPEED = 5.0f;

	/// <summary>
	/// Within this remaining distance UpdateMove scales the speed down linearly, with a floor of 3
	/// units per second.
	/// </summary>
	private const float REDUCE_DISTANCE	   = 0.5f;
	/// <summary>
	/// IsArrived uses this tight tolerance for the last queued position and the looser way
	/// tolerance for intermediate waypoints.
	/// </summary>
	private const float ARRIVE_DISTANCE_GOAL = 0.1f;
	private const float ARRIVE_DISTANCE_WAY = 0.3f;
	/// <summary>
	/// A collided character is only steered around when its bearing lies within this many degrees
	/// either side of the current facing.
	/// </summary>
	private const float COL_CHECK_ANGLE = 90f;
	private const float COL_ROTATE_SPEED = 5f;

	private Transform	  m_transform = null;
	private CharacterBase m_charBase = null;

	private CharacterBase m_colChar = null;
	/// <summary>
	/// Gap to the current target, cached per frame; for a target character it is measured edge to
	/// edge, so it can go negative when the radii overlap.
	/// </summary>
	private float		  m_leftDistance;
	/// <summary>
	/// Sideways avoidance direction, 1 or -1, latched on first contact so the character keeps
	/// passing on the same side; 0 means not chosen yet.
	/// </summary>
	private int			  m_colRotDir;

	private Vector3 m_dashStartPos;
	private Vector3 m_dashTargetPos;
	private float	m_dashSpeed;

	public void Init(CharacterBase cb)
	{
		m_charBase = cb;
		m_transform = m_charBase.Transform;
		m_colChar = null;
		m_colRotDir = 0;

		m_dashStartPos = NobDefine.Constant.NO_POS;
		m_dashTargetPos = NobDefine.Constant.NO_POS;
	}

	public void UpdateCoroutine(float deltaTime)
	{
		if (null == m_charBase || m_charBase.IsDead())
		{
			return;
		}

		// A zero global time scale stops everything, while the character's own TimeScale is
		// checked only after the dash branch, so a dash still progresses when that scale is zero.
		if (Time.timeScale <= 0.0f) return;

		if(IsDashing())
		{
			UpdateDash(deltaTime);
			return;
		}
		if(m_charBase.TimeScale <= 0.0f) return;
		if(m_charBase.State.Equals(CHAR_STATE.KNOCKDOWN) || m_charBase.State.Equals(CHAR_STATE.STUN)) return;

		// target 이 null 이고 pos queue도 비었으면 idle
		if (null == m_charBase.TargetChar && (null == m_charBase.TargetPos || m_charBase.TargetPos.Count.Equals(0)))
		{
			// With nothing to move toward, these states are left as they are; any other state,
			// such as RUN, falls back to IDLE.
			if (m_charBase.State.Equals(CHAR_STATE.IDLE)
				|| m_charBase.State.Equals(CHAR_STATE.HITTED)
				|| m_charBase.State.Equals(CHAR_STATE.WIN)
				|| m_charBase.State.Equals(CHAR_STATE.BOSSAPPEAR)
				|| m_charBase.State.Equals(CHAR_STATE.SKILL1)
				|| m_charBase.State.Equals(CHAR_STATE.SKILL2)
				|| m_charBase.State.Equals(CHAR_STATE.SKILL3)
				|| m_charBase.State.Equals(CHAR_STATE.SKILL4)
				|| m_charBase.State.Equals(CHAR_STATE.EXSKILL))
			{
				return;
			}
			else
			{
				m_charBase.SetState(CHAR_STATE.IDLE);
				return;
			}
		}

		// Cached here so UpdateRotate and UpdateMove share one distance for this frame.
		m_leftDistance = GetLeftDistance();

		if (m_charBase.State.Equals(CHAR_STATE.RUN) || m_charBase.State.Equals(CHAR_STATE.FLY))
		{
			UpdateRotate(true, deltaTime);
			UpdateMove(deltaTime);
		}
		else // 상대를 바라보도록 회전
		{
			if (null != m_charBase.TargetChar)
			{
				// Skill states keep their current facing instead of tracking the target.
				if (false == (m_charBase.State.Equals(CHAR_STATE.SKILL1)
					|| m_charBase.State.Equals(CHAR_STATE.EXSKILL)
					|| m_charBase.State.Equals(CHAR_STATE.SKILL2)
					|| m_charBase.State.Equals(CHAR_STATE.SKILL3)
					|| m_charBase.State.Equals(CHAR_STATE.SKILL4)
					|| m_charBase.State.Equals(CHAR_STATE.SKILLWAIT)))
				{
					UpdateRotate(false, deltaTime);
				}
			}
		}
	}

	public void EndMove()
	{
		m_colRotDir = 0;
		m_colChar = null;
	}

	private void UpdateRotate(bool isMoving, float deltaTime)
	{
		Vector3 targetPos;
		// A character that targets itself is handled like one with no target character, so it
		// follows the position queue.
		if (null != m_charBase.TargetChar && !m_charBase.TargetChar.Equals(m_charBase))
		{
			targetPos = m_charBase.TargetChar.Position;
		}
		else
		{
			if (0 >= m_charBase.TargetPos.Count) return;
			targetPos = m_charBase.TargetPos.Peek();
		}

		bool b = false;
		bool readyRotate = false;

		Vector3 normal = (targetPos - m_transform.position).normalized;
		
		// 이동 중일 때
		if (isMoving)
		{
			// 회피를 해야하는지 체크
			Vector3 originRot = m_transform.eulerAngles;
			Vector3 newRot = Quaternion.LookRotation(normal).eulerAngles;

			// GetAngleY wraps the difference into -180..180, so a raw difference of 350 degrees
			// reads as -10.
			float angle = Mathf.Abs(GetAngleY(originRot, newRot));
			if ( angle > 70f )
			{
				// A sharp turn relative to a small remaining distance snaps the facing at once and
				// drops the blocker. For example, 90 degrees with 0.5 left gives 180, above 100,
				// while 90 degrees with 2 left gives 45 and keeps the normal slerp.
				if (!m_leftDistance.Equals(0f) && (angle / m_leftDistance) > 100)
				{
					m_colChar = null;
					readyRotate = true;
				}
				else
				{
					readyRotate = false;
				}
			}

			if (null != m_colChar)
			{
				// Only a blocker that is not itself running is avoided, and a flying character
				// never avoids.
				if (false == m_colChar.State.Equals(CHAR_STATE.RUN)
					&& false == m_charBase.State.Equals(CHAR_STATE.FLY))
				{
					float colDis = Vector3.Distance(m_colChar.Position, m_charBase.Position);
					// Contact counts as over once the centers are more than one unit beyond
					// touching radii.
					if ( colDis > m_charBase.Radius + m_colChar.Radius + 1f )
					{
						m_colChar = null;
						b = false;
					}
					else
					{
						Vector3 colNormal = (m_colChar.Position - m_charBase.Position).normalized;
						Vector3 colRot = Quaternion.LookRotation(colNormal).eulerAngles;
						float colAngle = GetAngleY(originRot, colRot);
						// 전방 체크
						if (Mathf.Abs(colAngle) > COL_CHECK_ANGLE)
						{
							b = false;
						}
						else
						{
							if (m_colRotDir.Equals(0))
							{
								m_colRotDir = colAngle > 0 ? 1 : -1;
							}

							// Crossing the direction to the blocker with world up gives a
							// horizontal perpendicular, and the sign picks the side to pass on.
							Vector3 cross = Vector3.Cross(colNormal, new Vector3(0, 1, 0)) * m_colRotDir;
							Quaternion rot = Quaternion.LookRotation(cross);

							m_transform.rotation = Quaternion.Slerp(m_transform.rotation, rot, deltaTime * COL_ROTATE_SPEED * m_charBase.TimeScale);
							b = true;
						}
					}
				}
			}
		}

		if (false == b)
		{
			// Leaving avoidance resets the side, so the next blocker chooses a fresh one.
			m_colRotDir = 0;

			if (0 < m_charBase.TargetPos.Count || null != m_charBase.TargetChar)
			{
				normal = (targetPos - m_transform.position).normalized;
				// The y component is dropped so the character only yaws and never pitches toward a
				// raised target.
				Quaternion rot = Quaternion.LookRotation(new Vector3(normal.x, 0, normal.z));

				if(readyRotate)
				{
					m_transform.rotation = rot;
				}
				else
				{
					m_transform.rotation = Quaternion.Slerp(m_transform.rotation, rot, deltaTime * ROT_SPEED * m_charBase.TimeScale);
				}
			}
		}
	}

	private void UpdateMove(float deltaTime)
	{
		// Being held or under Restrict cancels the move by switching to IDLE.
		if (m_charBase.IsHold || m_charBase.Buff.IsBuffed(CHAR_CONDITION_TYPE.Restrict))
		{
			m_charBase.SetState(CHAR_STATE.IDLE);
			return;
		}

		float runSpeed = m_charBase.Stat.GetBuffStatValue(CHAR_STAT_TYPE.MoveSpeed);
		// Dungeon phases override the stat speed: 6 during MAPSTART and FLY_SPEED during
		// BOSSAPPEAR.
		if(DungeonManager.Instance.State.Equals(DUNGEON_STATE.MAPSTART))
		{
			runSpeed = 6.0f;
		}
		else if(DungeonManager.Instance.State.Equals(DUNGEON_STATE.BOSSAPPEAR))
		{
			runSpeed = FLY_SPEED;
		}
		float speed = m_charBase.State.Equals(CHAR_STATE.FLY) ? FLY_SPEED : runSpeed;

		float moveSpeed = speed;
		// target 거리에 따른 이동 속도
		if (m_leftDistance < REDUCE_DISTANCE)
		{
			// With speed 8 and 0.25 left this gives 8*0.5=4; with 0.1 left it gives 1.6, which is
			// raised to the floor of 3.
			moveSpeed = Mathf.Max(speed * (m_leftDistance / REDUCE_DISTANCE), 3f);
		}
		else
		{
			moveSpeed = speed;
		}

		// The animation plays faster or slower in proportion to the actual speed compared with the
		// base MoveSpeed stat.
		float animSpeed = moveSpeed  / m_charBase.Stat.MoveSpeed;
		m_charBase.Animator.speed = animSpeed;

		float moveRatio = moveSpeed * deltaTime * m_charBase.TimeScale;
		// target 거리 충돌 처리
		moveRatio = m_leftDistance < moveRatio ? m_leftDistance : moveRatio;

		m_transform.position += m_transform.forward * moveRatio;
		// Walking keeps the character on the y = 0 ground plane.
		m_transform.position = new Vector3(m_transform.position.x, 0f, m_transform.position.z);
	}

	public bool IsDashing()
	{
		// NO_POS marks that no dash is active; Init and EndDashMove set it.
		return !NobDefine.Constant.NO_POS.Equals(m_dashTargetPos);
	}

	public float GetDashSpeed()
	{
		return m_dashSpeed;
	}

	public float GetDashLeftDistance()
	{
		return Vector3.Distance(m_dashTargetPos, m_charBase.Position);
	}

	public Vector3 GetDashStartPos()
	{
		return m_dashStartPos;
	}

	public Vector3 GetDashEndPos()
	{
		return m_dashTargetPos;
	}

	public void StartKnockBack(GameObject sendObject, Vector3 impactPos)
	{
		float dashSpeed = FLY_SPEED;
		float distance = 3.0f;

		float dis = Vector3.Distance(impactPos, m_charBase.Position);
		// If the impact point is almost on the character, the impact-based direction would be near
		// zero, so the push direction is taken from the sender's position instead.
		Vector3 dir = dis < 0.01f ? (m_charBase.Position - sendObject.transform.position).normalized : (m_charBase.Position - impactPos).normalized;

		StartDashMove(dir, dashSpeed, distance);
	}

	public void StartPulling(GameObject sendObject, Vector3 impactPos)
	{
		float distance = Vector3.Distance(impactPos, m_charBase.Position);
		// Pulling stops one unit short of the impact point and moves at five times that distance
		// per second, so it takes about 0.2 seconds; within one unit nothing happens.
		if (distance > 1f)
		{
			distance -= 1;
			float speed = distance * 5f;

			Vector3 dir = (impactPos - m_charBase.Position).normalized;
			// The character is turned to face away from the pull direction.
			m_charBase.Transform.forward = -dir;

			StartDashMove(dir, speed, distance);
		}
	}

	public void StartDashMove(Vector3 dir, float speed, float distance)
	{
		m_dashStartPos = m_charBase.Position;
		m_dashTargetPos = m_charBase.Position + (dir * distance);
		// The end point is flattened to y = 0, matching the plane that walking uses.
		m_dashTargetPos = new Vector3(m_dashTargetPos.x, 0, m_dashTargetPos.z);
		m_dashSpeed = speed;

		m_charBase.Effect.PlayDashEffect(dir);
	}

	public void EndDashMove()
	{
		m_dashStartPos = NobDefine.Constant.NO_POS;
		m_dashTargetPos = NobDefine.Constant.NO_POS;
		m_charBase.Effect.EndDashEffect();

		m_charBase.Collider.enabled = true;
	}

	private void UpdateDash(float deltaTime)
	{
		float dis = Vector3.Distance(m_dashStartPos, m_dashTargetPos);
		float movedDis = Vector3.Distance(m_dashStartPos, m_charBase.Position);

		// Measuring from the start point with a 0.01 tolerance ends the dash just before the exact
		// target, and also ends it if the character has been moved past the target.
		if(movedDis + 0.01f >= dis)
		{
			EndDashMove();
		}
		else
		{
			Vector3 nextPos = m_charBase.Position + ((m_dashTargetPos - m_charBase.Position).normalized * m_dashSpeed * deltaTime);
			// The step goes ahead if either the next position or the dash end lies inside the
			// current map; otherwise the dash stops where it is.
			if(DungeonManager.Instance.MapManager.IsInCurMap(nextPos) || DungeonManager.Instance.MapManager.IsInCurMap(m_dashTargetPos))
			{
				m_charBase.Position = nextPos;
				m_charBase.Skill.CheckPush();
			}
			else
			{
				EndDashMove();
			}
		}
	}

	public float GetLeftDistance()
	{
		// 1. 타겟팅된 캐릭터가 없는 경우
		if (null == m_charBase.TargetChar)
		{
			if (0 >= m_charBase.TargetPos.Count) return 0;
			float val = Vector3.Distance(m_charBase.TargetPos.Peek(), m_charBase.Position);
			return val;
		}
		// 2. 타겟팅된 캐릭터가 있는 경우
		else
		{
			float val = Vector3.Distance(m_charBase.TargetChar.Position, m_charBase.Position);
			// Subtracting both radii gives the edge-to-edge gap; for example, centers 3 apart with
			// radii 0.5 and 1 give 1.5.
			return val - (m_charBase.TargetChar.Radius + m_charBase.Radius);
		}
	}

	public bool IsArrived(float gapDistance = 0)
	{
		m_leftDistance = GetLeftDistance();

		// 1. 타겟팅된 캐릭터가 없는 경우
		if (null == m_charBase.TargetChar)
		{
			// With more than one waypoint queued, reaching the head or being blocked near it only
			// dequeues it and never reports arrival; arrival is decided on the last waypoint.
			if (1 < m_charBase.TargetPos.Count)
			{
				if (m_leftDistance <= (ARRIVE_DISTANCE_WAY + gapDistance))
				{
					m_charBase.TargetPos.Dequeue();
				}
				else if (null != m_colChar)
				{
					// A waypoint closer to the blocker's center than the combined radii, less
					// gapDistance, cannot be reached, so it counts as passed.
					float colDis = m_colChar.Radius + m_charBase.Radius - gapDistance;
					float dis = Vector3.Distance(m_charBase.TargetPos.Peek(), m_colChar.Position);
					if (dis <= colDis)
					{
						m_charBase.TargetPos.Dequeue();
					}
				}
				return false;
			}

			if (m_leftDistance <= (ARRIVE_DISTANCE_GOAL + gapDistance))
			{
				return true;
			}
			else if (null != m_colChar)
			{
				float colDis = m_colChar.Radius + m_charBase.Radius - gapDistance;
				float dis = Vector3.Distance(m_charBase.TargetPos.Peek(), m_colChar.Position);
				if (dis <= colDis)
				{
					return true;
				}
			}
		}
		else
		{
			// For a target character, arrival means the edge gap is within attack range plus
			// gapDistance.
			float attackRange = (float)m_charBase.Stat.AttackRange;
			return m_leftDistance <= (attackRange + gapDistance);
		}

		return false;
	}

	private void OnCollisionEnter(Collision col)
	{
		CharacterBase cb = col.gameObject.GetComponent<CharacterBase>();
		if (null != cb)
		{
			// A running character is not recorded as a blocker on first contact.
			if (false == cb.State.Equals(CHAR_STATE.RUN))
			{
				m_colChar = cb;
			}
		}
	}

	void OnCollisionStay(Collision col)
	{
		// The blocker is kept only while this character is running or flying. Touching a
		// non-character object clears it, and an existing blocker is never replaced.
		if (m_charBase.State.Equals(CHAR_STATE.RUN) || m_charBase.State.Equals(CHAR_STATE.FLY))
		{
			CharacterBase cb = col.transform.GetComponent<CharacterBase>();
			if (null == cb)
			{
				m_colChar = null;
			}
			else if (null == m_colChar)
			{
				m_colChar = cb;
			}
		}
		else
		{
			m_colChar = null;
		}
	}

	public float GetAngleY(Vector3 originRot, Vector3 newRot)
	{
		float y = newRot.y - originRot.y;

		if (y > 180)
		{
			y -= 360;
		}
		if (y < -180)
		{
			y += 360;
		}

		return y;
	}
}
