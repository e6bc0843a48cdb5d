/*
 * Holds inspector references for the laser stage: the Yellow, Red and Blue objects, their count
 * texts, hints and germ objects. LaserCollider reads these through sharedManager to update the
 * counts and to move and re-sprite the lasers.
 */
using OrbCreationExtensions;
using UnityEngine;
using UnityEngine.UI;


public class ExampleManagerLaser : MonoBehaviour
{
    [Header("Yellow Functionality")]
    [Space (10f)]
    public GameObject Yellow;
    public GameObject YellowHint;
    public GameObject YellowTextHint;
    public GameObject YellowMouthHint;
    public GameObject YellowBL;
    public GameObject YellowTR;
    public Text yellowGermCountText;


    public Text redGermCountText;
    public Text blueGermCountText;
    public GameObject Red;
    public GameObject Blue;

    [Header("Laser Germs Functionality")]
    [Space(10f)]
    public GameObject YellowGerm;
    public GameObject BlueGerm;
    public GameObject RedGerm;


   

    #region static manager

    private static ExampleManagerLaser _sharedManager;

    public static ExampleManagerLaser sharedManager
    {
        get
        {
            // Passes the cached static field by ref to GetManager and returns its result.
            return MonoBehaviourUtility.GetManager<ExampleManagerLaser>(ref _sharedManager);
        }
    }

    #endregion

}
