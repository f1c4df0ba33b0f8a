// Stands in for the Unity engine (AudioSource, AudioClip): playback state on the clock; no sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		float m_PlayStart;
		bool m_Playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }

		public bool isPlaying
		{
			get
			{
				if (m_Playing && !loop && (clip == null || Time.time - m_PlayStart >= clip.length)) m_Playing = false;
				return m_Playing;
			}
		}

		public void Play()
		{
			m_Playing = clip != null;
			m_PlayStart = Time.time;
		}
		public void Stop() { m_Playing = false; }
		public void Pause() { m_Playing = false; }
		/// <summary>
		/// Unlike Unity, PlayOneShot plays nothing here and leaves isPlaying unchanged.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
}
