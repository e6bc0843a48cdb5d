/*
 * On enable, reads the volume of the second AudioSource on the SoundManager object and picks the
 * mute or unmute sprite; a click toggles that source between 0 and 0.3. Going home loads scene 0
 * and resets GameManager's per-round fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIButtonManager : MonoBehaviour {

	AudioSource[] soundSources;
	float currentVolume;

	public Sprite muteSprite;
	public Sprite noMuteSprite;

	void OnEnable(){
		soundSources = GameObject.Find("SoundManager").GetComponents<AudioSource> ();
		// Index 1 assumes SoundManager holds at least two AudioSources, with music on the second.
		currentVolume = soundSources[1].volume;

		// Only exact volumes 1 and 0 change the sprite, so 0.3 set by a click keeps the sprite
		// already assigned.
		if (currentVolume == 1) {
			gameObject.transform.Find ("Panel/BtnVolume").gameObject.GetComponent<Image> ().sprite = noMuteSprite;
		} else if (currentVolume == 0) {
			gameObject.transform.Find ("Panel/BtnVolume").gameObject.GetComponent<Image> ().sprite = muteSprite;
		}
		Debug.Log (currentVolume);
	}

	public void OnClickMusic() {
		// currentVolume is cached, so a volume change made elsewhere is not seen until the next
		// enable.
		if (currentVolume > 0) { 
			gameObject.transform.Find ("Panel/BtnVolume").gameObject.GetComponent<Image> ().sprite = muteSprite;
			soundSources = GameObject.Find ("SoundManager").GetComponents<AudioSource> ();
			soundSources [1].volume = 0;
			currentVolume = soundSources [1].volume;

		}
		else if (currentVolume == 0)
		{
			gameObject.transform.Find ("Panel/BtnVolume").gameObject.GetComponent<Image> ().sprite = noMuteSprite;
			soundSources = GameObject.Find("SoundManager").GetComponents<AudioSource> ();
			soundSources[1].volume = 0.3f;
			currentVolume = soundSources[1].volume;
		}
	}
	public void OnClickGoTOHome(){
		SceneManager.LoadScene (0);
		OnClickResetVariables ();
	}
		/// <summary>
		/// Sets both ad counters back to 3 and clears the mud, germ, milk, food and laser state,
		/// including bucketFull, which lets the timer run again.
		/// </summary>
		public void OnClickResetVariables(){
		GameManager.Instance.foodLevelAnimController = false;
		GameManager.Instance.AdsToWatchCountToUnlockLevel = 3;
		GameManager.Instance.AdsToWatchCountToUnlockLevelCow = 3;
		GameManager.Instance.mudCount = 0;
		GameManager.Instance.currentLaserPicked = string.Empty;
		GameManager.Instance.KillGerms = 0;
		GameManager.Instance.heightMilk = 0;
		GameManager.Instance.bucketFull = false;
		GameManager.Instance.TotalFoodEatingByCow = 0;
	}







}
