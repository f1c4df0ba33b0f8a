/*
 * Decides each frame what an idle character does next. Queued positions come first: if the
 * character may move, it switches to RUN or FLY according to the map's move type. Otherwise,
 * during dungeon PLAY, it retargets when needed and tries a skill. It then runs toward a target
 * that is out of range, or, once in range and not waiting, starts ATTACK1 or ATTACK2 with even
 * odds.
 */
using UnityEngine;
using NobDefine;

public class StateIdle : StateMachineBehaviour 
{
    CharacterBase m_charBase = null;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        if (null == m_charBase)
        {
            return;
        }
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (null == m_charBase || !m_charBase.State.Equals(CHAR_STATE.IDLE))
        {
            return;
        }

        // Movement is allowed only without a Restrict buff and when the character is not held.
        bool isMove = !m_charBase.Buff.IsBuffed(CHAR_CONDITION_TYPE.Restrict) && !m_charBase.IsHold;

        if (m_charBase.TargetPos.Count > 0 && isMove)
        {
            MAP_MOVE_TYPE moveType = DungeonManager.Instance.GetCurrentMoveType();

            if (moveType.Equals(MAP_MOVE_TYPE.RUN))
            {
                m_charBase.SetState(CHAR_STATE.RUN);
            }
            else if (moveType.Equals(MAP_MOVE_TYPE.FLY))
            {
                m_charBase.SetState(CHAR_STATE.FLY);
            }
        }
        else if (DungeonManager.Instance.State.Equals(DUNGEON_STATE.PLAY))
        {
            // With no live target, a character that just came from RUN or FLY retargets only after
            // 0.5 s of idle playback. Elapsed seconds are clip length times normalized time, e.g.
            // a 1 s clip at 0.6 gives 0.6 s. Other previous states retarget at once.
            if(null == m_charBase.TargetChar || m_charBase.TargetChar.IsDead())
            {
                if (m_charBase.PrevState.Equals(CHAR_STATE.RUN) || m_charBase.PrevState.Equals(CHAR_STATE.FLY))
                {
                    if (stateInfo.length * stateInfo.normalizedTime > 0.5f)
                    {
                        m_charBase.SetTarget();
                    }
                }
                else
                {
                    m_charBase.SetTarget();
                }
            }

            // If SetTarget found nothing alive, stay idle.
            if (null == m_charBase.TargetChar || m_charBase.TargetChar.IsDead())
            {
                return;
            }

            if (m_charBase.TrySkill())
            {
                return;
            }

            // Out of attack range, the character runs toward the target only if it may move;
            // otherwise it stays idle.
            if (!m_charBase.Movement.IsArrived(Constant.CHAR_ATTACK_DISTANCE_GAP))
            {
                if (isMove)
                {
                    m_charBase.SetState(CHAR_STATE.RUN);
                }
                return;
            }

            // While IsAttackWait is set, no attack is started.
            if (m_charBase.IsAttackWait)
            {
                return;
            }

            if (Util.GetRandomResult(50f))
                m_charBase.SetState(CHAR_STATE.ATTACK1);
            else
                m_charBase.SetState(CHAR_STATE.ATTACK2);

            return;
        }
    }
}
