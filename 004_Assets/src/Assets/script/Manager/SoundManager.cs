/*
 * Plays music, effects and dialogue on three AudioSources added by Init, loading clips by resource
 * path. Music loops, and a request is skipped when that track is already loaded. Effects are
 * one-shots that can be delayed. Dialogue plays one clip at a time, guarded by a serial number so
 * a stopped or replaced line that is still waiting never starts. Option checks treat sound as on
 * until OptionManager is initialized.
 */
using System.Collections;
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
	private AudioSource m_bgmSource;
	private AudioSource m_effectSource;
	private AudioSource m_dialogueSource;

	private string m_curBGM = string.Empty;
	private bool m_isMuteBGM = false;
	private int m_dialogueSerial = 0;

	public override void Init()
	{
		m_bgmSource = gameObject.AddComponent<AudioSource>();
		m_bgmSource.loop = true;
		m_effectSource = gameObject.AddComponent<AudioSource>();
		m_dialogueSource = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySceneBGM(string sceneName, bool isDungeon)
	{
		if (isDungeon)
			PlayBGM("BGM_Dungeon");
		else
			PlayBGM(Util.CombineString("BGM_", sceneName));
	}

	public void PlayBGM(string bgmName)
	{
		// When the name matches but the clip is null, the load is retried, so a failed load is not
		// remembered as current.
		if (m_curBGM.Equals(bgmName) && m_bgmSource.clip != null)
			return;

		m_curBGM = bgmName;
		m_bgmSource.Stop();
		m_bgmSource.clip = ResourcesLoader.Load(Util.CombineString("Sound/BGM/", bgmName)) as AudioClip;
		// Mute is reapplied before playing so a new track follows the current option.
		toggleBgm();
		if (m_bgmSource.clip != null)
			m_bgmSource.Play();
	}

	public void SetMuteBGM(bool isMute)
	{
		m_isMuteBGM = isMute;
		toggleBgm();
	}

	public void toggleBgm()
	{
		m_bgmSource.mute = m_isMuteBGM || !IsOptionOn(OptionManager.Group.Sound_BGM);
	}

	public void PlayUISound(string soundName, float delay = 0f, float volume = 1f)
	{
		PlaySe(ResourcesLoader.Load(Util.CombineString("Sound/UI/", soundName)) as AudioClip, delay, volume);
	}

	public void PlaySound(string path)
	{
		PlaySe(ResourcesLoader.Load(path) as AudioClip, 0f, 1f);
	}

	public void PlaySe(AudioClip clip, float delay, float volume = 1f)
	{
		if (clip == null || !IsOptionOn(OptionManager.Group.Sound_Se))
			return;

		if (delay > 0f)
			StartCoroutine(PlayDelayed(m_effectSource, clip, delay, volume));
		else
			m_effectSource.PlayOneShot(clip, volume);
	}

	public void PlayDialogueSound(string soundName, float delay, float volume)
	{
		StopDialogueSound();

		AudioClip clip = ResourcesLoader.Load(Util.CombineString("Sound/Dialogue/", soundName)) as AudioClip;
		// Dialogue is gated by the Sound_Se option, the same one used for effects.
		if (clip == null || !IsOptionOn(OptionManager.Group.Sound_Se))
			return;

		// Passes the serial just bumped by StopDialogueSound. For example, a line waiting with
		// serial 5 exits when a later stop or new line raises the serial to 6.
		StartCoroutine(PlayDialogueDelayed(m_dialogueSerial, clip, delay, volume));
	}

	public void StopDialogueSound()
	{
		m_dialogueSerial++;
		m_dialogueSource.Stop();
	}

	private IEnumerator PlayDialogueDelayed(int serial, AudioClip clip, float delay, float volume)
	{
		if (delay > 0f)
			yield return new WaitForSeconds(delay);

		if (serial != m_dialogueSerial)
			yield break;

		m_dialogueSource.clip = clip;
		m_dialogueSource.volume = volume;
		m_dialogueSource.Play();
	}

	private IEnumerator PlayDelayed(AudioSource source, AudioClip clip, float delay, float volume)
	{
		if (delay > 0f)
			yield return new WaitForSeconds(delay);

		source.PlayOneShot(clip, volume);
	}

	private bool IsOptionOn(OptionManager.Group group)
	{
		if (!Singleton<OptionManager>.isInit)
			return true;

		return Singleton<OptionManager>.Instance.GetValue<bool>(group);
	}
}
