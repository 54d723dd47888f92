using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Interstitial ads between scenes and steps. One ad client lasts the whole run: it is made and
/// loaded on first use, shown when loaded, and the next ad is loaded right after each show.
/// </summary>
public class AdsHandler {

	static IInterstitialClient interstitial;

	public static void ShowInterstatialAd()
	{
		if (interstitial == null)
		{
			interstitial = new InterstitialStandIn();
			interstitial.CreateInterstitialAd("interstitial");
			interstitial.LoadAd(new AdRequest());
		}
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
			interstitial.LoadAd(new AdRequest());
		}
	}
}
