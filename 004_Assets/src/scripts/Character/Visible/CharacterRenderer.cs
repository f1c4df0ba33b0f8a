/*
 * Manages a character's materials for hit flashes and the death dissolve. Init collects each
 * distinct material from all child renderers, reads the character's height from a Height marker
 * child, and destroys that marker. SetWhiteColor and ResetShader toggle the _Hitted flag on those
 * materials unless graphics quality is low, and SetWhiteColorDuringTime pairs the two through a
 * restartable coroutine. SetDisappear starts the dissolve after a delay, FixedUpdate advances the
 * slice amount, and DisAppear, two seconds later, asks DungeonManager to destroy the character.
 * OnDestroy destroys every collected material.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using NobDefine;

public class CharacterRenderer : MonoBehaviour
{
    private const float DISAPPEAR_SPEED = -0.3f;

    private Transform               m_transform = null;
    private CharacterBase           m_charBase = null;
    private List<Material>          m_materialList = null;
    private float                   m_height = 0.0f;
    private float                   m_centerY = 0.0f;
    private bool                    m_isDisappear = false;
    private Material                m_dissolveMaterial = null;
    private float                   m_curFactor = 0;


    public void Init(CharacterBase cb)
    {
        m_transform = transform;
        m_charBase = cb;
        m_dissolveMaterial = ResourcesLoader.Load("Materials/CharacterDissolve") as Material;

        m_materialList = new List<Material>();
        // Passing true includes renderers on inactive children.
        Renderer[] renderers = m_transform.GetComponentsInChildren<Renderer>(true);

        Transform height = m_transform.Find("Height");
        if (null == height)
        {
            Debuger.LogError("Can't Find Character Height : " + m_transform.name);
            // Without the marker, the Bip001 bone height is used as the center and twice that as
            // the full height.
            float bodyY = m_transform.Find("Bip001").position.y;
            m_height = bodyY * 2;
            m_centerY = bodyY;
        }
        else
        {
            m_height = height.localPosition.y;
            m_centerY = m_height * 0.5f;
            // The marker is removed once its height has been read.
            Object.DestroyObject(height.gameObject);
        }

        // 머티리얼 목록 초기화
        for (int i = 0; i < renderers.Length; i++)
        {
            if (null != renderers[i].materials)
            {
                for (int j = 0; j < renderers[i].materials.Length; j++)
                {
                    // Contains skips a material that is already listed, so a material seen on more
                    // than one renderer is processed once.
                    if (false == m_materialList.Contains(renderers[i].materials[j]))
                    {
                        m_materialList.Add(renderers[i].materials[j]);
                    }
                }
            }
        }
    }

    public void SetQuality(OptionManager.GraphicQuality quality)
    {
    }

    public float GetWorldHeight()
    {
        // Example: a local height of 2 at y scale 1.5 gives 3.
        return m_height * m_transform.localScale.y;
    }

    public float GetLocalHeight()
    {
        return m_height;
    }

    public Vector3 GetRenderWorldCenter()
    {
        return new Vector3(m_transform.position.x, 
                            m_transform.position.y + (m_centerY * m_transform.localScale.y), 
                            m_transform.position.z);
    }

    public Vector3 GetRenderLocalCenter()
    {
        return new Vector3(0, m_centerY * m_transform.localScale.y, 0);
    }

    public void SetWhiteColor()
    {
        OptionManager.GraphicQuality quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);
        // At low quality hit flashes are skipped entirely.
        if (OptionManager.GraphicQuality.low == quality) return;

        for (int i = 0; i < m_materialList.Count; i++)
        {
            m_materialList[i].SetInt("_Hitted", 1);
        }
    }

    public void SetWhiteColorDuringTime(float duringTime)
    {
        if(m_charBase.Transform.gameObject.activeSelf)
        {
            SetWhiteColor();
            // Stopping the pending reset first lets a new hit restart the full duration rather
            // than be cut short by an earlier timer.
            StopCoroutine("ResetShaderWithDelay");
            StartCoroutine("ResetShaderWithDelay", duringTime);
        }
    }

    private IEnumerator ResetShaderWithDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        // The reset is skipped if the character was deactivated during the wait.
        if(m_charBase.Transform.gameObject.activeSelf)
        {
            ResetShader();
        }
    }

    public void ResetShader()
    {
        OptionManager.GraphicQuality quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);
        if (OptionManager.GraphicQuality.low == quality) return;

        for (int i = 0; i < m_materialList.Count; i++)
        {
            m_materialList[i].SetInt("_Hitted", 0);
        }
    }

    private void SetDieShader(float startFactor)
    {
        m_curFactor = startFactor;
        if(null != m_materialList)
        {
            for (int i = 0; i < m_materialList.Count; ++i)
            {
                // Each material is switched to the dissolve shader; its own main texture is kept,
                // while the slice guide and burn ramp come from the loaded dissolve material.
                m_materialList[i].shader = Shader.Find("Noblesse/Dissolve");
                m_materialList[i].SetFloat("_SliceAmount", m_curFactor);
                m_materialList[i].SetFloat("_BurnSize", 0.08f );
                m_materialList[i].SetTexture("_MainTex", m_materialList[i].GetTexture("_MainTex"));
                m_materialList[i].SetTexture("_SliceGuide", m_dissolveMaterial.GetTexture("_SliceGuide"));
                m_materialList[i].SetTexture("_BurnRamp", m_dissolveMaterial.GetTexture("_BurnRamp"));
            }
        }
    }

	void ChangeShader(string shaderName)
	{
		for (int i = 0; i < m_materialList.Count; i++)
		{
			m_materialList[i].shader = Shader.Find(shaderName);
		}
	}
    
	void OnDestroy()
	{
		// The character shader is put back before the materials are destroyed.
		ChangeShader("Noblesse/Character");
		for (int i = 0; i < m_materialList.Count; ++i)
		{
			Object.Destroy(m_materialList[i]);
			m_materialList[i] = null;
		}
		m_materialList.Clear();
		m_materialList = null;
	}

    public void SetDisappear(float delay)
    {
        Invoke("StartDisappear", delay);
    }

    private void StartDisappear()
    {
        // The guard keeps the shader swap and die effect from repeating, but DisAppear is still
        // scheduled on every call.
        if(false == m_isDisappear) 
        {
            m_isDisappear = true;
            SetDieShader(0f);
            m_charBase.Effect.PlayDieEffect();
        }
        Invoke( "DisAppear", 2.0f );
    }

    public void DisAppear()
    {
        m_isDisappear = false;
        DungeonManager.Instance.DestroyCharacter(m_charBase);
    }

    void FixedUpdate()
    {
        if (true == m_isDisappear)
        {
            // The slice amount rises by 0.5 per second and clamps at 1, so from 0 the dissolve
            // completes in two seconds, matching the DisAppear delay.
            m_curFactor = Mathf.Clamp01(m_curFactor + Time.deltaTime * 0.5f);
            for (int i = 0; i < m_materialList.Count; ++i)
            {
                m_materialList[i].SetFloat("_SliceAmount", m_curFactor);
            }
        }
    }
}
