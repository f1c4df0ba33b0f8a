/*
 * Drives a skill cutscene camera. StartEffect moves the rig to the caster, parents the given
 * camera under the animated C_Pivot/C_Position node, and queues time-scale windows built from the
 * parallel StartFrames, EndFrames and TimeScales arrays. Each LateUpdate converts the "Take 001"
 * animation time to a frame number, applies the current window's scale while inside it, resets to
 * 1 once past its end and moves to the next window. It also passes the camera node's position to
 * the camera manager as vibration base. EndEffect, invoked after the pivot clip's length, restores
 * the time scale, notifies DungeonManager and hides the rig.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillCameraAnimation : MonoBehaviour
{
	/// <summary>
	/// Frame range [startFrame, endFrame) and the time scale applied inside it.
	/// </summary>
	private class TimeScaleInfo
	{
		public int startFrame;

		public int endFrame;

		public float timeScale;
	}

	private Transform m_transform;

	private Animation m_animation;

	private Transform m_targetObject;

	private Transform m_charObject;

	private Queue<TimeScaleInfo> m_timeScaleList;

	private TimeScaleInfo m_curTimeScaleInfo;

	private DungeonSkillData m_skillData;

	public int[] StartFrames;

	public int[] EndFrames;

	public float[] TimeScales;

	public void Init(Transform charObject)
	{
		m_transform = base.transform;
		m_charObject = charObject;
		m_targetObject = m_transform.Find("C_Pivot/C_Position");
		m_animation = m_transform.Find("C_Pivot").GetComponent<Animation>();
		m_timeScaleList = new Queue<TimeScaleInfo>();
		// Starts hidden; StartEffect shows it again.
		m_transform.gameObject.SetActive(false);
	}

	public void StartEffect(Camera camera, DungeonSkillData skillData)
	{
		m_transform.gameObject.SetActive(true);
		m_skillData = skillData;
		m_transform.position = m_charObject.position;
		m_transform.rotation = m_charObject.rotation;
		camera.transform.parent = m_targetObject;
		camera.transform.localPosition = Vector3.zero;
		camera.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, -180f));
		camera.fieldOfView = 45f;
		// The three arrays are read by the same index, so EndFrames and TimeScales need at least
		// as many entries as StartFrames.
		for (int i = 0; i < StartFrames.Length; i++)
		{
			TimeScaleInfo timeScaleInfo = new TimeScaleInfo();
			timeScaleInfo.startFrame = StartFrames[i];
			timeScaleInfo.endFrame = EndFrames[i];
			timeScaleInfo.timeScale = TimeScales[i];
			m_timeScaleList.Enqueue(timeScaleInfo);
		}
		if (m_timeScaleList.Count > 0)
		{
			m_curTimeScaleInfo = m_timeScaleList.Dequeue();
		}
		Invoke("EndEffect", m_animation.clip.length);
	}

	private void LateUpdate()
	{
		if (DungeonManager.Instance.IsPaused())
		{
			return;
		}
		if (m_transform.gameObject.activeSelf && m_curTimeScaleInfo != null)
		{
			// Example: 0.5 s into a 30 fps clip gives frame 15.
			int num = (int)(m_animation["Take 001"].time * m_animation["Take 001"].clip.frameRate);
			// Windows are checked strictly in queue order; a later window is only looked at after
			// the current one ends.
			if (num >= m_curTimeScaleInfo.startFrame && num < m_curTimeScaleInfo.endFrame)
			{
				if (null == DungeonManager.Instance)
				{
					Time.timeScale = m_curTimeScaleInfo.timeScale;
				}
				else
				{
					DungeonManager.Instance.SetTimeScaleRate(m_curTimeScaleInfo.timeScale);
				}
			}
			else if (num >= m_curTimeScaleInfo.endFrame)
			{
				// Leaving a window restores normal speed first, so frames between two windows run
				// at scale 1.
				if (null == DungeonManager.Instance)
				{
					Time.timeScale = 1f;
				}
				else
				{
					DungeonManager.Instance.SetTimeScaleRate(1f);
				}
				if (m_timeScaleList.Count > 0)
				{
					m_curTimeScaleInfo = m_timeScaleList.Dequeue();
				}
				else
				{
					m_curTimeScaleInfo = null;
				}
			}
			DungeonManager.Instance.CamManager.SetVibrateBasePos(m_targetObject.position);
		}
	}

	private void EndEffect()
	{
		// Without a DungeonManager, only Unity's global time scale is reset and no skill-end
		// notifications are sent.
		if (null == DungeonManager.Instance)
		{
			Time.timeScale = 1f;
		}
		else
		{
			DungeonManager.Instance.SetTimeScaleRate(1f);
			DungeonManager.Instance.OnEndSkill(m_skillData);
			DungeonManager.Instance.EndSkillEvent();
		}
		m_transform.gameObject.SetActive(false);
	}
}
