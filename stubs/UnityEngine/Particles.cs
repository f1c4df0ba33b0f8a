// Stands in for the Unity engine (ParticleSystem): play/stop state and the emission switch; no particles are simulated.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		internal bool m_EmissionEnabled = true;
		bool m_Playing;

		public struct EmissionModule
		{
			internal ParticleSystem m_ParticleSystem;

			public bool enabled
			{
				get { return m_ParticleSystem.m_EmissionEnabled; }
				set { m_ParticleSystem.m_EmissionEnabled = value; }
			}
		}

		public struct MainModule
		{
			internal ParticleSystem m_ParticleSystem;

			public float simulationSpeed
			{
				get { return m_ParticleSystem.m_SimulationSpeed; }
				set { m_ParticleSystem.m_SimulationSpeed = value; }
			}
		}

		internal float m_SimulationSpeed = 1f;

		public MainModule main { get { MainModule module = new MainModule(); module.m_ParticleSystem = this; return module; } }
		public EmissionModule emission { get { EmissionModule module = new EmissionModule(); module.m_ParticleSystem = this; return module; } }
		public bool isPlaying { get { return m_Playing; } }
		public float duration { get; set; } = 5f;
		public float startDelay { get; set; }
		public Color startColor { get; set; } = Color.white;
		public float playbackSpeed
		{
			get { return m_SimulationSpeed; }
			set { m_SimulationSpeed = value; }
		}
		public float time { get; set; }

		public bool IsAlive() { return IsAlive(true); }
		/// <summary>
		/// Alive here means only that the system or a child is playing; Unity also counts a stopped
		/// system as alive while its particles remain.
		/// </summary>
		public bool IsAlive(bool withChildren)
		{
			if (m_Playing) return true;
			if (withChildren)
			{
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
				{
					if (child.m_Playing) return true;
				}
			}
			return false;
		}

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			m_Playing = true;
			if (withChildren) foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true)) child.m_Playing = true;
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			m_Playing = false;
			if (withChildren) foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true)) child.m_Playing = false;
		}
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren)
		{
			time = 0f;
			if (withChildren) foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true)) child.time = 0f;
		}
		public void Simulate(float t) { Simulate(t, true, true); }
		public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
		/// <summary>
		/// Only sets time and marks the system stopped; withChildren is ignored and no particles
		/// advance, while Unity also simulates the child systems when withChildren is true.
		/// </summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			time = restart ? t : time + t;
			m_Playing = false;
		}
	}
}
