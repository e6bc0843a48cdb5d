using UnityEngine;

/// <summary>
/// Scene-wide references for the milk level, filled in through the Inspector.
/// </summary>
public class ExampleManagerLevelMilk : MonoBehaviour {

	[Header("Bucket Functionality")]
	[Space(10)]
	public GameObject milkInside;

	private static ExampleManagerLevelMilk _sharedManager;

	/// <summary>
	/// Lazily resolved and cached through MonoBehaviourUtility.GetManager.
	/// </summary>
	public static ExampleManagerLevelMilk sharedManager{
		get{
			return MonoBehaviourUtility.GetManager<ExampleManagerLevelMilk>(ref _sharedManager);
		}
	}

}
