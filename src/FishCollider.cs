/*
 * Handles 2D trigger contacts for the fish stage by the other collider's name. Touching FishGerm
 * removes the skeleton germ, swaps the clip's sprite and sets a picked flag. Touching TrayForFish
 * then does something only while that flag is set. It drops the fish onto the tray, ends clip
 * dragging and returns the clip. A one-second coroutine then hides the tray, shows the game-over
 * panel and awards points.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FishCollider : MonoBehaviour
{

    private bool isKanteeOnePicked;
    private bool isFishPicked;
    private bool isKanteeTwoPicked;
    private int clipTaskCompleted;

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.name);
        // Names are compared exactly. Trigger objects must be named FishGerm and TrayForFish.
        if (other.name == "FishGerm")
        {
            Destroy(ExampleManagerLevel3.sharedManager.FishSkeletonGerm);
            ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker2"));
            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            Destroy(ExampleManagerLevel3.sharedManager.FishMouthHint);
            isFishPicked = true;
        } else if (other.name == "TrayForFish")
        {

            // Reaching the tray before touching FishGerm does nothing.
            if (isFishPicked)
            {
                ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
                Destroy(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<DragLevelThree>());
                ExampleManagerLevel3.sharedManager.FishSkelTray.GetComponent<MeshRenderer>().enabled = true;
                ExampleManagerLevel3.sharedManager.ClipForFish.transform.DOMove(GameManager.Instance.oldPosClipFish, 0.5f);
                // Clearing the flag stops a second tray contact from starting the coroutine again.
                isFishPicked = false;

                StartCoroutine(DisappearTrayLevel3());
            }

           
        }
    }


    void OnClipTaskCompleted()
    {
       

    }



    IEnumerator DisappearTrayLevel3()
    {
        yield return new WaitForSeconds(1f);
        ExampleManagerLevel3.sharedManager.FishTray.GetComponent<DOTweenAnimation>().DOPlayById("TrayDisapear");
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        // GetInt returns 0 when "Points" is not stored yet, so the first award saves 10. The total
        // carries across levels until OnClickExitCanvas resets it to 0.
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
    }



}
