/*
 * Shows the time since the scene loaded as minutes and seconds, and stops updating once the bucket
 * is marked full.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerPersonal : MonoBehaviour {

	float timer;
	public Text txtTimer;
	// Use this for initialization
	void Start () {
		txtTimer = this.gameObject.transform.FindChild ("Panel/TimerBackground/Timer/TimerText").GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameManager.Instance.bucketFull) {
			timer = Time.timeSinceLevelLoad;

			// Example: 125.7 seconds gives 2 minutes and 5 seconds, shown as 2:05.
			int minutes = Mathf.FloorToInt (timer / 60f); 
			int seconds = Mathf.FloorToInt (timer - minutes * 60);
			string niceTime = string.Format ("{0:0}:{1:00}", minutes, seconds);
			txtTimer.text = niceTime;
		}
	}
}
