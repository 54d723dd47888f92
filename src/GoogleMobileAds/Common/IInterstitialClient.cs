using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a full screen ad.
    public interface IInterstitialClient
    {
        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad opened an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the user is about to return to the application after an ad click.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad from the given ad unit ID.
        void CreateInterstitialAd(string adUnitId);

        // Loads a new interstitial ad request.
        void LoadAd(AdRequest request);

        // Gets a Boolean that indicates whether the interstitial ad has loaded.
        bool IsLoaded();

        // Displays an interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad free resources.
        void DestroyInterstitial();
    }
}
