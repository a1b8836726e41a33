using UnityEngine;

/// <summary>
/// Base of the managers: Instance gives the live one in the scene and makes one only when there is none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	protected static bool applicationIsQuitting = false;

	public static T Instance {
		get {
			if (applicationIsQuitting) {
				return null;
			}
			T instance = FindObjectOfType<T> ();
			if (instance == null) {
				instance = new GameObject (typeof(T).Name).AddComponent<T> ();
			}
			return instance;
		}
	}
}
