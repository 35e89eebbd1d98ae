/*
 * Gives each MonoBehaviour type T one shared instance, found in the scene or created on demand.
 */
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	
	[System.Obsolete("instance is deprectaed, plase use Instance instaed")] 
	public static T instance {
		get {
			return Instance;
		}
	}
	
	
	private static T _instance = null;
	private static bool applicationIsQuitting = false;
	
	protected SA_Singleton() {}
	
	public static T Instance {
		get {
			if (applicationIsQuitting) {
				return null;
			}
			
			
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(T)) as T;
				if (_instance == null) {
					// With none in the scene, a new GameObject is made and named after T.
					_instance = new GameObject().AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;
				} 
			}

			return _instance;
		}
	}


	public static bool HasInstance {
		get {
			return !IsDestroyed;
		}
	}


	public static bool IsDestroyed {
		get {
			if(_instance == null) {
				return true;
			}
			return false;
		}
	}
	
	protected virtual void OnDestroy () {			
		_instance = null;
		// Once an instance of this T is destroyed or the app quits, Instance returns null for the
		// rest of the run, and no new object is created.
		applicationIsQuitting = true;
	}

	
	protected virtual void OnApplicationQuit () {			
		_instance = null;
		applicationIsQuitting = true;
	}

}
