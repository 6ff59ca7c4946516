using UnityEngine;

// One shared instance of T: the live one, else the one in the scene, else a new one
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			// a destroyed instance compares equal to null, so a reloaded scene's one is found again
			if (instance == null)
				instance = FindObjectOfType<T>();
			if (instance == null)
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			return instance;
		}
	}
}
