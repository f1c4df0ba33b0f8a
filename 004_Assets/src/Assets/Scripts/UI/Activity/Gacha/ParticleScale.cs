/*
 * Scales child particle systems by particleScale relative to their original local scales. Init
 * records the originals once, and Set must come after Init.
 */
using UnityEngine;

public class ParticleScale : MonoBehaviour
{
	public float particleScale = 1f;

	private ParticleSystem[] m_particles;
	private Vector3[] m_originScales;

	public void Init()
	{
		if (m_particles != null)
			return;

		m_particles = GetComponentsInChildren<ParticleSystem>(true);
		m_originScales = new Vector3[m_particles.Length];
		for (int i = 0; i < m_particles.Length; i++)
		{
			m_originScales[i] = m_particles[i].transform.localScale;
		}
	}

	public void Set()
	{
		// Set multiplies the original scales, so repeated calls don't compound. For example, an
		// original of 2 with scale 1.5 stays 3.
		for (int i = 0; i < m_particles.Length; i++)
		{
			m_particles[i].transform.localScale = m_originScales[i] * particleScale;
		}
	}
}
