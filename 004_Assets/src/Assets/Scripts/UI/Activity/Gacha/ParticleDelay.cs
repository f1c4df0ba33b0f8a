/*
 * On every enable, stops all child particle systems, including inactive ones, and replays them
 * after DelayTime seconds.
 */
using UnityEngine;

public class ParticleDelay : MonoBehaviour
{
	public float DelayTime = 0f;

	private ParticleSystem[] m_particles;

	void OnEnable()
	{
		m_particles = GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < m_particles.Length; i++)
		{
			m_particles[i].Stop();
		}

		// Cancelling first keeps a pending play from an earlier enable from firing early.
		CancelInvoke("PlayParticles");
		Invoke("PlayParticles", DelayTime);
	}

	void PlayParticles()
	{
		for (int i = 0; i < m_particles.Length; i++)
		{
			if (m_particles[i] != null)
				m_particles[i].Play();
		}
	}
}
