// Stand-in for ConsoliAds, an ad service: it prints what it would show.
using System;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();

	public void ShowInterstitial(int sceneIndex)
	{
		Console.WriteLine("ad: interstitial " + sceneIndex);
	}

	public void HideBanner()
	{
		Console.WriteLine("ad: banner hidden");
	}
}
