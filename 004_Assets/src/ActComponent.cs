/*
 * Keeps a sprite turned with its parent camera's yaw and dims it when the item is disabled; Init
 * must run before Update or the setter, since both use the cached camera transform and sprite.
 */
using UnityEngine;

/**
 * 재료 아이템 아이템 액션
 */
public class ActComponent : MonoBehaviour
{
	SpriteRenderer	m_Sprite;
	Camera			m_TempRefCamera;
	Transform		m_TempRefCameraTransform;
	bool			m_isEnable	= false;

	/**
	 * 초기화
	 */
	public void Init()
	{
		this.m_TempRefCamera	= this.transform.GetComponentInParent<Camera>();
		this.m_TempRefCameraTransform	= this.m_TempRefCamera.transform;
		this.m_Sprite			= this.GetComponent<SpriteRenderer>();
	}
	public void Update()
	{
		var eulerAngle	= this.m_TempRefCameraTransform.up;
		// x and z come from the camera's up vector, read as degrees.
		eulerAngle.y	= this.m_TempRefCameraTransform.rotation.eulerAngles.y;
		this.transform.rotation	= Quaternion.Euler(eulerAngle);
	}

	public bool	isEnabledItem
	{
		get
		{
			return this.m_isEnable;
		}

		set
		{
			this.m_isEnable 		= value;
			this.m_Sprite.color		= this.m_isEnable ? Color.white : new Color(0.2f, 0.2f, 0.2f);
		}
	}
}
