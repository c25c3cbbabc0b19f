// Stand-ins for the two ad services that the scripts call. Ads are not rebuilt: each call shows
// nothing and prints one line that says which ad was asked for.
using System;

public static class TeldetixAli
{
	public enum TeldetixAdPostion { Top }

	public static void ShowInterstitial ()
	{
		Console.WriteLine ("Ad (TeldetixAli): interstitial");
	}

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		Console.WriteLine ("Ad (TeldetixAli): banner at " + position);
	}
}

public static class DorbeVan
{
	public static void ShowInterstitial ()
	{
		Console.WriteLine ("Ad (DorbeVan): interstitial");
	}

	public static void ShowUnityAd ()
	{
		Console.WriteLine ("Ad (DorbeVan): video");
	}
}
