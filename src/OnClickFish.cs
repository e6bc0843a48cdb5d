/*
 * On click, the skeleton germ gets an impulse of (1,1,1) and gravity so it flies off and falls.
 * The game-over panel tween then plays.
 */
using DG.Tweening;
using UnityEngine;

public class OnClickFish : MonoBehaviour
{

    public void OnClickFishDisable()
    {
        ExampleManagerLevel3.sharedManager.FishSkeletonGerm.GetComponent<Rigidbody>().AddForce(new Vector3(1.0f, 1.0f, 1.0f), ForceMode.Impulse);
        ExampleManagerLevel3.sharedManager.FishSkeletonGerm.GetComponent<Rigidbody>().useGravity = true;
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();


    }
}
