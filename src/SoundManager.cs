using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the effects and holds the background music. Lives on the "SoundManager" object, whose
/// first AudioSource plays the effects and whose second plays the music.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	AudioSource efxSource;
	AudioSource musicSource;

	[Header("Clips")]
	[Space(10)]
	public AudioClip PlunkMusic;
	public AudioClip ButtonPressMusic;
	public AudioClip SandSctrechMusic;
	public AudioClip InjectionMusic;
	public AudioClip MilkingMusic1;
	public AudioClip MilkingMusic3;
	public AudioClip ClapMusic;
	public AudioClip YellowGermKill;
	public AudioClip RedGermKill;
	public AudioClip BlueGermKill;
	public AudioClip CowSound;
	public AudioClip SheepSound;

	void Awake () {
		if (!MonoBehaviourUtility.KeepFirstInstance (ref instance, this)) {
			return;
		}
		AudioSource[] sources = GetComponents<AudioSource> ();
		efxSource = sources [0];
		musicSource = sources [1];
	}

	public void PlaySingle (AudioClip clip) {
		efxSource.clip = clip;
		efxSource.Play ();
	}

	/// <summary>
	/// Starts the clip only when no effect is playing, so a call on every drag frame does not
	/// restart it.
	/// </summary>
	public void PlaySingleAtEnd (AudioClip clip) {
		if (!efxSource.isPlaying) {
			PlaySingle (clip);
		}
	}

	public void PlaySingleForSec (AudioClip clip, float seconds) {
		PlaySingle (clip);
		StartCoroutine (StopAfter (seconds));
	}

	IEnumerator StopAfter (float seconds) {
		yield return new WaitForSeconds (seconds);
		efxSource.Stop ();
	}

	public void PlaySingleAnimalSound (AudioClip clip) {
		PlaySingle (clip);
	}

	public void StopPlayingMusicWithVolume () {
		efxSource.Stop ();
	}

	public float ReturnMusicSourceStatus () {
		return musicSource.volume;
	}

	public void MuteBackgroundMusic () {
		musicSource.volume = 0;
	}

	public void SetMusicSourceStaus (float volume) {
		musicSource.volume = volume;
	}
}
