// Stand-in for the ad service (no ads here): written from its callers here, it shows no ad and
// counts the requests.
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager>
{
	public int adsRequested;

	public void ShowMopubAdOnLevelEnd ()
	{
		adsRequested++;
		Debug.Log ("Ads: level end ad requested");
	}

	public void RequestForMopubAd ()
	{
		adsRequested++;
		Debug.Log ("Ads: ad requested");
	}
}
