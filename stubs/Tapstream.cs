// Stand-in for the Tapstream install-tracking service (no network here): written from its callers
// here, it records the account the tracker was created for.
using UnityEngine;

public class Tapstream
{
	public class Config
	{
	}

	public static string accountName;

	public static void Create (string accountName, string developerSecret, Config config)
	{
		Tapstream.accountName = accountName;
		Debug.Log ("Tapstream: tracker created for " + accountName);
	}
}
