using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class OnClickLUnock : MonoBehaviour
{
    public Text txtAfterClickPlay;
    /// <summary>
    /// isClicked blocks repeat presses until OnHidePanel resets it.
    /// </summary>
    private bool isClicked;
    public GameObject txtLoading;
    private int lockturn;
    private DOTweenAnimation doTweenAnim;



    public void OnClickPlayButton()
    {
        if (!isClicked)
        {
            // The first press removes MagicCube and the second removes MagicCubeClip; the counter
            // then resets to 0, so a third press removes MagicCube again.
            lockturn++;
            txtLoading.SetActive(true);
            txtAfterClickPlay.text = "Your ad is being loaded...";
            doTweenAnim = gameObject.transform.GetChild(0).GetComponent<DOTweenAnimation>();
            doTweenAnim.DOPlayById("HideAdsPanelAnim");

            if (lockturn == 1)
            {
                // Find returns null once the object is gone, and Destroy then does nothing.
                Destroy(GameObject.Find("MagicCube"));
            }
            else if (lockturn == 2)
            {
                Destroy(GameObject.Find("MagicCubeClip"));
                lockturn = 0;
            }

            ShowAds.instance.ShowInter();
            isClicked = true;
            Debug.Log("Call Ads");
        }

      
    }



    /// <summary>
    /// Must follow OnClickPlayButton, because doTweenAnim is only set there.
    /// </summary>
    public void OnHidePanel()
    {
        doTweenAnim.DORewind();
        txtAfterClickPlay.text = "To unlock this Item for free Please watch this video";
        Debug.Log("Hide Panel Completed");
        isClicked = false;
    }



}
