/*
 * Exit confirmation buttons. Yes clears the stored score to 0 and quits, and No hides the object
 * this is attached to.
 */
using UnityEngine;

public class OnClickExitCanvas : MonoBehaviour
{
    public void OnClickYesBtn()
    {
		PlayerPrefs.SetInt("Points", 0);
        Application.Quit();
      
    }

    public void OnClickNoBtn()
    {
        gameObject.SetActive(false);
    }
}
