/*
 * Destroys its object once every child ParticleSystem, including inactive ones, is null or no
 * longer alive. With no particle systems at all, it never destroys the object.
 */
using UnityEngine;

public class EffectAutoDestroy : MonoBehaviour
{
	private ParticleSystem[] m_particles;

	void Start()
	{
		m_particles = GetComponentsInChildren<ParticleSystem>(true);
	}

	void Update()
	{
		if (m_particles == null || m_particles.Length == 0)
			return;

		for (int i = 0; i < m_particles.Length; i++)
		{
			if (m_particles[i] != null && m_particles[i].IsAlive(true))
				return;
		}

		Destroy(gameObject);
	}
}
