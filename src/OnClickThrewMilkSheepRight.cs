/*
 * Works like the left-side handler, with a different milking sound and animator trigger: each
 * scale click stores the milk level, then either raises it by 0.01 below 1 or marks the bucket
 * full and plays the game-over tween.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class OnClickThrewMilkSheepRight : MonoBehaviour {


	public void OnClickScaleLeft(){
		GameManager.Instance.heightMilk = ExampleManagerLevelMilk.sharedManager.milkInside.transform.localScale.y;
		 
		if (GameManager.Instance.heightMilk < 1) {
			SoundManager.instance.PlaySingle (SoundManager.instance.MilkingMusic3);
			// Starting from 0, about 100 clicks bring the scale to 1 and switch to the full-bucket
			// branch.
			ExampleManagerLevelMilk.sharedManager.milkInside.transform.DOScaleY (ExampleManagerLevelMilk.sharedManager.milkInside.transform.localScale.y + 0.01f, 0);
		} else {
				SoundManager.instance.PlaySingleAtEnd (SoundManager.instance.ClapMusic);
			GameObject.Find ("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
			GameManager.Instance.bucketFull = true;
			Debug.Log ("End Workings");
		}
	}
	public void OnClickMilk(){
		// Uses the level stored by the last scale click, from either handler, since both write to
		// the same GameManager field.
		if (GameManager.Instance.heightMilk < 1) {
			Animator objectAnim = GetComponent<Animator> ();
			objectAnim.SetTrigger ("StatMilkingRight");

		} else {			
		}
	}
}
