// Stand-in for the Heyzap ad service's SDK: the calls the death screen makes. It shows no ad; each
// request only goes into the host's log.
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options)
	{
		Host.Log.Add("ads start " + publisherId);
	}
}

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		Host.Log.Add("ads interstitial requested");
	}
}
