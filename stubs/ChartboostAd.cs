// Stand-in for the Chartboost ads plug-in, which can't be had here: nothing goes to a network; the call
// prints what it did.
using System;

public class ChartboostAd
{
	static readonly ChartboostAd instance = new ChartboostAd();

	public static ChartboostAd Instance()
	{
		return instance;
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("Chartboost: interstitial shown");
	}
}
