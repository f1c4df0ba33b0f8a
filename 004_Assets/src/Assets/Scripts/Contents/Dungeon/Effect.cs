/*
 * Plays a character's skill visuals from one prefab instance. Init caches the transform, the
 * owning character and every child ParticleSystem, then leaves the object inactive. It must run
 * before any other member because they all read those cached fields. Play activates the object on
 * the character or at the character's spot and restarts the particles at the last speed given to
 * SetSpeed. The projectile, explosion, hit and chain visuals are other prefabs, copied on each
 * call; each copy gets EffectAutoDestroy and takes this object's layer.
 */
using System.Collections.Generic;
using UnityEngine;

public class Effect : MonoBehaviour
{
    public GameObject projectile;
    public PROJECTILE_TYPE ProjectileType;
    public EFFECT_POS_TYPE projectilePosType;
    public float ProjectileSpeed = 1f;
    public float hitDelay;

    public GameObject explosionEffect;
    public EXPLOSION_TIMING_TYPE ExplosionTiming;
    public GameObject hitEffect;
    public GameObject chainEffect;

    public float SoundDelay;

    public GameObject SummonObject;
    public float SummonStartTiming;
    public float SummonEndTiming = 1f;

    public bool CameraShake;
    public float CameraShake_Gap;
    public bool CameraShake_X;
    public bool CameraShake_Y;
    public bool CameraShake_Z;
    public float CameraShake_Time;

    private Transform m_transform;
    private CharacterBase m_charBase;
    private ParticleSystem[] m_particles;
    /// <summary>
    /// Kept across calls so Play can reapply the last simulation speed; starts at 1.
    /// </summary>
    private float m_speed = 1f;

    public void Init(CharacterBase cb, bool isChild)
    {
        m_transform = transform;
        m_charBase = cb;
        m_particles = GetComponentsInChildren<ParticleSystem>(true);

        if (isChild)
        {
            AttachToCharacter();
        }

        if (null != SummonObject)
        {
            SummonObject.SetActive(false);
        }

        // Leaves the effect hidden until Play is called.
        m_transform.gameObject.SetActive(false);
    }

    private void AttachToCharacter()
    {
        m_transform.parent = m_charBase.Transform;
        m_transform.localPosition = Vector3.zero;
        m_transform.localRotation = Quaternion.identity;
        m_transform.localScale = Vector3.one;
    }

    public void Play(bool isChild)
    {
        if (isChild)
        {
            AttachToCharacter();
        }
        else
        {
            // When not a child, the effect detaches and copies the character's position and
            // rotation once, so it does not follow the character's later movement.
            m_transform.parent = null;
            m_transform.position = m_charBase.Position;
            m_transform.rotation = m_charBase.Transform.rotation;
        }

        // Turning the object off and then on makes it go through disable and enable even when it
        // was already active.
        m_transform.gameObject.SetActive(false);
        m_transform.gameObject.SetActive(true);

        for (int i = 0; i < m_particles.Length; i++)
        {
            m_particles[i].Play();
        }
        SetSpeed(m_speed);
    }

    public void Play(Vector3 position, bool isChild)
    {
        // Play runs first because it places the object from the character; the given position then
        // overrides that placement.
        Play(isChild);
        m_transform.position = position;
    }

    public void Stop()
    {
        for (int i = 0; i < m_particles.Length; i++)
        {
            m_particles[i].Stop();
        }

        if (null != SummonObject)
        {
            SummonObject.SetActive(false);
        }
    }

    public void Hide()
    {
        Stop();
        m_transform.gameObject.SetActive(false);
    }

    public bool IsActive()
    {
        return m_transform.gameObject.activeSelf;
    }

    public void SetSpeed(float t)
    {
        m_speed = t;
        for (int i = 0; i < m_particles.Length; i++)
        {
            // The main module writes through to its particle system, so setting simulationSpeed on
            // this local copy takes effect.
            ParticleSystem.MainModule main = m_particles[i].main;
            main.simulationSpeed = t;
        }
    }

    public void SetLayer(int layer)
    {
        m_transform.gameObject.layer = layer;
        NGUITools.SetChildLayer(m_transform, layer);
    }

    public GameObject GetProjectile()
    {
        return projectile;
    }

    public GameObject GetExplosionEffect()
    {
        return explosionEffect;
    }

    public void ShootProjectile(CHAR_STATE state, float damageRate, int curAttackCount, int lastAtkCount, float speed, DungeonSkillData skillData)
    {
        if (null == projectile)
        {
            return;
        }

        // Each shot is a new copy of the prefab. Projectile is added when the prefab lacks it, and
        // Init runs before Shoot, which aims at the owner's TargetChar at the moment of the call.
        GameObject obj = Instantiate(projectile) as GameObject;
        Projectile shot = obj.GetComponent<Projectile>();
        if (null == shot)
        {
            shot = obj.AddComponent<Projectile>();
        }

        shot.Init();
        shot.Shoot(m_charBase, state, m_charBase.TargetChar, ProjectileType, projectilePosType, hitDelay, skillData, damageRate, curAttackCount, lastAtkCount, speed);
    }

    public void Explosion(DungeonSkillData skillData)
    {
        if (null == explosionEffect)
        {
            return;
        }

        Vector3 pos;
        // The base position is used only when it differs exactly from NO_POS. Otherwise the effect
        // falls back to the target's position, then to the owner's own position.
        if (null != skillData && !skillData.skillBasePos.Equals(NobDefine.Constant.NO_POS))
        {
            pos = skillData.skillBasePos;
        }
        else if (null != m_charBase.TargetChar)
        {
            pos = m_charBase.TargetChar.Position;
        }
        else
        {
            pos = m_charBase.Position;
        }

        SpawnEffect(explosionEffect, pos);
    }

    public void PlayHitEffect(CharacterBase target)
    {
        if (null == hitEffect)
        {
            return;
        }

        CharacterBase hitTarget = (null != target) ? target : m_charBase.TargetChar;
        SpawnEffect(hitEffect, (null != hitTarget) ? hitTarget.Position : m_charBase.Position);
    }

    public void ShowChainLightning(DungeonSkillData skillData)
    {
        if (null == chainEffect || null == skillData || null == skillData.owner)
        {
            return;
        }

        List<CharacterBase> targetList = skillData.owner.Skill.GetMainOptionTargetList();
        if (null == targetList)
        {
            return;
        }

        // Each segment starts where the previous one ended. For targets 3 and then 4 units apart,
        // the z-scales come out as 3 and 4. Null targets are skipped without moving the start
        // point.
        Vector3 from = m_charBase.Position;
        for (int i = 0; i < targetList.Count; i++)
        {
            if (null == targetList[i])
            {
                continue;
            }

            Vector3 to = targetList[i].Position;
            GameObject chain = SpawnEffect(chainEffect, from);
            chain.transform.LookAt(to);
            chain.transform.localScale = new Vector3(1f, 1f, Vector3.Distance(from, to));
            from = to;
        }
    }

    private GameObject SpawnEffect(GameObject prefab, Vector3 pos)
    {
        GameObject obj = Instantiate(prefab) as GameObject;
        obj.transform.position = pos;
        obj.AddComponent<EffectAutoDestroy>();
        obj.layer = m_transform.gameObject.layer;
        NGUITools.SetChildLayer(obj.transform, m_transform.gameObject.layer);
        return obj;
    }
}
