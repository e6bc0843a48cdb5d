/*
 * Copies the stored Points preference into the score text each time this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadPreviousScore : MonoBehaviour {

	void OnEnable(){
		GameObject.Find ("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text> ().text = PlayerPrefs.GetInt("Points").ToString();
	}
}
