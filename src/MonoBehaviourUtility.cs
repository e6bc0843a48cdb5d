using UnityEngine;

public static class MonoBehaviourUtility {

	/// <summary>
	/// Returns the cached manager, finding it in the scene when the cache is empty or destroyed.
	/// </summary>
	public static T GetManager<T> (ref T manager) where T : Object {
		if (manager == null) {
			manager = Object.FindObjectOfType<T> ();
		}
		return manager;
	}
}
