/*
 * Shows cow unlock progress as "count / 3 Video" and, on click, plays a rewarded video if one is
 * ready. A listener adds each completed view to the VideoCountCow preference. When the count
 * equals GameManager's cow requirement, it hides this canvas and destroys the cow lock button.
 * Incomplete or failed views are reported in the text. It also saves the music level when ad audio
 * starts and restores it when the audio finishes, and a new fetch is requested after every click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;

public class VideoCountCanvasScriptForCow : MonoBehaviour {

	public Text txtVideos;

	/// <summary>
	/// Holds the music level from audio_starting until audio_finished puts it back.
	/// </summary>
	private float currentVolume;
	
	public void HideVideoCountCanvas(){
		gameObject.SetActive (false);
		
	}
	void OnEnable(){
		if (SceneManager.GetActiveScene ().name == "ChooseCow") {
			// The text is refreshed only in the cow scene, and elsewhere it keeps its previous
			// value.
			txtVideos.text = PlayerPrefs.GetInt ("VideoCountCow") + " / 3 Video";
        }
		txtVideos.color = Color.white;
	}
	public void OnClickLoadRewardedVideoCow()
	{
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            txtVideos.color = Color.white;

            // Each state string is tested separately, so unmatched states such as fetch_failed
            // change nothing.
            HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
            {
                if (adState.Equals("incentivized_result_complete"))
                {

                    int currentVideoCount = PlayerPrefs.GetInt("VideoCountCow");
                    currentVideoCount++;
                    PlayerPrefs.SetInt("VideoCountCow", currentVideoCount);

                    txtVideos.text = PlayerPrefs.GetInt("VideoCountCow") + " / 3 Video";
                    // Example: with the cow requirement at 3, a stored 2 becomes 3 and unlocks;
                    // because only equality is checked, a stored count past 3 never unlocks.
                    if (currentVideoCount == GameManager.Instance.AdsToWatchCountToUnlockLevelCow)
                    {
                        gameObject.SetActive(false);
                        Destroy(GameObject.Find("btnTaniaLockCow"));
                    }
                }
                if (adState.Equals("incentivized_result_incomplete"))
                {
                    txtVideos.text = "Ad Not Completed";
                }
                if (adState.Equals("failed"))
                {
                    txtVideos.color = Color.red;
                    txtVideos.text = "Unfortunately, video is not available at the moment try again, later.";
                }
                if (adState.Equals("fetch_failed"))
                {

                }
                if (adState.Equals("audio_starting"))
                {
                    SoundManager soundManager = GameObject.Find("SoundManager").GetComponent<SoundManager>();
                    currentVolume = soundManager.ReturnMusicSourceStatus();
                    soundManager.MuteBackgroundMusic();
                }
                if (adState.Equals("audio_finished"))
                {
                    SoundManager soundManager = GameObject.Find("SoundManager").GetComponent<SoundManager>();
                    soundManager.SetMusicSourceStaus(currentVolume);

                }

            };
            HZIncentivizedAd.SetDisplayListener(listener);
        }
        else
        {
            txtVideos.color = Color.red;
            txtVideos.text = "Unfortunately, video is not available at the moment try again, later.";
        }

        // Fetch runs on every click, shown or not, to prepare the next ad.
        HZIncentivizedAd.Fetch();
    }
}
