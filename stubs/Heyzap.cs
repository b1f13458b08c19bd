// Stand-in for the Heyzap ads SDK, which can't be had here: nothing goes to a network; each call prints one
// line of what it did.
using System;

namespace Heyzap
{
	public class HeyzapAds
	{
		public static void Start(string publisherId, int options)
		{
			Console.WriteLine("Heyzap: started for publisher " + publisherId + " with options " + options);
		}

		public static void ShowMediationTestSuite()
		{
			Console.WriteLine("Heyzap: mediation test suite opened");
		}
	}

	public class HZInterstitialAd
	{
		static bool fetched;

		public static void Fetch()
		{
			fetched = true;
			Console.WriteLine("Heyzap: interstitial fetched");
		}

		// A fetched interstitial is used up by showing it.
		public static void Show()
		{
			Console.WriteLine(fetched ? "Heyzap: fetched interstitial shown" : "Heyzap: no interstitial fetched, none shown");
			fetched = false;
		}
	}
}
