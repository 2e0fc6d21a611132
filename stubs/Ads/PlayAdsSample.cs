// Stand-in for the PlayAds plugin's sample behaviour: no ad service; each call is only reported, so that the player can print it.
using UnityEngine;

public class PlayAdsSample : MonoBehaviour
{
	public void PlayAds_ShowSyncInterstitial()
	{
		Engine.Report("ad PlayAds_ShowSyncInterstitial");
	}

	public void PlayAds_InterstitialClosed()
	{
		Engine.Report("ad PlayAds_InterstitialClosed");
	}
}
