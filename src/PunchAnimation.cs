/*
 * On start, shakes the object's scale on y, amount -5, for one second.
 */
using UnityEngine;

public class PunchAnimation : MonoBehaviour
{

	// Use this for initialization
	public PunchAnimation ()
	{
	}
	void Start ()
	{
		iTween.ShakeScale (gameObject, iTween.Hash ("y", -5f, "time", 1));
	}
}
