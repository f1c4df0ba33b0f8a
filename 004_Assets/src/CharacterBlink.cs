/*
 * Makes a character blink by swapping the main texture of its face materials between their
 * original texture and a loaded blink texture on Invoke timers. Init finds the face materials and
 * starts the loop, UpdateBlink reschedules itself each time it runs, and SetActive cancels the
 * loop and can restart it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterBlink : MonoBehaviour 
{
	const float EYE_ON_TIME_MIN = 2.0f;
	const float EYE_ON_TIME_MAX = 5.0f;
	const float EYE_OFF_TIME = 0.1f;

	Transform m_transform;
	NobTableData.CharTableData m_charData;
	Texture m_blinkTexture;
	Texture m_originTexture;
	
	/// <summary>
	/// When true, the next UpdateBlink call shows the blink texture; when false, it shows the
	/// original texture.
	/// </summary>
	bool m_eyeOff = false;

	List<Material> m_faceMatList;
	bool m_isActive;

	public void Init(NobTableData.CharTableData charData)
	{
		m_transform =  transform;
		m_charData = charData;
		m_eyeOff = false;
		string path = Util.CombineString(new string[]{"BlinkTexture/", charData.basePath, "_cf"});
        m_blinkTexture =  ResourcesLoader.Load(path) as Texture;
		// If the blink texture fails to load, or later if no face material is found, the component
		// destroys itself.
		if(null != m_blinkTexture)
		{
			m_faceMatList = new List<Material>();
			Renderer[] childrenRenderer = m_transform.GetComponentsInChildren<Renderer>();
			for(int i=0;i<childrenRenderer.Length;i++)
			{
				for(int j=0;j<childrenRenderer[i].sharedMaterials.Length;j++)
				{
					Material mat = childrenRenderer[i].sharedMaterials[j];
					if(null == mat)
						continue;
					int idx = mat.name.LastIndexOf("_");
					if(0 > idx)
						continue;
					string keyWord = mat.name.Substring(idx, 2);
					// A material counts as a face material when the two characters starting at its
					// last underscore are _f or _F, as in body_f01; renderer.materials is used so
					// the texture change lands on per-renderer copies rather than the shared
					// asset.
					if(keyWord.Equals("_f") || keyWord.Equals("_F"))
						m_faceMatList.Add(childrenRenderer[i].materials[j]);
				}
			}
			
			if(m_faceMatList.Count > 0)
			{
				m_originTexture = m_faceMatList[0].mainTexture;
				m_isActive = true;
				UpdateBlink();
			}
			else
				Destroy(this);
		}
		else
			Destroy(this);
	}

	void UpdateBlink()
	{
		if(false == m_isActive)
			return;

		if(m_eyeOff)
		{
			for(int i=0;i<m_faceMatList.Count;i++)
				m_faceMatList[i].SetTexture("_MainTex", m_blinkTexture);
			
			m_eyeOff = false;
			Invoke("UpdateBlink", EYE_OFF_TIME);
		}
		else
		{
			for(int i=0;i<m_faceMatList.Count;i++)
				m_faceMatList[i].SetTexture("_MainTex", m_originTexture);
			
			m_eyeOff = true;
			Invoke("UpdateBlink", Random.Range(EYE_ON_TIME_MIN, EYE_ON_TIME_MAX));
		}
	}

	public void SetActive(bool b)
	{
		m_isActive = b;
		CancelInvoke("UpdateBlink");

		if(null == m_faceMatList)
			return;

		if(false == m_eyeOff)
		{
			for(int i=0;i<m_faceMatList.Count;i++)
				m_faceMatList[i].SetTexture("_MainTex", m_originTexture);
			m_eyeOff = true;
		}
		
		if(b)
			UpdateBlink();
	}
}
