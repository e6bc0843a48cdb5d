/*
 * Two seconds after StartTableAnim, stops and resets the fish animation. It shows the skeleton
 * germ, destroys the fish, plays the tray and clip appear tweens, and makes the clip draggable.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class TabletAnimationController : MonoBehaviour {
    public void StartTableAnim()
    {
        StartCoroutine(StopTabletAnimation());
    }

    IEnumerator StopTabletAnimation()
    {
        yield return new WaitForSeconds(2f);
        ExampleManagerLevel3.sharedManager.Fish.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
        Debug.Log("StopTabletAnimation");
        ExampleManagerLevel3.sharedManager.FishSkeletonGerm.SetActive(true);
        // Stopping the animator before destroying the fish resets its frame first. After this
        // frame, sharedManager.Fish compares equal to null.
        Destroy(ExampleManagerLevel3.sharedManager.Fish);


        ExampleManagerLevel3.sharedManager.FishTray.GetComponent<DOTweenAnimation>().DOPlayById("TrayAppear");
        ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<DOTweenAnimation>().DOPlayById("ClipAppear");
        // DragLevelThree added at runtime lets the fish clip be dragged to FishGerm and the tray,
        // where FishCollider takes over.
        ExampleManagerLevel3.sharedManager.ClipForFish.AddComponent<DragLevelThree>();
    }
}
