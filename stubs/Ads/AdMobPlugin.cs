// Stand-in for the AdMob plugin: no ad service; each call is only reported, so that the player can print it.
using UnityEngine;

public static class AdMobPlugin
{
	public static void ShowBannerView()
	{
		Engine.Report("ad ShowBannerView");
	}

	public static void HideBannerView()
	{
		Engine.Report("ad HideBannerView");
	}
}
