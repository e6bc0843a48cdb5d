using Heyzap;
using UnityEngine;

/// <summary>
/// Shows the interstitial ads between screens; kept across scene loads.
/// </summary>
public class ShowAds : MonoBehaviour {

	public static ShowAds instance;

	void Awake () {
		MonoBehaviourUtility.KeepFirstInstance (ref instance, this);
	}

	public void ShowInter () {
		HZInterstitialAd.Show ();
	}
}
