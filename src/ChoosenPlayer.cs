/*
 * Lets a menu set the player's chosen animal and open a level. Level loading shows a loading image
 * first, then loads the scene after a fixed delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChoosenPlayer : MonoBehaviour
{
    public GameObject loadingImage;
  
    public void OnClickPlayerChoose(string playerName)
    {
        // Enum.Parse is case-sensitive here and throws ArgumentException when playerName matches
        // no GameManager.ChosenAnimal member.
        GameManager.Instance.chosenAnimal = (GameManager.ChosenAnimal)System.Enum.Parse(typeof(GameManager.ChosenAnimal), playerName);
    }

    public void OnClickGoToLevelNumber(int levelNum)
    {
        EnableLoadingImage();
        StartCoroutine(Co_LoadNextLevel(levelNum));
    }

    public void EnableLoadingImage()
    {
        loadingImage.SetActive(true);
    }

    IEnumerator Co_LoadNextLevel(int levelNum)
    {
        // The loading image stays on screen for five seconds before the scene with build index
        // levelNum is loaded.
        yield return new WaitForSeconds(5f);
        SceneManager.LoadScene(levelNum);
    }

}
