/*
 * On enable, hides the lock button once exactly three videos are counted for the active scene's
 * animal, and a click shows the lock canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;

	public class OnClickLoadVideo : MonoBehaviour {

		public GameObject canvasLock;
		public GameObject btnLockTania;

		private void OnEnable(){
			
			if (SceneManager.GetActiveScene ().name == "ChooseCow")
			{
				int currentCount = PlayerPrefs.GetInt ("VideoCountCow");
				// A count above 3 leaves the button shown, because only equality is checked.
				if (currentCount == 3) {
					btnLockTania.SetActive (false);
				}
			}
			else if (SceneManager.GetActiveScene ().name == "ChooseGoat") {
				int currentCount = PlayerPrefs.GetInt ("VideoCount");
				if (currentCount == 3) {
					btnLockTania.SetActive (false);
				}
			}
		}
		public void OnClickActiveCanvasLock(){
			canvasLock.SetActive (true);
		}
	}
