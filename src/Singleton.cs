using UnityEngine;

/// <summary>
/// A component the game holds one of, as SocialManager: Instance makes a GameObject with it on first
/// use, and Awake registers it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	private static T _instance;

	public static T Instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				go.AddComponent<T>();
			}
			return _instance;
		}
	}

	protected virtual void Awake()
	{
		if (_instance != null) {
			Destroy(this.gameObject);
			return;
		}
		_instance = (T)this;
	}
}
