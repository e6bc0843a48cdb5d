/*
 * Holds the level-three scene objects assigned in the Inspector: tools, hints, germs, trays and
 * corner markers. The drag, collider, click and animation scripts reach them through the static
 * sharedManager.
 */
using DG.Tweening;
using UnityEngine;

public class ExampleManagerLevel3 : MonoBehaviour {

	[Header("Injection Functionality")]
	[Space(10)]
    public GameObject Injection;
	public GameObject InjectionHint;
	public GameObject InjectionTextHint;
	public GameObject InjectionMouthHint;
	/// <summary>
	/// OnClickInjectionManager destroys the left hint after the second injection click, which is
	/// why DragLevelThree null-checks both mouth hints.
	/// </summary>
	public GameObject leftInjectionMouthHint;
	public GameObject rightInjectionMouthHint;
	/// <summary>
	/// OnClickInjectionManager scales this germ to half size and then to zero.
	/// </summary>
	public GameObject leftTransparentRedGerm;
	public GameObject rightTransparentRedGerm;

	[Header("Bandege Functionality")]
	[Space(10)]
	public GameObject Bandege;
	public GameObject BandegeHint;
	public GameObject BandegeTextHint;
	public GameObject BandegeMouthHint;
	/// <summary>
	/// Bottom-left and top-right corners of the area where a dragged bandage completes the level in
	/// DragLevelThree.
	/// </summary>
	public GameObject BandegeBL;
	public GameObject BandegeTR;

	public GameObject PesteryGerm;


	

	

    [Header("Fish Functionality")]
    [Space(10)]
    public GameObject Fish;
    public GameObject FishHint;
    public GameObject FishTextHint;
    public GameObject FishMouthHint;
    /// <summary>
    /// TabletAnimationController activates it, OnClickFish pushes it with physics, and FishCollider
    /// destroys it when the clip touches FishGerm.
    /// </summary>
    public GameObject FishSkeletonGerm;

    public GameObject FishBL;
    public GameObject FishTR;
    public GameObject FishTray;
    public GameObject FishSkelTray;
    public GameObject ClipForFish;

	[Header("Flash Light Functionality")]
	[Space(10)]
	

	[Header("Jhony Germs Functionality")]
	[Space(10)]
	public GameObject germsAll;


	


	/// <summary>
	/// Backing field passed by ref to MonoBehaviourUtility.GetManager. Each read of sharedManager
	/// returns that call's result.
	/// </summary>
	private static ExampleManagerLevel3 _sharedManager;

	public static ExampleManagerLevel3 sharedManager{
		get{
			return MonoBehaviourUtility.GetManager<ExampleManagerLevel3>(ref _sharedManager);
		}
	}

}
