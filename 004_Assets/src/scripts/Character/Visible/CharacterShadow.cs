/*
 * Gives a character a blob shadow: a plane loaded from Others/CharacterShadow, parented under the
 * character, rotated -90 degrees about x and scaled to 3.5 times the character radius.
 * SetChildShadow must be called first; it stores the radius and force flag, looks up the Bip001
 * body bone, and applies the current graphics quality. The plane is created on the first
 * SetActiveLowQualityShadow call and only toggled after that. Update keeps it under the body bone
 * horizontally while holding the character's own height. CopyComponent copies public instance
 * fields and writable properties from one component onto another object.
 */
using System;
using System.Reflection;
using UnityEngine;

public class CharacterShadow : MonoBehaviour
{
    Transform   m_transform;
    Transform   m_characterBody;
    bool        m_isForced = false;
    float       m_height = 0;
    float       m_charRadius = 0;

    GameObject  m_shadowPlane;

    public void SetChildShadow(float charRadius, bool isFroced)
    {
        m_transform = transform;
        m_height = m_transform.position.y;
        m_charRadius = charRadius;
        m_isForced = isFroced;

        m_characterBody = m_transform.Find("Bip001");
        if (null == m_characterBody)
        {
            // A character without that bone falls back to the root, so Update then simply follows
            // the character itself.
            m_characterBody = m_transform;
        }

        SetQuality(Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality));
    }

    public void Update()
    {
        if(null != m_shadowPlane && m_shadowPlane.activeSelf)
        {
			// Only x and z follow the body bone, so a body swaying sideways moves the shadow while
			// a vertical motion of the bone does not lift it.
			m_shadowPlane.transform.position = new Vector3( m_characterBody.position.x, m_transform.position.y, m_characterBody.position.z );
        }
    }

    void OnDestroy()
    {
        m_shadowPlane = null;
    }

    public void SetActiveLowQualityShadow(bool b)
    {
        if(null == m_shadowPlane)
        {
            m_shadowPlane = ResourcesLoader.InstantiateAndReAssignShader("Others/CharacterShadow");
            m_shadowPlane.transform.parent = m_transform;
            m_shadowPlane.transform.localPosition = Vector3.zero;
            m_shadowPlane.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
            float scaleValue = m_charRadius * 3.5f;
            // Example: a radius of 0.5 gives a 1.75 by 1.75 plane; z stays 1.
            m_shadowPlane.transform.localScale = new Vector3(scaleValue, scaleValue, 1f);

            // The plane takes the character's layer, so layer-based camera culling treats both
            // alike.
            m_shadowPlane.layer = m_transform.gameObject.layer;
        }
        m_shadowPlane.SetActive(b);
    }

    public void SetQuality(OptionManager.GraphicQuality quality)
    {
        // A forced shadow shows at every quality; otherwise only high and mid quality show it.
        if (m_isForced || quality.Equals(OptionManager.GraphicQuality.high) || quality.Equals(OptionManager.GraphicQuality.mid))
        {
            SetActiveLowQualityShadow(true);
        }
        else
        {
            HideShadow();
        }

    }

    public void HideShadow()
    {
        SetActiveLowQualityShadow(false);
    }

    private T CopyComponent<T>(T originComponent, GameObject targetObject) where T : Component
    {
        Type comtType = originComponent.GetType();
        T targetComponent = targetObject.GetComponent(comtType) as T;
        // An existing component of the runtime type is reused before a new one is added.
        if (null == targetComponent) targetComponent = targetObject.AddComponent(comtType) as T;

        #region Copy the fields
        FieldInfo[] fields = comtType.GetFields();
        foreach (FieldInfo field in fields)
        {
            if (field.IsStatic) continue;
            field.SetValue(targetComponent, field.GetValue(originComponent));
        }
        #region Copy the properties
        PropertyInfo[] properties = comtType.GetProperties();
        foreach (PropertyInfo property in properties)
        {


            if (!(property.CanWrite && property.CanWrite))
                continue;
            // Reading material or materials on a renderer creates instances, so those are skipped
            // along with name.
            if (property.Name == "name" || property.Name == "material" || property.Name == "materials")
                continue;
            try
            {
                // A property whose getter or setter throws is skipped rather than aborting the
                // copy.
                property.SetValue(targetComponent, property.GetValue(originComponent, null), null);

            }
            catch (Exception)
            {
                continue;
            }
        }
        #endregion
        return targetComponent;
        #endregion
    }


}
