/*
 * Builds and drives the visual effects that belong to one dungeon character. Init must run before
 * anything else: it maps named skeleton bones to lookup keys, preloads one effect per attack or
 * skill state the character has, and creates the ground marker and the summon and dismiss effects.
 * Status-condition, dash, bubble, vampire and death effects are created later, when first needed.
 * Several play methods first check the ShowEffect option and then look the effect up by state, so
 * a state with no loaded prefab does nothing. OnDestroy releases the caches; DestroyAppearEffect
 * and DestroyConditionEffect can free two of them earlier.
 */
using NobDefine;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterEffect : MonoBehaviour
{
    private Transform m_transform;
    private CharacterBase m_charBase;
    private Transform m_bottomEffect;
    /// <summary>
    /// Effects keyed by character state, filled once in Init by LoadCharEffect; a state is absent
    /// when its prefab failed to load or was never requested.
    /// </summary>
    private Dictionary<CHAR_STATE, Effect> m_effList;
    /// <summary>
    /// Condition effects are cached lazily: an entry appears the first time PlayConditionEffect is
    /// asked for a type that has a prefab path.
    /// </summary>
    private Dictionary<NobDefine.CHAR_CONDITION_TYPE, EffectCondition> m_conditionEffList;
    private Transform m_dashEffect;
    private Dictionary<APPEAR_EFFECT_TYPE, Effect> m_appearEffectList;
    /// <summary>
    /// Maps fixed lookup keys such as "Left_Hand" or "Body" to bone objects found under this
    /// character; keys exist only for bones present in the model.
    /// </summary>
    private Dictionary<string, GameObject> m_effPosObjectList;
    /// <summary>
    /// Last skill-state effect started by PlayEffect or PlayEffectAtPosition; null until a skill
    /// effect has been played.
    /// </summary>
    private Effect m_curSkillEffect;
    /// <summary>
    /// Created on the first successful bubble skill and reused after that.
    /// </summary>
    private Transform m_bubbleEffect;

    public void Init(CharacterBase cb)
    {
        this.m_transform = base.transform;
        this.m_charBase = cb;
        this.m_effPosObjectList = new Dictionary<string, GameObject>();
        // Passing true includes inactive children, so bones under a disabled branch are still
        // registered; the root transform itself is also in the array.
        Transform[] componentsInChildren = this.m_transform.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            string name = componentsInChildren[i].gameObject.name;
            // Each skeleton name is mapped to a shorter key, e.g. "Bip001 L Hand" is stored as
            // "Left_Hand". Each matched name must occur only once in the hierarchy, because
            // Dictionary.Add throws on a repeated key.
            if (name.Equals("Bip001 L Hand"))
            {
                this.m_effPosObjectList.Add("Left_Hand", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Bip001 R Hand"))
            {
                this.m_effPosObjectList.Add("Right_Hand", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Bip001 L Forearm"))
            {
                this.m_effPosObjectList.Add("Left_Forearm", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Bip001 R Forearm"))
            {
                this.m_effPosObjectList.Add("Right_Forearm", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Bip001 Spine"))
            {
                this.m_effPosObjectList.Add("Body", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L"))
            {
                this.m_effPosObjectList.Add("Weapon_L", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R"))
            {
                this.m_effPosObjectList.Add("Weapon_R", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("ProjectilePosition1"))
            {
                this.m_effPosObjectList.Add("ProjectilePosition1", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("ProjectilePosition2"))
            {
                this.m_effPosObjectList.Add("ProjectilePosition2", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("ProjectilePosition3"))
            {
                this.m_effPosObjectList.Add("ProjectilePosition3", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("ProjectilePosition4"))
            {
                this.m_effPosObjectList.Add("ProjectilePosition4", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("ProjectilePosition5"))
            {
                this.m_effPosObjectList.Add("ProjectilePosition5", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L_01"))
            {
                this.m_effPosObjectList.Add("Weapon_L_01", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L_02"))
            {
                this.m_effPosObjectList.Add("Weapon_L_02", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L_03"))
            {
                this.m_effPosObjectList.Add("Weapon_L_03", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L_04"))
            {
                this.m_effPosObjectList.Add("Weapon_L_04", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_L_05"))
            {
                this.m_effPosObjectList.Add("Weapon_L_05", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R_01"))
            {
                this.m_effPosObjectList.Add("Weapon_R_01", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R_02"))
            {
                this.m_effPosObjectList.Add("Weapon_R_02", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R_03"))
            {
                this.m_effPosObjectList.Add("Weapon_R_03", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R_04"))
            {
                this.m_effPosObjectList.Add("Weapon_R_04", componentsInChildren[i].gameObject);
            }
            else if (name.Equals("Weapon_R_05"))
            {
                this.m_effPosObjectList.Add("Weapon_R_05", componentsInChildren[i].gameObject);
            }
        }
        // Both normal attack effects are always requested; skill effects are requested only when
        // the character has the matching skill data, so m_effList holds only states the character
        // can use.
        this.m_effList = new Dictionary<CHAR_STATE, Effect>();
        this.LoadCharEffect(CHAR_STATE.ATTACK1);
        this.LoadCharEffect(CHAR_STATE.ATTACK2);
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.Active1) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL1);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.Active2) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL2);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.Extreme) != null)
        {
            this.LoadCharEffect(CHAR_STATE.EXSKILL);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.RaidBossActive1) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL1);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.RaidBossActive2) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL2);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.RaidBossActive3) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL3);
        }
        if (this.m_charBase.Skill.GetSkillData(NobDefine.SKILL_TYPE.RaidBossActive4) != null)
        {
            this.LoadCharEffect(CHAR_STATE.SKILL4);
        }
        // Only characters whose table groupIndex is 1 get a HITTED state effect.
        if (this.m_charBase.CharData.tableData.groupIndex.Equals(1))
        {
            this.LoadCharEffect(CHAR_STATE.HITTED);
        }
        // The bottom effect must exist before SetColorBottomEffect below, because that method
        // returns early while m_bottomEffect is null.
        this.LoadBottomEffect();
        this.LoadAppearEffect();
        this.m_conditionEffList = new Dictionary<NobDefine.CHAR_CONDITION_TYPE, EffectCondition>();
        // CRACK monsters get their ground marker tinted red after it has been loaded.
        if (this.m_charBase.IsMonster && ((MonsterBase)this.m_charBase).MonsterData.type == MONSTER_TYPE.CRACK)
        {
            this.SetColorBottomEffect(Color.red);
        }
    }

    private void OnDestroy()
    {
        // Each cache is null-checked because DestroyAppearEffect and DestroyConditionEffect may
        // already have released and nulled their lists.
        if (this.m_bottomEffect != null)
        {
            UnityEngine.Object.Destroy(this.m_bottomEffect.gameObject);
            this.m_bottomEffect = null;
        }
        if (this.m_effList != null)
        {
            foreach (KeyValuePair<CHAR_STATE, Effect> keyValuePair in this.m_effList)
            {
                UnityEngine.Object.Destroy(keyValuePair.Value);
            }
            this.m_effList.Clear();
            this.m_effList = null;
        }
        if (this.m_conditionEffList != null)
        {
            foreach (KeyValuePair<CHAR_CONDITION_TYPE, EffectCondition> item in this.m_conditionEffList)
            {
                UnityEngine.Object.Destroy(item.Value);
            }
            this.m_conditionEffList.Clear();
            this.m_conditionEffList = null;
        }
        if (this.m_dashEffect != null)
        {
            UnityEngine.Object.Destroy(this.m_dashEffect.gameObject);
            this.m_dashEffect = null;
        }
        if (this.m_appearEffectList != null)
        {
            foreach (KeyValuePair<APPEAR_EFFECT_TYPE, Effect> keyValuePair2 in this.m_appearEffectList)
            {
                UnityEngine.Object.Destroy(keyValuePair2.Value);
            }
            this.m_appearEffectList.Clear();
            this.m_appearEffectList = null;
        }
        if (this.m_effPosObjectList != null)
        {
            foreach (KeyValuePair<string, GameObject> keyValuePair3 in this.m_effPosObjectList)
            {
                UnityEngine.Object.Destroy(keyValuePair3.Value);
            }
            this.m_effPosObjectList.Clear();
            this.m_effPosObjectList = null;
        }
        if (this.m_curSkillEffect != null)
        {
            UnityEngine.Object.Destroy(this.m_curSkillEffect);
            this.m_curSkillEffect = null;
        }
        if (this.m_bubbleEffect != null)
        {
            UnityEngine.Object.Destroy(this.m_bubbleEffect);
            this.m_bubbleEffect = null;
        }
    }

    /// <summary>
    /// Bone positions are read live, so the result follows the current animation pose. CENTER uses
    /// the renderer's world centre, and any type not listed falls back to the character position. A
    /// listed bone type needs its key in m_effPosObjectList, because the indexer throws when the
    /// key is missing.
    /// </summary>
    public Vector3 GetEffectPosition(EFFECT_POS_TYPE posType)
    {
        if (posType.Equals(EFFECT_POS_TYPE.CENTER))
        {
            return this.m_charBase.Renderer.GetRenderWorldCenter();
        }
        if (posType.Equals(EFFECT_POS_TYPE.LEFTHAND))
        {
            return this.m_effPosObjectList["Left_Hand"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.RIGHTHAND))
        {
            return this.m_effPosObjectList["Right_Hand"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.PROJECTILEPOSITION1))
        {
            return this.m_effPosObjectList["ProjectilePosition1"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.PROJECTILEPOSITION2))
        {
            return this.m_effPosObjectList["ProjectilePosition2"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.PROJECTILEPOSITION3))
        {
            return this.m_effPosObjectList["ProjectilePosition3"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.PROJECTILEPOSITION4))
        {
            return this.m_effPosObjectList["ProjectilePosition4"].transform.position;
        }
        if (posType.Equals(EFFECT_POS_TYPE.PROJECTILEPOSITION5))
        {
            return this.m_effPosObjectList["ProjectilePosition5"].transform.position;
        }
        return this.m_charBase.Position;
    }

    /// <summary>
    /// Safe lookup counterpart of the indexer: returns null instead of throwing when the bone was
    /// not found in Init.
    /// </summary>
    public GameObject GetEffectPositionObject(string name)
    {
        if (this.m_effPosObjectList.ContainsKey(name))
        {
            return this.m_effPosObjectList[name];
        }
        return null;
    }

    /// <summary>
    /// Returns null for states whose effect was never loaded.
    /// </summary>
    public Effect GetEffect(CHAR_STATE state)
    {
        if (this.m_effList.ContainsKey(state))
        {
            return this.m_effList[state];
        }
        return null;
    }

    private void LoadBottomEffect()
    {
        GameObject gameObject;
        // Team is checked before monster type, so anything on MYTEAM gets CharacterBottom02
        // whatever its kind. Among other characters, BOSS and CRACK monsters get their own
        // prefabs, and everything else uses CharacterBottom01.
        if (this.m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterBottom02");
        }
        else if (this.m_charBase.IsMonster)
        {
            MonsterBase monsterBase = (MonsterBase)this.m_charBase;
            if (monsterBase.MonsterData.type.Equals(MONSTER_TYPE.BOSS))
            {
                gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterBottom04");
            }
            else if (monsterBase.MonsterData.type.Equals(MONSTER_TYPE.CRACK))
            {
                gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterBottom03");
            }
            else
            {
                gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterBottom01");
            }
        }
        else
        {
            gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterBottom01");
        }
        this.m_bottomEffect = gameObject.transform;
        // Parented to the character so the marker moves with it; the 0.01 lift keeps it just above
        // the ground plane at the character's origin.
        this.m_bottomEffect.parent = this.m_charBase.Transform;
        this.m_bottomEffect.localPosition = new Vector3(0f, 0.01f, 0f);
        // Scale grows with the table collision radius, e.g. colRadius 200 gives 0.0025 * 200 = 0.5
        // on X and Y; Z stays 1.
        float num = 0.0025f * (float)this.m_charBase.CharData.tableData.colRadius;
        this.m_bottomEffect.localScale = new Vector3(num, num, 1f);
        this.m_bottomEffect.localRotation = Quaternion.Euler(0f, 180f, 0f);
    }

    /// <summary>
    /// Requires LoadBottomEffect to have run (via Init); HideAllEffect turns the marker off, and
    /// this method is the way to turn it back on.
    /// </summary>
    public void SetActiveBottomEffect(bool b)
    {
        this.m_bottomEffect.gameObject.SetActive(b);
    }

    /// <summary>
    /// Hands the projectile parameters to the state's effect; when no effect is loaded for the
    /// state, the call is ignored.
    /// </summary>
    public void Shoot(CHAR_STATE state, float damageRate, int curAttackCount, int lastAtkCount, float speed = 1f, DungeonSkillData skillData = null)
    {
        if (this.m_effList.ContainsKey(state))
        {
            this.m_effList[state].ShootProjectile(state, damageRate, curAttackCount, lastAtkCount, speed, skillData);
        }
    }

    /// <summary>
    /// The explosion is skipped entirely when the ShowEffect option is off.
    /// </summary>
    public void Explosion(Effect parentEffect, DungeonSkillData skillData = null)
    {
        if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowEffect))
        {
            parentEffect.Explosion(skillData);
        }
    }

    /// <summary>
    /// Builds the prefab path from the table basePath and the numeric state value. For example,
    /// basePath "Abc_01" and a state whose value is 3 give "Character/Abc_01/Abc_3". basePath must
    /// contain an underscore, because IndexOf returns -1 otherwise and Substring then throws.
    /// </summary>
    public void LoadCharEffect(CHAR_STATE stateType)
    {
        string basePath = this.m_charBase.CharData.tableData.basePath;
        string path = Util.CombineString(new string[]
        {
            "Character/",
            basePath,
            "/",
            basePath.Substring(0, basePath.IndexOf("_")),
            "_",
            ((int)stateType).ToString()
        });
        GameObject gameObject = ResourcesLoader.InstantiateAndReAssignShader(path);
        // A missing prefab leaves the state out of m_effList, which the play methods treat as
        // "nothing to play".
        if (null != gameObject)
        {
            // Strips the "(Clone)" suffix that instantiation adds, so the object keeps the
            // prefab's name.
            gameObject.name = gameObject.name.Replace("(Clone)", string.Empty);
            Effect component = gameObject.GetComponent<Effect>();
            component.Init(this.m_charBase, true);
            this.m_effList.Add(stateType, component);
        }
    }

    /// <summary>
    /// Instantiates the prefab for a condition, attaches a new EffectCondition component and caches
    /// it. Returns null when the type has no path; nothing is cached then, so the lookup is
    /// repeated on each request.
    /// </summary>
    private EffectCondition LoadConditionEffect(NobDefine.CHAR_CONDITION_TYPE type)
    {
        string conditionEffectPath = this.GetConditionEffectPath(type);
        if (!string.IsNullOrEmpty(conditionEffectPath))
        {
            Transform transform = ResourcesLoader.InstantiateAndReAssignShader(conditionEffectPath).transform;
            if (null != transform)
            {
                EffectCondition component = transform.gameObject.AddComponent<EffectCondition>();
                component.Init(this.m_charBase, type);
                this.m_conditionEffList.Add(type, component);

                return component;
            }
        }
        return null;
    }

    /// <summary>
    /// Fixed mapping from condition type to prefab path; unlisted types return an empty string,
    /// which LoadConditionEffect treats as "no effect". TeamImmortal and OwnImmortal share the same
    /// prefab.
    /// </summary>
    private string GetConditionEffectPath(NobDefine.CHAR_CONDITION_TYPE type)
    {
        if (type.Equals(CHAR_CONDITION_TYPE.Stun))
        {
            return "Effect/DungeonEffect/B_Stun";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Bleeding))
        {
            return "Effect/DungeonEffect/B_Blood";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.ReleaseDebuff1))
        {
            return "Effect/DungeonEffect/B_Clear";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Poisoning))
        {
            return "Effect/DungeonEffect/B_Poisoning";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Restrict))
        {
            return "Effect/DungeonEffect/B_Chain"; // 속박
        }
        if (type.Equals(CHAR_CONDITION_TYPE.ElectricShock))
        {
            return "Effect/DungeonEffect/B_GetElectric";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Reflect))
        {
            return "Effect/DungeonEffect/B_Reflection";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Shield))
        {
            return "Effect/DungeonEffect/B_Shield";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.ReleaseBuff1))
        {
            return "Effect/DungeonEffect/B_Clear_Purple";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Confusion))
        {
            return "Effect/DungeonEffect/B_Confusion";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.UnableRecovery))
        {
            return "Effect/DungeonEffect/B_Healing_Not";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Freeze))
        {
            return "Effect/DungeonEffect/B_Ice";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Fear))
        {
            return "Effect/DungeonEffect/B_Panic";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Provocation))
        {
            return "Effect/DungeonEffect/B_Provocation";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Silent))
        {
            return "Effect/DungeonEffect/B_Silent";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.Unbeatable))
        {
            return "Effect/DungeonEffect/B_Unbeatable";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.RecoveryDot))
        {
            return "Effect/DungeonEffect/Dot_Healing";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseAtk))
        {
            return "Effect/DungeonEffect/B_Power_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseDef))
        {
            return "Effect/DungeonEffect/B_Defense_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseCri))
        {
            return "Effect/DungeonEffect/B_Critical_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseCriDamage))
        {
            return "Effect/DungeonEffect/B_Critical_power_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseAsp))
        {
            return "Effect/DungeonEffect/B_Attackspeed_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseMoveSpeed))
        {
            return "Effect/DungeonEffect/B_Speed_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseHit))
        {
            return "Effect/DungeonEffect/B_Accuracy_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.IncreaseDod))
        {
            return "Effect/DungeonEffect/B_Evasion_up";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.DecreaseMoveSpeed))
        {
            return "Effect/DungeonEffect/B_Slow";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.TeamImmortal))
        {
            return "Effect/DungeonEffect/B_Immortal";
        }
        if (type.Equals(CHAR_CONDITION_TYPE.OwnImmortal))
        {
            return "Effect/DungeonEffect/B_Immortal";
        }
        return string.Empty;
    }

    /// <summary>
    /// Creates the summon (APPEAR) and dismiss (DISAPPEAR) effects once per character. Unlike state
    /// effects, these get a new Effect component added rather than reading one from the prefab.
    /// </summary>
    private void LoadAppearEffect()
    {
        this.m_appearEffectList = new Dictionary<APPEAR_EFFECT_TYPE, Effect>();
        GameObject gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterChange_start_B");
        this.m_appearEffectList.Add(APPEAR_EFFECT_TYPE.APPEAR, gameObject.AddComponent<Effect>());
        
        GameObject gameObject2 = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterChange_end_B");
        this.m_appearEffectList.Add(APPEAR_EFFECT_TYPE.DISAPPEAR, gameObject2.AddComponent<Effect>());
        
        Dictionary<APPEAR_EFFECT_TYPE, Effect>.Enumerator enumerator = this.m_appearEffectList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.Init(this.m_charBase, false);
            // Detached from any parent so the effects stay in world space and can keep playing
            // where they started, independent of the character's transform.
            enumerator.Current.Value.transform.parent = null;
        }
    }

    /// <summary>
    /// Returns before doing anything when effects are disabled by option, so in that case the
    /// bubble is not shown and m_curSkillEffect is not updated.
    /// </summary>
    public void PlayEffect(CHAR_STATE state, bool isChild = true, DungeonSkillData skillData = null)
    {
        if (!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowEffect))
        {
            return;
        }
        // The bubble is handled before the state lookup, so it appears for a successful bubble
        // skill even when no effect is loaded for that skill state.
        if (skillData != null && skillData.successUseBubble)
        {
            if (state.Equals(CHAR_STATE.SKILL1) || state.Equals(CHAR_STATE.EXSKILL) || state.Equals(CHAR_STATE.SKILL2) || state.Equals(CHAR_STATE.SKILL3) || state.Equals(CHAR_STATE.SKILL4))
            {
                if (null == this.m_bubbleEffect)
                {
                    this.m_bubbleEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Bubble_Ready").transform;
                }
                this.m_bubbleEffect.parent = this.m_charBase.Transform;
                this.m_bubbleEffect.localPosition = Vector3.zero;
                this.m_bubbleEffect.localScale = Vector3.one;
                // The bubble instance is reused between calls, and an EffectAutoDestroy component
                // is attached on each qualifying call.
                this.m_bubbleEffect.gameObject.AddComponent<EffectAutoDestroy>();
                // The character's layer is copied to the bubble and all of its children, so the
                // bubble is drawn on the same layer as the character.
                this.m_bubbleEffect.gameObject.layer = this.m_transform.gameObject.layer;
                NGUITools.SetChildLayer(this.m_bubbleEffect, this.m_transform.gameObject.layer);
            }
        }
        if (this.m_effList.ContainsKey(state))
        {
            this.m_effList[state].Play(isChild);
            // Only explosions timed to START_MOTION are fired here, right when the effect starts;
            // other timings are not handled in this method.
            if (null != this.m_effList[state].GetExplosionEffect() && this.m_effList[state].ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.START_MOTION))
            {
                this.Explosion(this.m_effList[state], skillData);
            }
            // Starting any skill state records it as the current skill effect and stops both
            // normal attack effects, if they are loaded, so attack visuals do not keep running
            // under the skill.
            if (state.Equals(CHAR_STATE.SKILL1) || state.Equals(CHAR_STATE.EXSKILL) 
                || state.Equals(CHAR_STATE.SKILL2) || state.Equals(CHAR_STATE.SKILL3) 
                || state.Equals(CHAR_STATE.SKILL4))
            {
                this.m_curSkillEffect = this.m_effList[state];
                if (this.m_effList.ContainsKey(CHAR_STATE.ATTACK1))
                {
                    this.m_effList[CHAR_STATE.ATTACK1].Stop();
                }
                if (this.m_effList.ContainsKey(CHAR_STATE.ATTACK2))
                {
                    this.m_effList[CHAR_STATE.ATTACK2].Stop();
                }
            }
        }
    }

    /// <summary>
    /// Plays the state effect and then moves and rotates it to the given world position and Euler
    /// angles. Unlike PlayEffect, it neither triggers explosions nor stops attack effects.
    /// </summary>
    public void PlayEffectAtPosition(CHAR_STATE state, Vector3 position, Vector3 localRot)
    {
        if (!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowEffect))
        {
            return;
        }
        if (this.m_effList.ContainsKey(state))
        {
            this.m_effList[state].Play(true);
            this.m_effList[state].transform.position = position;
            this.m_effList[state].transform.localRotation = Quaternion.Euler(localRot);
            if (state.Equals(CHAR_STATE.SKILL1) || state.Equals(CHAR_STATE.EXSKILL) || state.Equals(CHAR_STATE.SKILL2) || state.Equals(CHAR_STATE.SKILL3) || state.Equals(CHAR_STATE.SKILL4))
            {
                this.m_curSkillEffect = this.m_effList[state];
            }
        }
    }

    public Effect GetCurSkillEffect()
    {
        return this.m_curSkillEffect;
    }

    /// <summary>
    /// Not gated by the ShowEffect option here; it only needs the state's effect to be loaded.
    /// </summary>
    public void PlayHitEffect(CHAR_STATE state, CharacterBase target = null)
    {
        if (this.m_effList.ContainsKey(state))
        {
            this.m_effList[state].PlayHitEffect(target);
        }
    }

    /// <summary>
    /// Covers only the per-state effects; condition effects and the bottom marker are handled by
    /// HideAllEffect.
    /// </summary>
    public void HideNormalEffect()
    {
        Dictionary<CHAR_STATE, Effect>.Enumerator enumerator = this.m_effList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.Hide();
        }
    }

    /// <summary>
    /// Passes the same speed value to every loaded state effect.
    /// </summary>
    public void SetNormalEffectSpeed(float t)
    {
        Dictionary<CHAR_STATE, Effect>.Enumerator enumerator = this.m_effList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.SetSpeed(t);
        }
    }

    /// <summary>
    /// Looks the condition up in the cache first and loads it on first use. A type with no prefab
    /// path yields null and shows nothing.
    /// </summary>
    public void PlayConditionEffect(NobDefine.CHAR_CONDITION_TYPE conditionType, Vector3 impactPos)
    {
        if (!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowEffect))
        {
            return;
        }
        EffectCondition effectCondition;
        if (this.m_conditionEffList.ContainsKey(conditionType))
        {
            effectCondition = this.m_conditionEffList[conditionType];
        }
        else
        {
            effectCondition = this.LoadConditionEffect(conditionType);
        }
        if (null != effectCondition)
        {
            effectCondition.Show();
        }
    }

    /// <summary>
    /// A zero direction gives no facing to derive, so the call returns before any effect is created
    /// or moved.
    /// </summary>
    public void PlayDashEffect(Vector3 dir)
    {
        if (dir.Equals(Vector3.zero))
        {
            return;
        }
        // Created on first use; on later calls the existing instance is reactivated instead of
        // instantiating again.
        if (null == this.m_dashEffect)
        {
            this.m_dashEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Knock_Back").transform;
        }
        else
        {
            this.m_dashEffect.gameObject.SetActive(true);
        }
        // Unparented, so localPosition is a world position here; the effect stays where the
        // character was and does not follow it.
        this.m_dashEffect.parent = null;
        this.m_dashEffect.localScale = Vector3.one;
        this.m_dashEffect.localPosition = this.m_charBase.Position;
        // Faces opposite to the movement, e.g. dir (1, 0, 0) points the effect along (-1, 0, 0).
        this.m_dashEffect.forward = -dir;
    }

    /// <summary>
    /// Only deactivates, so PlayDashEffect can reuse the same instance.
    /// </summary>
    public void EndDashEffect()
    {
        if (null != this.m_dashEffect)
        {
            this.m_dashEffect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A new instance is created on every call. It is attached to the "Body" bone when that bone
    /// was found, otherwise to the character transform, and is centred on that parent.
    /// </summary>
    public void PlayDieEffect()
    {
        Transform transform = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Die").transform;
        transform.parent = (!this.m_effPosObjectList.ContainsKey("Body") || null == this.m_effPosObjectList["Body"]) ? this.m_charBase.Transform : this.m_effPosObjectList["Body"].transform;
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// The null guard covers calls made after DestroyConditionEffect or OnDestroy has released the
    /// cache.
    /// </summary>
    public void HideConditionEffect(NobDefine.CHAR_CONDITION_TYPE conditionType)
    {
        if (this.m_conditionEffList == null)
        {
            return;
        }
        if (this.m_conditionEffList.ContainsKey(conditionType) && null != this.m_conditionEffList[conditionType])
        {
            this.m_conditionEffList[conditionType].Hide();
        }
    }

    public void HideAllConditionEffect()
    {
        if (this.m_conditionEffList == null)
        {
            return;
        }
        Dictionary<NobDefine.CHAR_CONDITION_TYPE, EffectCondition>.Enumerator enumerator = this.m_conditionEffList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.Hide();
        }
    }

    /// <summary>
    /// layerName must name a defined layer, since the result of NameToLayer is applied directly.
    /// The effect is placed on the ground plane (y = 0) under the "Body" bone, so the character
    /// needs that bone. The summon or dismiss sound plays only when the type's effect exists.
    /// </summary>
    public void PlayAppearEffect(APPEAR_EFFECT_TYPE type, string layerName = "Effect")
    {
        if (!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowEffect))
        {
            return;
        }
        if (this.m_appearEffectList.ContainsKey(type))
        {
            int layer = LayerMask.NameToLayer(layerName);
            this.m_appearEffectList[type].gameObject.layer = layer;
            NGUITools.SetChildLayer(m_appearEffectList[type].transform, layer);

            Vector3 charPos = this.m_charBase.Effect.GetEffectPositionObject("Body").transform.position;

            this.m_appearEffectList[type].Play(new Vector3(charPos.x, 0f, charPos.z), false);
            if (type.Equals(APPEAR_EFFECT_TYPE.APPEAR))
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charsummon", 0f, 1f);
            }
            else if (type.Equals(APPEAR_EFFECT_TYPE.DISAPPEAR))
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_chardel", 0f, 1f);
            }
        }
    }

    /// <summary>
    /// Requires Init to have run, since the bottom marker is used without a null check; use
    /// SetActiveBottomEffect(true) to restore it.
    /// </summary>
    public void HideAllEffect()
    {
        this.HideNormalEffect();
        this.HideAllConditionEffect();
        this.m_bottomEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Buffs with BUFF_INFINITE or ONCE duration are skipped. For example, a list holding one ONCE
    /// buff and one timed buff shows only the timed buff's effect.
    /// </summary>
    public void ShowConditionEffect(List<Buff> buffList)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].DurationType.Equals(SKILL_DURATION_TYPE.BUFF_INFINITE) || buffList[i].DurationType.Equals(SKILL_DURATION_TYPE.ONCE))
            {
                continue;
            }
            this.PlayConditionEffect(buffList[i].ConditionType, this.m_charBase.Position);
        }
    }

    /// <summary>
    /// Changes only the per-state effects; the bottom, condition and appear effects keep their
    /// layers.
    /// </summary>
    public void SetLayer(int layer)
    {
        Dictionary<CHAR_STATE, Effect>.Enumerator enumerator = this.m_effList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.SetLayer(layer);
        }
    }

    /// <summary>
    /// A new instance is created on each call; EffectAutoDestroy is attached to it, and it takes
    /// the character's layer. It sits on the ground plane under the "Body" bone, which must exist
    /// because the indexer throws otherwise.
    /// </summary>
    public void ShowVampEffect()
    {
        GameObject gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Vamp");
        gameObject.AddComponent<EffectAutoDestroy>();
        gameObject.layer = this.m_transform.gameObject.layer;
        NGUITools.SetChildLayer(gameObject.transform, this.m_transform.gameObject.layer);
        Vector3 position = this.m_effPosObjectList["Body"].transform.position;
        gameObject.transform.position = new Vector3(position.x, 0f, position.z);
    }

    /// <summary>
    /// Destroys both appear objects and nulls the list; OnDestroy then skips it, and
    /// PlayAppearEffect must not be called after this because it uses the list without a null
    /// check.
    /// </summary>
    public void DestroyAppearEffect()
    {
        if (this.m_appearEffectList != null)
        {
            Dictionary<APPEAR_EFFECT_TYPE, Effect>.Enumerator enumerator = this.m_appearEffectList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                UnityEngine.Object.Destroy(enumerator.Current.Value.gameObject);
            }
            this.m_appearEffectList = null;
        }
    }

    /// <summary>
    /// After this the cache is null: the Hide methods return early, while PlayConditionEffect still
    /// expects the cache to exist.
    /// </summary>
    public void DestroyConditionEffect()
    {
        if (this.m_conditionEffList != null)
        {
            Dictionary<NobDefine.CHAR_CONDITION_TYPE, EffectCondition>.Enumerator enumerator = this.m_conditionEffList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                UnityEngine.Object.Destroy(enumerator.Current.Value.gameObject);
            }
            this.m_conditionEffList = null;
        }
    }

    /// <summary>
    /// Applies the colour to every particle system under the marker, e.g. the red tint Init gives
    /// CRACK monsters; does nothing before the marker exists.
    /// </summary>
    public void SetColorBottomEffect(Color c)
    {
        if (this.m_bottomEffect == null)
        {
            return;
        }
        ParticleSystem[] componentsInChildren = this.m_bottomEffect.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            componentsInChildren[i].startColor = c;
        }
    }
}
