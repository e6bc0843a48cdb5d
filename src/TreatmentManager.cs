/*
 * On start, activates only the object for GameManager's chosen animal, deactivates the other
 * three, and starts a coroutine that plays a sound every seven seconds. Both cows use the cow
 * sound, and the goat and sheep use the sheep sound. If the choice matches none of the four cases,
 * the objects keep their scene state and no sound starts.
 */
using UnityEngine;
using System.Collections;

public class TreatmentManager : MonoBehaviour {
	
	public GameObject blackCow;
	public GameObject greenCow;
	public GameObject goat;
	public GameObject sheep;



	// Use this for initialization
	void Start () {

		if (GameManager.Instance.chosenAnimal == GameManager.ChosenAnimal.BlackCow) {
			blackCow.SetActive (true);
			greenCow.SetActive (false);
			goat.SetActive (false);
			sheep.SetActive (false);
			
			StartCoroutine (PlayCowSound ());
		}
		else if (GameManager.Instance.chosenAnimal == GameManager.ChosenAnimal.GreenCow) {
			blackCow.SetActive (false);
			greenCow.SetActive (true);
			goat.SetActive (false);
			sheep.SetActive (false);
			
			StartCoroutine (PlayCowSound ());
		} else if (GameManager.Instance.chosenAnimal == GameManager.ChosenAnimal.Goat) {
			blackCow.SetActive (false);
			greenCow.SetActive (false);
			goat.SetActive (true);
			sheep.SetActive (false);
			
			StartCoroutine (PlaySheepSound ());
		} else if (GameManager.Instance.chosenAnimal == GameManager.ChosenAnimal.Sheep) {
			blackCow.SetActive (false);
			greenCow.SetActive (false);
			goat.SetActive (false);
			sheep.SetActive (true);

			StartCoroutine (PlaySheepSound ());
		}
	}


    // after 7 seconds play sound
	IEnumerator PlayCowSound()
	{
		yield return new WaitForSeconds (7);
		SoundManager.instance.PlaySingleAnimalSound (SoundManager.instance.CowSound);
		// Each run starts a fresh copy of itself, so the sound repeats until this object is
		// deactivated or destroyed.
		StartCoroutine (PlayCowSound ());
		
	}
	IEnumerator PlaySheepSound()
	{
		yield return new WaitForSeconds (7);
		SoundManager.instance.PlaySingleAnimalSound (SoundManager.instance.SheepSound);
		// Repeats the same way as the cow loop, with one new coroutine started after each sound.
		StartCoroutine (PlaySheepSound ());

	}
}
