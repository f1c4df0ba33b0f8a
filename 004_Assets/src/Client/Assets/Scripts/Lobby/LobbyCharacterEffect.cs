/*
 * Attaches a character's lobby particle effects and switches them on and off. Init loads a touch
 * prefab and an idle prefab for the character, parents each under this object, and moves named
 * anchor children of each prefab onto matching bones. Init also collects each prefab's
 * ParticleSystems and starts with all of them hidden. ShowTouchEffect plays the touch particles
 * once and schedules HideTouchEffect for when the longest one ends. SetActiveIdleEffect toggles
 * the looping idle particles, and OnDisable hides the touch particles.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// LobbyCharacter이펙트 정보.
/// </summary>
public class LobbyCharacterEffect : MonoBehaviour 
{
    Transform m_transform;
    
    NobTableData.CharTableData m_charTableData;

    Dictionary<string, GameObject>  m_effPosList; // effect가 부착될 위치.

    /// <summary>
    /// Each list stays null when its prefab failed to load, and every public method returns early
    /// on null, so one missing prefab does not stop the other from working.
    /// </summary>
    List<ParticleSystem> m_idleEffects;
    List<ParticleSystem> m_touchEffects;

    /// <summary>
    /// Call this once before any other method, because both effect lists and the cached transform
    /// are only set here.
    /// </summary>
    public void Init(NobTableData.CharTableData charTableData)
    {
        m_transform = transform;
        m_charTableData = charTableData;

        string strBasePath = m_charTableData.basePath;
        // The folder name's prefix up to its first underscore is reused as the file name, so
        // "abc_def" gives "Character/abc_def/abc_13". The name must contain an underscore, or
        // IndexOf returns -1 and Substring throws.
        string strTouchPath =  Util.CombineString("Character/", strBasePath, "/", strBasePath.Substring(0, strBasePath.IndexOf("_")), "_13");
        GameObject touchEff = ResourcesLoader.InstantiateAndReAssignShader(strTouchPath);

        string strIdlePath = Util.CombineString("Character/", strBasePath, "/", strBasePath.Substring(0, strBasePath.IndexOf("_")), "_12");
        GameObject idleEff = ResourcesLoader.InstantiateAndReAssignShader(strIdlePath);

        // With neither prefab loaded, both lists stay null and the initial hide calls are skipped.
        if(null == touchEff && null == idleEff)
            return;

        if(null != touchEff)
        {
            m_touchEffects = new List<ParticleSystem>();
            SetEffectPos(touchEff, m_touchEffects);
        }

        if(null != idleEff)
        {
            m_idleEffects = new List<ParticleSystem>();
            SetEffectPos(idleEff, m_idleEffects);
        }

        // Both effects start hidden; the touch effect appears only through ShowTouchEffect and the
        // idle effect only through SetActiveIdleEffect(true).
        HideTouchEffect();
        SetActiveIdleEffect(false);
    }

    /// <summary>
    /// Parents the effect at this object's origin on its layer, records its particle systems in
    /// list, then moves each anchor child of the effect onto a same-named part of this object.
    /// </summary>
    void SetEffectPos(GameObject effect, List<ParticleSystem> list)
    {
        effect.transform.parent = m_transform;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.Euler(Vector3.zero);
        effect.layer = m_transform.gameObject.layer;
        NGUITools.SetChildLayer(effect.transform, m_transform.gameObject.layer);

        // Particles are gathered before the anchors are reparented, so particles under the anchors
        // stay in the list after they move off the effect.
        list.AddRange(effect.GetComponentsInChildren<ParticleSystem>());

        // The anchors are looked up now, while they are still children of the effect; once one is
        // reparented, Find on the effect no longer reaches it.
        Transform headEffPos = effect.transform.Find("Head");
        Transform bodyEffPos = effect.transform.Find("Body");
        Transform leftWeaponEffPos = effect.transform.Find("Weapon_L");
        Transform rightWeaponEffPos = effect.transform.Find("Weapon_R");
        Transform leftHandEffPos = effect.transform.Find("Left_Hand");
        Transform rightHandEffPos = effect.transform.Find("Right_Hand");

        // Passing true also lists inactive descendants, so anchors still find their bone when part
        // of the model is hidden.
        Transform[] childArray = m_transform.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < childArray.Length; ++i)
        {
            string strName = childArray[i].gameObject.name;
            
            // Only one anchor can match each child. If several children share a name, the anchor
            // is reparented each time and ends under the last match in array order.
            if(strName.Equals("Bip001 Head") && null != headEffPos)
            {
                headEffPos.parent = childArray[i];
                headEffPos.localPosition = Vector3.zero;
                headEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (strName.Equals("Bip001 Spine") && null != bodyEffPos)
            {
                bodyEffPos.parent = childArray[i];
                bodyEffPos.localPosition = Vector3.zero;
                bodyEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (strName.Equals("Weapon_L") && null != leftWeaponEffPos)
            {
                leftWeaponEffPos.parent = childArray[i];
                leftWeaponEffPos.localPosition = Vector3.zero;
                leftWeaponEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (strName.Equals("Weapon_R") && null != rightWeaponEffPos)
            {
                rightWeaponEffPos.parent = childArray[i];
                rightWeaponEffPos.localPosition = Vector3.zero;
                rightWeaponEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (strName.Equals("Bip001 L Hand") && null != leftHandEffPos)
            {
                leftHandEffPos.parent = childArray[i];
                leftHandEffPos.localPosition = Vector3.zero;
                leftHandEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (strName.Equals("Bip001 R Hand") && null != rightHandEffPos)
            {
                rightHandEffPos.parent = childArray[i];
                rightHandEffPos.localPosition = Vector3.zero;
                rightHandEffPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
        }
    }

    public void ShowTouchEffect()
    {
        if (null == m_touchEffects)
            return;

        // Cancels a pending hide so a repeated touch restarts the effect and its full timer
        // instead of being cut off by the earlier schedule.
        this.CancelInvoke("HideTouchEffect");
        float delay = 0f;
        for (int i = 0; i < m_touchEffects.Count; ++i)
        {
            if (null == m_touchEffects[i] || null == m_touchEffects[i].gameObject)
                continue;

            m_touchEffects[i].gameObject.SetActive(true);

            // Rewinding time to 0 and playing with children makes each touch start the effect from
            // the beginning.
            m_touchEffects[i].time = 0f;
            m_touchEffects[i].Play(true);

            ParticleSystem.EmissionModule em = m_touchEffects[i].emission;
            em.enabled = true;

            // The hide delay is the largest duration plus start delay. For example, systems of
            // 1.0+0.5 and 2.0+0 seconds give a 2.0 second delay.
            float tmp = m_touchEffects[i].duration + m_touchEffects[i].startDelay;
            if (tmp > delay)
                delay = tmp;
        }

        // Invoke finds the method by its name string, so renaming HideTouchEffect breaks both this
        // schedule and the CancelInvoke above.
        this.Invoke("HideTouchEffect", delay);
    }

    /// <summary>
    /// Deactivates the touch particle objects. Entries that have been destroyed are skipped.
    /// </summary>
    void HideTouchEffect()
    {
        if (null == m_touchEffects)
            return;

        for (int i = 0; i < m_touchEffects.Count; ++i)
        {
            if (null == m_touchEffects[i] || null == m_touchEffects[i].gameObject)
                continue;

            m_touchEffects[i].gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// 휴식용 이펙트는 파티클이 항상 play중이라서 active상태로 켜고 끈다.
    /// </summary>
    public void SetActiveIdleEffect(bool b)
    {
        if (null == m_idleEffects)
            return;

        for (int i = 0; i < m_idleEffects.Count; ++i)
        {
            // Idle particles are never stopped; turning them off only deactivates the object, and
            // turning them on rewinds and replays them.
            m_idleEffects[i].gameObject.SetActive(b);

            if (b)
            {
                m_idleEffects[i].time = 0f;
                m_idleEffects[i].Play(true);

                ParticleSystem.EmissionModule em = m_idleEffects[i].emission;
                em.enabled = true;
            }
        }
    }

    /// <summary>
    /// Hides touch particles when this object is disabled, so they are not still visible when it is
    /// enabled again.
    /// </summary>
    void OnDisable()
    {
        HideTouchEffect();   
    }
}
