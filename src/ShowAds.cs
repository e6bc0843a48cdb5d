using Heyzap;
using UnityEngine;

/// <summary>
/// Shows the interstitial ads between screens; kept across scene loads.
/// </summary>
public class ShowAds : MonoBehaviour {

	public static ShowAds instance;

	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	public void ShowInter () {
		HZInterstitialAd.Show ();
	}
}
