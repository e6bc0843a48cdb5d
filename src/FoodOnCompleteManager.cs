/*
 * Handles the end of an eating animation. It plays the animator clip named after the first active
 * animal, checked in the order BlackCow, GreenCow, Sheep, Goat. It then hides PalakBasketHint and
 * adds one to the food counter shared through GameManager. The third completion plays the
 * game-over panel tween.
 */
using DG.Tweening;
using OrbCreationExtensions;
using UnityEngine;

public class FoodOnCompleteManager : MonoBehaviour {
    public void OnCompleteEatingAnim()
    {
        // Only one branch runs; if no animal is active, no clip plays, but the hint is still
        // hidden and the counter still increases.
        if (ExampleManagerLevelFood.sharedManager.BlackCow.activeSelf == true)
        {
            tk2dSpriteAnimator anim = ExampleManagerLevelFood.sharedManager.BlackCow.GetComponent<tk2dSpriteAnimator>();
            anim.Play("BlackCow");
        }
        else if (ExampleManagerLevelFood.sharedManager.GreenCow.activeSelf == true)
        {
            tk2dSpriteAnimator anim = ExampleManagerLevelFood.sharedManager.GreenCow.GetComponent<tk2dSpriteAnimator>();
            anim.Play("GreenCow");
        }
        else if (ExampleManagerLevelFood.sharedManager.Sheep.activeSelf == true)
        {
            tk2dSpriteAnimator anim = ExampleManagerLevelFood.sharedManager.Sheep.GetComponent<tk2dSpriteAnimator>();
            anim.Play("Sheep");
        }
        else if (ExampleManagerLevelFood.sharedManager.Goat.activeSelf == true)
        {
            tk2dSpriteAnimator anim = ExampleManagerLevelFood.sharedManager.Goat.GetComponent<tk2dSpriteAnimator>();
            anim.Play("Goat");
        }

        ExampleManagerLevelFood.sharedManager.PalakBasketHint.SetActive(false);

        GameManager.Instance.TotalFoodEatingByCow++;
        // Exact equality: when the counter goes from 2 to 3 the panel plays, and later calls with
        // 4 or more skip it.
        if (GameManager.Instance.TotalFoodEatingByCow == 3)
        {
            Debug.Log("Food Level Completed");
            GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        }
    }

   
}
