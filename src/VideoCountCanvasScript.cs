/*
 * Shows goat unlock progress as "count / 3 Video" and, on click, plays a rewarded video if one is
 * ready. A listener adds each completed view to the VideoCount preference. When the count equals
 * GameManager's required number, it hides this canvas and destroys the lock button. Incomplete or
 * failed views are reported in the text. It also saves the music level when ad audio starts and
 * restores it when the audio finishes, and a new fetch is requested after every click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;

public class VideoCountCanvasScript : MonoBehaviour {

	public Text txtVideos;

	/// <summary>
	/// Holds the music level from audio_starting until audio_finished restores it.
	/// </summary>
	private float currentVolume;

	public void HideVideoCountCanvas(){
		gameObject.SetActive (false);

	}
	void OnEnable(){

		if (SceneManager.GetActiveScene ().name == "ChooseGoat") {
			// The text is refreshed only in the goat scene, and other scenes keep the previous
			// text.
			txtVideos.text = PlayerPrefs.GetInt ("VideoCount") + " / 3 Video";

        }
		
		txtVideos.color = Color.white;
		
	}
	public void OnClickLoadRewardedVideo()
	{
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            txtVideos.color = Color.white;

            // All checks are independent ifs, so only the branch whose state string matches does
            // anything.
            HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
            {
                if (adState.Equals("incentivized_result_complete"))
                {

                    int currentVideoCount = PlayerPrefs.GetInt("VideoCount");
                    currentVideoCount++;
                    PlayerPrefs.SetInt("VideoCount", currentVideoCount);

                    txtVideos.text = PlayerPrefs.GetInt("VideoCount") + " / 3 Video";
                    // Example: with the required count at 3, a stored 2 becomes 3 and unlocks;
                    // since only equality is checked, a stored count already past 3 never unlocks.
                    if (currentVideoCount == GameManager.Instance.AdsToWatchCountToUnlockLevel)
                    {
                        gameObject.SetActive(false);
                        Destroy(GameObject.Find("btnTaniaLock"));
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

        // Fetch runs whether or not an ad was shown, so the next click may find one ready.
        HZIncentivizedAd.Fetch();
    }
}
