using UnityEngine;

/// <summary>
/// Plays the clips under Resources/Sounds on three sources: the music, the effects and the interface.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance;

	private AudioSource _music;
	private AudioSource _effects;
	private AudioSource _interface;


	void Awake()
	{
		Instance = this;
		_music = gameObject.AddComponent<AudioSource>();
		_effects = gameObject.AddComponent<AudioSource>();
		_interface = gameObject.AddComponent<AudioSource>();
	}


	/// <summary>
	/// Plays the named clip as the music, looped, in place of the one before.
	/// </summary>
	public void SetMusicAudioSource(string clipName)
	{
		_music.clip = (AudioClip)Resources.Load("Sounds/" + clipName);
		_music.loop = true;
		_music.Play();
	}


	public void PlayAudioClip(string clipName)
	{
		_effects.clip = (AudioClip)Resources.Load("Sounds/" + clipName);
		_effects.Play();
	}


	public void StopAudioClip(string clipName)
	{
		if (_effects.clip != null && _effects.clip.name == clipName)
			_effects.Stop();
	}


	public void SetInterfaceAudioSource(string clipName)
	{
		_interface.clip = (AudioClip)Resources.Load("Sounds/" + clipName);
		_interface.Play();
	}


	public void SetMusicVolume(float volume)
	{
		_music.volume = volume;
		Loader.Instance.MusicVolume = volume;
	}


	public void SetEffectsVolume(float volume)
	{
		_effects.volume = volume;
		Loader.Instance.EffectsVolume = volume;
	}


	public void SetInterfaceVolume(float volume)
	{
		_interface.volume = volume;
		Loader.Instance.InterVolume = volume;
	}


	public void SetTTSVoice(float voice)
	{
		Loader.Instance.TTSVoice = (int)voice;
	}
}
