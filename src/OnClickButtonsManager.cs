/*
 * Button handlers for scene navigation and quitting. Level buttons request an interstitial ad,
 * play a click sound and load a scene by build index. Exit shows a confirmation canvas that the
 * other handlers close or act on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnClickButtonsManager : MonoBehaviour
{
    public GameObject ExitCanvas;


    public void OnClickGoToLevelNumber(int levelNum)
    {
        ShowAds.instance.ShowInter();
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        SceneManager.LoadScene(levelNum);
    }



    public void OnClickExitGame()
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        ShowAds.instance.ShowInter();
        ExitCanvas.SetActive(true);
    }

    public void OnClickCloseGame()
    {
   
            // Application.Quit has no effect in the Unity editor.
            Application.Quit();
        
    }

    public void OnClickNo()
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        ExitCanvas.SetActive(false);
    }
}
