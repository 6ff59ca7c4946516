// Stand-in for the analytics service (no network here): written from its callers here, it keeps and
// prints every design event.
using System.Collections.Generic;
using UnityEngine;

public class GAManager : SingeltonBase<GAManager>
{
	public List<string> events = new List<string> ();

	public void LogDesignEvent (string eventName)
	{
		events.Add (eventName);
		Debug.Log ("GA: " + eventName);
	}
}
