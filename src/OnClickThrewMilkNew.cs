/*
 * Each scale click reads the shared milk level into GameManager. While the level is under 1, it
 * plays a milking sound and raises the level by 0.01. Otherwise it marks the bucket full, plays
 * applause and runs the game-over panel tween. The milk click fires the animator trigger only
 * while the stored level is under 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class OnClickThrewMilkNew : MonoBehaviour {


	public void OnClickScaleLeft(){
		GameManager.Instance.heightMilk = ExampleManagerLevelMilk.sharedManager.milkInside.transform.localScale.y;

		if (GameManager.Instance.heightMilk < 1) {
			SoundManager.instance.PlaySingle (SoundManager.instance.MilkingMusic1);
			// A duration of 0 applies the scale at once; starting from 0, about 100 clicks reach
			// 1.
			ExampleManagerLevelMilk.sharedManager.milkInside.transform.DOScaleY (ExampleManagerLevelMilk.sharedManager.milkInside.transform.localScale.y + 0.01f, 0);
		} else {
			GameManager.Instance.bucketFull = true;
				SoundManager.instance.PlaySingleAtEnd (SoundManager.instance.ClapMusic);
			GameObject.Find ("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
			Debug.Log ("End Workings");
		}
	}
	public void OnClickMilk(){
		// heightMilk is refreshed only by a scale click, so this check sees the last level read.
		if (GameManager.Instance.heightMilk < 1) {
			Animator objectAnim = GetComponent<Animator> ();
			objectAnim.SetTrigger ("StatMilking");

		} else {			
		}
	}
}
