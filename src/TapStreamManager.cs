/*
 * Survives scene loads and, on non-Amazon builds only, creates the Tapstream tracker once at
 * start.
 */
using UnityEngine;

public class TapStreamManager : MonoBehaviour
{
	public TapStreamManager ()
	{
	}

	private void Awake ()
	{
		DontDestroyOnLoad (this);
	}

	private void Start ()
	{
		if (!UserPrefs.isAmazonBuild) {
			var config = new Tapstream.Config ();
			Tapstream.Create ("brilaro", "YOUR_TAPSTREAM_SDK_SECRET", config);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
}
