using UnityEngine;

/// <summary>
/// Owns the game's sound on one object kept across scene loads: a looping sound track and one-shot
/// effects. Clips are loaded from Resources by the enum names.
/// </summary>
public class Audio
{
	public enum SoundTracks
	{
		Menu,
		Gameplay
	}

	public enum SFX
	{
		Button,
		Win,
		Bomb,
		Item,
		Defeat,
		BallRebound,
		LevelSelect
	}

	private static Audio m_instance;
	private AudioSource music;
	private AudioSource effects;

	private Audio()
	{
		GameObject obj = new GameObject("Audio");
		obj.AddComponent<StaticObject>();
		music = obj.AddComponent<AudioSource>();
		music.loop = true;
		effects = obj.AddComponent<AudioSource>();
	}

	public static Audio GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new Audio();
		}
		return m_instance;
	}

	/// <summary>
	/// A track that already plays goes on without restarting.
	/// </summary>
	public void PlaySoundTrack(SoundTracks track)
	{
		if (music.isPlaying && music.clip.name == track.ToString())
			return;
		music.clip = Resources.Load<AudioClip>(track.ToString());
		music.Play();
	}

	public void PlaySFX(SFX sound)
	{
		effects.PlayOneShot(Resources.Load<AudioClip>(sound.ToString()));
	}

	public bool IsMute()
	{
		return music.mute;
	}

	public void Mute()
	{
		music.mute = true;
		effects.mute = true;
	}

	public void UnMute()
	{
		music.mute = false;
		effects.mute = false;
	}
}
