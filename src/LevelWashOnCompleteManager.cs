/*
 * Sequences a washing level through animation-complete callbacks. After a foam scale-up, the
 * active soap or shampoo loses drag and returns to its start position held by
 * GameManager.Instance, and the water sucker is armed. After the scale-down, the water stops, the
 * sucker returns and the hint targets snap back. GameManager's mudCount, with currentToolTurn and
 * alphaHintCount here, chooses between another soap round, the switch to shampoo, a second shampoo
 * round or the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelWashOnCompleteManager : MonoBehaviour {

	/// <summary>
	/// Finished shampoo rounds: 0 means re-arm the shampoo once more, and 1 means the next
	/// scale-down plays the game-over panel.
	/// </summary>
	private int alphaHintCount;

	//Keeps track whether shampoo or soap is on operation currently..
	string currentToolTurn = "soap";

	/// <summary>
	/// Only the branch matching currentToolTurn runs, and the water sucker is armed either way.
	/// </summary>
	public void OnCompleteSoapJhagScaleUp () {
	
		if (currentToolTurn == "soap") { 
			Destroy (ExampleManagerLevelWash.sharedManager.Soap.GetComponent<DragLevelWash> ());
			ExampleManagerLevelWash.sharedManager.SoapMouthHint.SetActive (false);
			ExampleManagerLevelWash.sharedManager.Soap.transform.DOLocalMove(GameManager.Instance.oldPosSoapLevelWash,.5f);
		
		}

		else if(currentToolTurn == "shampoo") { 

			Destroy (ExampleManagerLevelWash.sharedManager.Shampoo.GetComponent<DragLevelWash> ());
			ExampleManagerLevelWash.sharedManager.ShampooMouthHint.SetActive (false);
			ExampleManagerLevelWash.sharedManager.Shampoo.transform.DOLocalMove(GameManager.Instance.oldPosShampooLevelWash,.5f);

		}


		
		ExampleManagerLevelWash.sharedManager.WatersuckerHint.SetActive (true);
		ExampleManagerLevelWash.sharedManager.WatersuckerTextHint.SetActive (true);
		ExampleManagerLevelWash.sharedManager.Watersucker.AddComponent<DragLevelWash> ();
	}


	/// <summary>
	/// Traced from mudCount 0: the first call raises it to 1 and re-arms soap, the second reaches
	/// 2, switches to shampoo and returns, and later calls go by alphaHintCount.
	/// </summary>
	public void OnCompleteSoapJhagScaleDown () {


		// Water is torn down only while its particles still play, and StopAndResetFrame also
		// resets the sprite animation's frame.
		if (ExampleManagerLevelWash.sharedManager.WaterParticleSystem.isPlaying) {

			ExampleManagerLevelWash.sharedManager.WaterAnimation.SetActive(false);
			tk2dSpriteAnimator spriteWater = ExampleManagerLevelWash.sharedManager.WaterAnimation.GetComponent <tk2dSpriteAnimator> ();
			spriteWater.StopAndResetFrame ();
			ExampleManagerLevelWash.sharedManager.WaterParticleSystem.Stop ();
		}

		Destroy (ExampleManagerLevelWash.sharedManager.Watersucker.GetComponent<DragLevelWash> ());
		ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.SetActive (false);
		ExampleManagerLevelWash.sharedManager.Watersucker.transform.DOLocalMove(GameManager.Instance.oldPosWaterSuckerLevelWash,.5f);
		// Rewinding sends the SoapJhag tween back to its start so it can scale up again.
		DOTweenAnimation scal = ExampleManagerLevelWash.sharedManager.SoapJhag.GetComponent <DOTweenAnimation> ();
		scal.DORewind ();
		// Zero-duration moves snap the soap and sucker targets back to fixed first-round
		// coordinates.
		ExampleManagerLevelWash.sharedManager.SoapMouthHint.transform.DOLocalMove (new Vector3 (3.298605f, -0.401125f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.SoapTR.transform.DOLocalMove (new Vector3 (5.477736f, -1.378008f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.SoapBL.transform.DOLocalMove (new Vector3 (3.218671f, -3.130791f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.SoapJhag.transform.DOLocalMove (new Vector3 (4.496449f, -2.246153f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.WatersuckerTR.transform.DOLocalMove (new Vector3 (7.566783f, 0.2932281f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.WatersuckerBL.transform.DOLocalMove (new Vector3 (3.218671f, -3.130791f, 0.0f), 0.0f);
		ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.transform.DOLocalMove (new Vector3 (3.298605f, -0.401125f, 0.0f), 0.0f);

		GameManager.Instance.mudCount++;
		// Only an exact 2 switches tools; the second increment below lifts the count to 3, so the
		// next increment here gives 4, not 2.
		if (GameManager.Instance.mudCount == 2) {
			// Needs an object at this hierarchy path with a Button.
			GameObject.Find ("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button> ().interactable = true; 
			ExampleManagerLevelWash.sharedManager.Shampoo.AddComponent<DragLevelWash> ();
			ExampleManagerLevelWash.sharedManager.ShampooHint.SetActive (true);
			ExampleManagerLevelWash.sharedManager.ShampooTextHint.SetActive (true);

			ExampleManagerLevelWash.sharedManager.ShampooMouthHint.SetActive (true);
			// For the shampoo round, the targets move to a second coordinate set; ShampooMouthHint
			// is shown but not moved.
			ExampleManagerLevelWash.sharedManager.SoapTR.transform.DOLocalMove (new Vector3 (4.729512f, -3.786674f, 0.0f), 0.0f);
			ExampleManagerLevelWash.sharedManager.SoapBL.transform.DOLocalMove (new Vector3 (2.896265f, -5.263392f, 0.0f), 0.0f);
			ExampleManagerLevelWash.sharedManager.SoapJhag.transform.DOLocalMove (new Vector3 (4.110092f, -4.578281f, 0.0f), 0.0f);
			ExampleManagerLevelWash.sharedManager.WatersuckerTR.transform.DOLocalMove (new Vector3 (6.310993f, -3.183368f, 0.0f), 0.0f);
			ExampleManagerLevelWash.sharedManager.WatersuckerBL.transform.DOLocalMove (new Vector3 (2.896265f, -5.263392f, 0.0f), 0.0f);
			ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.transform.DOLocalMove (new Vector3 (2.860783f, -2.972772f, 0.0f), 0.0f);
			DOTweenAnimation scales = ExampleManagerLevelWash.sharedManager.SoapJhag.GetComponent <DOTweenAnimation> ();
			scales.DORewind ();
			GameManager.Instance.mudCount++;
			// Without this return the shampoo branch below would also run now, adding a second
			// DragLevelWash and moving the targets again.
			currentToolTurn = "shampoo";
			return;
		
		}




			// Soap turn: another soap round follows.
			if (currentToolTurn == "soap") {
				ExampleManagerLevelWash.sharedManager.SoapHint.SetActive (true);
				ExampleManagerLevelWash.sharedManager.SoapTextHint.SetActive (true);
				ExampleManagerLevelWash.sharedManager.Soap.AddComponent<DragLevelWash> ();
		
			} else if (currentToolTurn == "shampoo") {
				// The first shampoo scale-down finds 0, re-arms the shampoo at a third set of
				// coordinates and sets 1; the second finds 1 and plays the panel's tween.
				if(alphaHintCount==1){
					GameObject.Find ("GameOverCanvas/Panel").GetComponent <DOTweenAnimation>().DOPlay();
			
				}else{
					ExampleManagerLevelWash.sharedManager.ShampooHint.SetActive (true);
					ExampleManagerLevelWash.sharedManager.ShampooTextHint.SetActive (true);
					ExampleManagerLevelWash.sharedManager.Shampoo.AddComponent<DragLevelWash> ();  
					ExampleManagerLevelWash.sharedManager.ShampooMouthHint.transform.DOLocalMove (new Vector3 (-0.3385152f, -0.8055058f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.SoapTR.transform.DOLocalMove (new Vector3 (2.027865f, -1.879807f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.SoapBL.transform.DOLocalMove (new Vector3 (0.08242476f, -3.663952f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.SoapJhag.transform.DOLocalMove (new Vector3 (1.039753f, -2.693937f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.WatersuckerTR.transform.DOLocalMove (new Vector3 (3.238315f, -1.228027f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.WatersuckerBL.transform.DOLocalMove (new Vector3 (0.08242476f, -3.663952f, 0.0f), 0.0f);
					ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.transform.DOLocalMove (new Vector3 (-0.2936568f, -1.041018f, 0.0f), 0.0f);
					alphaHintCount = alphaHintCount + 1;
					
				}
	
			}

		
	}
	
	/// <summary>
	/// Repeats the shampoo branch of OnCompleteSoapJhagScaleUp without checking currentToolTurn.
	/// </summary>
	public void OnCompleteShampooJhagScaleUp () {

		Destroy (ExampleManagerLevelWash.sharedManager.Shampoo.GetComponent<DragLevelWash> ());
		ExampleManagerLevelWash.sharedManager.ShampooMouthHint.SetActive (false);
		ExampleManagerLevelWash.sharedManager.Shampoo.transform.DOLocalMove(GameManager.Instance.oldPosShampooLevelWash,.5f);
		ExampleManagerLevelWash.sharedManager.WatersuckerHint.SetActive (true);
		ExampleManagerLevelWash.sharedManager.WatersuckerTextHint.SetActive (true);
		ExampleManagerLevelWash.sharedManager.Watersucker.AddComponent<DragLevelWash> ();
	}


}
