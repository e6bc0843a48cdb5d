/*
 * Hides the button panel, opens the native share sheet with a store link and a screenshot, and
 * starts a coroutine that shows the panel again two seconds later.
 */
using UnityEngine;
using System.Collections;
using VoxelBusters.NativePlugins;
using System.Collections.Generic;
using VoxelBusters.Utility;

public class OnClickShare : MonoBehaviour {

	public GameObject buttonPanel;
	public void OnClickShareBtn(){
		buttonPanel.SetActive (false);
		ShareScreenShot ();
		ActiveButtonsPanel ();
	}

	void ShareScreenShot ()
	{
		ShareSheet _shareSheet	= new ShareSheet();
		_shareSheet.Text		= "https://play.google.com/store/apps/details?id=com.examplegames.cowMilk.freeGame";
		_shareSheet.AttachScreenShot();
		NPBinding.Sharing.ShowView(_shareSheet, FinishedSharing);
		StartCoroutine("ActiveButtonsPanel");
	}


	public void FinishedSharing (eShareResult result)
	{
	}

	IEnumerator ActiveButtonsPanel()
	{ 
		// WaitForSeconds uses scaled game time, so a zero time scale would keep the panel hidden.
		yield return new WaitForSeconds (2);
		buttonPanel.SetActive (true);
	}
}
