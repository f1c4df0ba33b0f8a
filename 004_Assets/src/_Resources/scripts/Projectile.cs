/*
 * Moves a projectile effect from a sender toward a target or a skill position, and applies damage
 * or a skill when it arrives. Init must run first: it caches the transform and trails, puts the
 * object on the Effect layer and deactivates it. Shoot then activates it and stores the sender,
 * target, damage and attack-count data. FIXEDTARGET and THROUGH shots schedule Hit and Destroy
 * with Invoke, while NORMAL and MOVETOPOSITION shots travel in Update, which calls Hit on arrival.
 * Hit goes to the sender's skill processing when skill data is set, otherwise to the target's
 * Hitted.
 */
using UnityEngine;
using System.Collections;
using NobDefine;
using NobTableData;

public class Projectile : MonoBehaviour {

    /// <summary>
    /// Cached in Init and used by every other method, so Init must run before Shoot or Update.
    /// </summary>
    private Transform m_transform;
    
    private float m_speed;
    /// <summary>
    /// Hit compares this with m_lastAttackCount: only when they are equal does a plain hit that did
    /// not miss trigger the sender's aroused passive.
    /// </summary>
    private int m_curAttackCount;
    private int m_lastAttackCount;
    private float m_damageRate;
    private float m_hitDelay;

    private CharacterBase m_sendChar;
    private CharacterBase m_targetChar;
    /// <summary>
    /// State of the sender at firing; it selects the sender effect used in Hit and is passed to the
    /// target's Hitted.
    /// </summary>
    private CHAR_STATE m_senderState;

    private PROJECTILE_TYPE m_type;
    /// <summary>
    /// Set only through the skill overload of Shoot and cleared in Init. When set, it selects skill
    /// processing in Hit and supplies the position for scope and MOVETOPOSITION shots.
    /// </summary>
    private DungeonSkillData m_skillData;

    private TrailRenderer[] m_trails;
    

    public void Init()
    {
        m_transform = transform;

        // Starts on the Effect layer and inactive until Shoot moves it to the sender's layer.
        m_transform.gameObject.layer = LayerMask.NameToLayer("Effect");
        NGUITools.SetChildLayer(m_transform, LayerMask.NameToLayer("Effect"));
        m_transform.gameObject.SetActive(false);
        m_skillData = null;

        m_trails = m_transform.GetComponentsInChildren<TrailRenderer>();
    }

    public void Shoot(CharacterBase sender, CHAR_STATE senderState, CharacterBase target, PROJECTILE_TYPE type, EFFECT_POS_TYPE posType, float hitDelay, DungeonSkillData skillData, float damageRate, int curAttackCount, int lastAttackCount, float speed = 1)
    {
        // Stored before delegating because the other overload never assigns m_skillData, so it
        // keeps the value set here or the null from Init.
        m_skillData = skillData;

        Shoot(sender, senderState, target, type, posType, hitDelay, damageRate, curAttackCount, lastAttackCount, speed);
    }

    public void Shoot(CharacterBase sender, CHAR_STATE senderState, CharacterBase target, PROJECTILE_TYPE type, EFFECT_POS_TYPE posType, float hitDelay, float damageRate, int curAttackCount, int lastAttackCount, float speed = 1)
    {
        m_transform.gameObject.SetActive(true);

        // Takes the sender's layer, children included, so the projectile renders with the sender;
        // Update keeps the two in sync afterwards.
        m_transform.gameObject.layer = sender.Transform.gameObject.layer;
        NGUITools.SetChildLayer(m_transform, sender.Transform.gameObject.layer);

        m_sendChar = sender;
        m_senderState = senderState;
        m_targetChar = target;
        m_damageRate = damageRate;
        m_curAttackCount = curAttackCount;
        m_lastAttackCount = lastAttackCount;
        m_speed = speed;
        m_type = type;
        m_hitDelay = hitDelay;

        // FIXEDTARGET does not travel. It appears at the skill base position for scope skills,
        // otherwise on the target, hits after hitDelay and is removed 2 seconds after the hit.
        if(type.Equals(PROJECTILE_TYPE.FIXEDTARGET))
        {
            if(null != m_skillData && m_skillData.skillData.tableData.mainOption.isScope)
            {
                m_transform.position = m_skillData.skillBasePos;
            }
            else
            {
                // A missing target ends a non-scope fixed shot at once.
                if(null == m_targetChar)
                {
                    Destroy();
                    return;
                }

                m_transform.position = m_targetChar.Position;
            }
            
            transform.gameObject.AddComponent<EffectAutoDestroy>();

            Invoke("Hit", hitDelay);
            Invoke("Destroy", hitDelay + 2);


        }
        else
        {
            // Moving types start at the sender's effect anchor for posType and face the target's
            // render center.
            m_transform.position = sender.Effect.GetEffectPosition(posType);

            if (null == m_targetChar)
            {
                Destroy();
                return;
            }

            m_transform.LookAt(m_targetChar.Renderer.GetRenderWorldCenter());

            // THROUGH drops the aim just set and flies along the sender's facing. Hit fires once
            // after hitDelay while Update keeps it moving, and the object lives 8 seconds past the
            // hit.
            if(type.Equals(PROJECTILE_TYPE.THROUGH))
            {
                m_transform.forward = sender.Transform.forward;
                Invoke("Hit", hitDelay);
                Invoke("Destroy", hitDelay + 8);
            }
        }  
    }

    void Update()
    {
        if (null == DungeonManager.Instance)
            return;

        // While a skill event plays, only the projectile of the current skill keeps updating; the
        // others freeze in place.
        if (DungeonManager.Instance.IsSkillEvent() && !DungeonManager.Instance.IsCurrentSkill(m_skillData))
            return;

        if (null != m_sendChar && null != m_targetChar)
        {
            // Copies the sender's layer again if it changes mid-flight.
            if (m_sendChar.Transform.gameObject.layer != m_transform.gameObject.layer)
            {
                m_transform.gameObject.layer = m_sendChar.Transform.gameObject.layer;
                NGUITools.SetChildLayer(m_transform, m_sendChar.Transform.gameObject.layer);
            }

            if (m_type.Equals(PROJECTILE_TYPE.NORMAL))
            {
                if (m_targetChar.IsDead())
                {
                    Destroy();
                    return;
                }

                float distance = Vector3.Distance(m_transform.position, m_targetChar.Renderer.GetRenderWorldCenter());

                // Arrival means the distance to the target's render center is within the target's
                // collision radius; Hit then destroys the projectile.
                if (distance <= m_targetChar.CharData.tableData.colRadius)
                {
                    Hit();
                }
                else
                {
                    m_transform.LookAt(m_targetChar.Renderer.GetRenderWorldCenter());
                    // The step is speed × deltaTime × sender TimeScale × 20. For example, speed 1
                    // at 0.02 s with TimeScale 1 moves 0.4 units, and the LookAt each frame makes
                    // it follow a moving target.
                    m_transform.position += m_transform.forward * m_speed * Time.deltaTime * m_sendChar.TimeScale * 20;
                }                              
            }
            else if (null != m_skillData && m_type.Equals(PROJECTILE_TYPE.MOVETOPOSITION))
            {
                var distance = Vector3.Distance(m_transform.position, m_skillData.skillBasePos);

                // Counts as arrived within 0.6 units of the skill base position.
                if (distance <= 0.6f)
                {
                    Hit();
                }
                else
                {
                    m_transform.LookAt(m_skillData.skillBasePos);
                    m_transform.position += m_transform.forward * m_speed * Time.deltaTime * m_sendChar.TimeScale * 20;
                }
            }
            else if (m_type.Equals(PROJECTILE_TYPE.THROUGH))
            {
                 m_transform.position += m_transform.forward * m_speed * Time.deltaTime * m_sendChar.TimeScale * 20;
            }
        }
    }

    void Hit()
    {
        // Once the game has ended, the projectile is removed without applying anything.
        if (DungeonManager.Instance.IsGameEndState())
        {
            Destroy();
            return;
        }

        Effect sendCharEffect = m_sendChar.Effect.GetEffect(m_senderState);

        if (null != m_skillData)
        {
            m_sendChar.Skill.ProcessSkill(m_skillData, m_damageRate, m_curAttackCount);
            
            if (m_sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                if (null != sendCharEffect)
                {
                    DungeonManager.Instance.CamManager.SkillVibrate(sendCharEffect);
                }
            }
        }
        else
        {
            // Plain attack: damage goes straight to the target at the stored rate.
            var damageInfo = m_targetChar.Hitted(m_sendChar, m_senderState, m_damageRate, 0f);

            if (m_curAttackCount.Equals(m_lastAttackCount))
            {
                if(damageInfo.isMiss.Equals(false))
                    m_sendChar.Skill.ProcessArousedPassive();
            }
        }

        // THROUGH and FIXEDTARGET stay alive here and rely on the Destroy scheduled in Shoot.
        // Other types are removed and may spawn the explosion of the sender's effect.
        if (m_type.Equals(PROJECTILE_TYPE.THROUGH) ||
            m_type.Equals(PROJECTILE_TYPE.FIXEDTARGET))
        {

        }
        else
        {
            Destroy();
           
            if (null != sendCharEffect && null != sendCharEffect.GetExplosionEffect())
                sendCharEffect.Explosion(m_skillData);
        }

        

    }

    /// <summary>
    /// Takes no parameters so that Invoke can call it by name; it destroys the whole game object,
    /// which Unity carries out at the end of the frame.
    /// </summary>
    void Destroy()
    {
        Destroy(m_transform.gameObject);
    }

    /// <summary>
    /// Sets each cached trail's time to -1 for one frame and then restores it, one trail after
    /// another, which clears that trail's history.
    /// </summary>
    IEnumerator ResetTrail()
    {
        for(int i=0; i<m_trails.Length; ++i)
        {
            float trailTime = m_trails[i].time;
            m_trails[i].time = -1;
            yield return 0;
            m_trails[i].time = trailTime;
        }
    }
}
