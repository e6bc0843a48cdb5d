/*
 * The on handler starts a coroutine that only waits one second, and the off handler does nothing.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class OnClickThrewMilk : MonoBehaviour {

	public void OnClickGoatLeftThunOn(){
		StartCoroutine (StopSpawningParticles());

	} 
	public void OnClickGoatLeftThunOff(){
	}
	IEnumerator StopSpawningParticles()
	{ 
		
		yield return new WaitForSeconds (1f);
		
	}
}
