using UnityEngine;

/// <summary>
/// Scene-wide references for level two, filled in through the Inspector.
/// </summary>
public class ExampleManagerLevel2 : MonoBehaviour {

	[Header("Brush Functionality")]
	[Space(10)]
	public GameObject Brush;
	public GameObject BrushHint;
	public GameObject BrushTextHint;
	public GameObject BrushMouthHint;
	/// <summary>
	/// BrushBL and BrushTR are the bottom-left and top-right corners of the scrubbing area.
	/// </summary>
	public GameObject BrushBL;
	public GameObject BrushTR;

	[Header("Clip Functionality")]
	[Space(10)]
	public GameObject Clip;
	public GameObject ClipHint;
	public GameObject ClipTextHint;
	public GameObject leftClipMouthHint;
	public GameObject rightClipMouthHint;

	[Header("Cotton Functionality")]
	[Space(10)]
	public GameObject Cotton;
	public GameObject CottonHint;
	public GameObject CottonTextHint;
	public GameObject CottonMouthHint;
	public GameObject CottonBL;
	public GameObject CottonTR;

	private static ExampleManagerLevel2 _sharedManager;

	/// <summary>
	/// Lazily resolved and cached through MonoBehaviourUtility.GetManager.
	/// </summary>
	public static ExampleManagerLevel2 sharedManager{
		get{
			return MonoBehaviourUtility.GetManager<ExampleManagerLevel2>(ref _sharedManager);
		}
	}

}
