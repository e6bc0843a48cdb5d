using UnityEngine;

/// <summary>
/// Scene-wide references for the food level, filled in through the Inspector.
/// </summary>
public class ExampleManagerLevelFood : MonoBehaviour {

	[Header("Animals Functionality")]
	[Space(10)]
	public GameObject BlackCow;
	public GameObject GreenCow;
	public GameObject Sheep;
	public GameObject Goat;

	[Header("Food Functionality")]
	[Space(10)]
	public GameObject PalakBasketHint;

	private static ExampleManagerLevelFood _sharedManager;

	/// <summary>
	/// Lazily resolved and cached through MonoBehaviourUtility.GetManager.
	/// </summary>
	public static ExampleManagerLevelFood sharedManager{
		get{
			return MonoBehaviourUtility.GetManager<ExampleManagerLevelFood>(ref _sharedManager);
		}
	}

}
