// Stand-in for the Google Mobile Ads interstitial service: no ad network is reached. A load
// succeeds at once; a show raises the opening and closing events, writes one line on the console
// and counts the show; the ad is then used up until the next load.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class InterstitialStandIn : IInterstitialClient
    {
        /// <summary>How many interstitials have been shown in this run.</summary>
        public static int Shows { get; private set; }

        string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Shows++;
            Console.WriteLine($"interstitial {Shows} shown ({adUnitId})");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
