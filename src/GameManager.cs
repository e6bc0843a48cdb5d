using UnityEngine;

/// <summary>
/// Game-wide state kept across scene loads: the chosen animal, the tools' rest positions (set in
/// the Inspector) and the counters the levels share.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance;

	public enum ChosenAnimal { BlackCow, GreenCow, Goat, Sheep }

	public ChosenAnimal chosenAnimal;

	[Header("Tools Rest Positions")]
	[Space(10)]
	public Vector3 oldPosClip;
	public Vector3 oldPosInjection;
	public Vector3 oldPosBandege;
	public Vector3 oldPosBrush;
	public Vector3 oldPosCotton;
	public Vector3 oldPosClipFish;
	public Vector3 oldPosYellowLeser;
	public Vector3 oldPosRedLaser;
	public Vector3 oldPosBlueLaser;
	public Vector3 oldPosSoapLevelWash;
	public Vector3 oldPosShampooLevelWash;
	public Vector3 oldPosWaterSuckerLevelWash;

	[Header("Levels Progress")]
	[Space(10)]
	public int KillGerms;
	public int mudCount;
	public int TotalFoodEatingByCow;
	public float heightMilk;
	public bool bucketFull;
	public bool foodLevelAnimController;
	public string currentLaserPicked = string.Empty;

	[Header("Rewarded Videos To Unlock")]
	[Space(10)]
	public int AdsToWatchCountToUnlockLevel = 3;
	public int AdsToWatchCountToUnlockLevelCow = 3;

	void Awake () {
		MonoBehaviourUtility.KeepFirstInstance (ref Instance, this);
	}
}
