/*
 * Finishes level-two stages. DestroySandDrag ends the brush stage and unlocks the clip.
 * DestroyDragCotton ends the cotton stage, shows the game-over panel and awards points.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LevelTwoOnCompleteManager : MonoBehaviour
{

    public void DestroySandDrag()
    {

      
        // Removing DragLevelTwo stops further brush drags. Destroying the hints clears them for
        // good.
        Destroy(ExampleManagerLevel2.sharedManager.Brush.GetComponent<DragLevelTwo>());
        Destroy(ExampleManagerLevel2.sharedManager.BrushHint);
        Destroy(ExampleManagerLevel2.sharedManager.BrushTextHint);
        Destroy(ExampleManagerLevel2.sharedManager.BrushMouthHint);

   

        ExampleManagerLevel2.sharedManager.Brush.transform.DOLocalMove(GameManager.Instance.oldPosBrush, 0.5f);

        // Restores the parent brush's collider and renderer and hides the child, matching the
        // state DragLevelTwo.OnMouseUp would leave.
        ExampleManagerLevel2.sharedManager.Brush.GetComponent<Collider>().enabled = true;
        ExampleManagerLevel2.sharedManager.Brush.GetComponent<MeshRenderer>().enabled = true;
        ExampleManagerLevel2.sharedManager.Brush.transform.GetChild(0).GetComponent<Collider>().enabled = false;
        ExampleManagerLevel2.sharedManager.Brush.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;

        // Makes the MagicCube lock button clickable once the brush stage is done.
        GameObject.Find("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button>().interactable = true;

        // The Clip object must be named "Clip" for the added DragLevelTwo to run its clip branch.
        ExampleManagerLevel2.sharedManager.Clip.AddComponent<DragLevelTwo>();
        ExampleManagerLevel2.sharedManager.ClipHint.SetActive(true);
        ExampleManagerLevel2.sharedManager.ClipTextHint.SetActive(true);

    }


    public void DestroyDragCotton()
    {
        Destroy(ExampleManagerLevel2.sharedManager.Cotton.GetComponent<DragLevelTwo>());
        Destroy(ExampleManagerLevel2.sharedManager.CottonHint);
        Destroy(ExampleManagerLevel2.sharedManager.CottonMouthHint);
        Destroy(ExampleManagerLevel2.sharedManager.CottonTextHint);

        ExampleManagerLevel2.sharedManager.Cotton.transform.DOMove(GameManager.Instance.oldPosCotton, 0.5f);
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        // A missing "Points" key reads as 0, so the first award stores 10.
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
       
   
      

    }

}
