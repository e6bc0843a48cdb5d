using UnityEngine;

/// <summary>
/// Scene-wide references for the wash level, filled in through the Inspector.
/// </summary>
public class ExampleManagerLevelWash : MonoBehaviour {

	[Header("Soap Functionality")]
	[Space(10)]
	public GameObject Soap;
	public GameObject SoapHint;
	public GameObject SoapTextHint;
	public GameObject SoapMouthHint;
	/// <summary>
	/// SoapBL and SoapTR are the corners of the spot that soap and shampoo foam up.
	/// </summary>
	public GameObject SoapBL;
	public GameObject SoapTR;
	public GameObject SoapJhag;

	[Header("Shampoo Functionality")]
	[Space(10)]
	public GameObject Shampoo;
	public GameObject ShampooHint;
	public GameObject ShampooTextHint;
	public GameObject ShampooMouthHint;

	[Header("Water Sucker Functionality")]
	[Space(10)]
	public GameObject Watersucker;
	public GameObject WatersuckerHint;
	public GameObject WatersuckerTextHint;
	public GameObject WatersuckerMouthHint;
	public GameObject WatersuckerBL;
	public GameObject WatersuckerTR;
	public GameObject WaterAnimation;
	public ParticleSystem WaterParticleSystem;

	private static ExampleManagerLevelWash _sharedManager;

	/// <summary>
	/// Lazily resolved and cached through MonoBehaviourUtility.GetManager.
	/// </summary>
	public static ExampleManagerLevelWash sharedManager{
		get{
			return MonoBehaviourUtility.GetManager<ExampleManagerLevelWash>(ref _sharedManager);
		}
	}

}
