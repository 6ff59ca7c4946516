/*
 * Start runs as a coroutine that waits on the stored AsyncOperation before finishing.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour {

	private AsyncOperation async;
	public LoadingScreen()
	{

	}
	IEnumerator Start()
	{
		yield return async;
	}
}
