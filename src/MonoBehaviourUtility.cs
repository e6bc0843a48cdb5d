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

	/// <summary>
	/// Keeps the first instance across scene loads and destroys the object of any later one;
	/// true when the candidate is the one kept.
	/// </summary>
	public static bool KeepFirstInstance<T> (ref T instance, T candidate) where T : MonoBehaviour {
		if (instance == null) {
			instance = candidate;
			Object.DontDestroyOnLoad (candidate.gameObject);
			return true;
		}
		if (instance != candidate) {
			Object.Destroy (candidate.gameObject);
		}
		return false;
	}
}
