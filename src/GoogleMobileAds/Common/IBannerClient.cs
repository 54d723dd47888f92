using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents an ad that's shown in banner size.
    //
    // Make sure to call one of the overloads of CreateBannerView() before calling LoadAd(),
    // ShowAd(), or HideAd().
    public interface IBannerClient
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

        // Creates a banner view with the given ad unit ID, size, and positions it at the given
        // position on the screen.
        //
        // (Optional) - This method is overloaded. Use CreateBannerView(string, AdSize, int, int) to
        // position a banner view within a screen based on its coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner view with the given ad unit ID and size, and positions its upper-left
        // corner at the given x and y coordinates within the screen.
        //
        // (Optional) - This method is overloaded. Use CreateBannerView(string, AdSize, AdPosition) to
        // position a banner view without knowing its coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new ad request with the given ad request parameters.
        //
        // (Required) - Use this method to load a new ad. Make sure prior to calling this method
        // that one of the CreateBannerView methods has been called already.
        void LoadAd(AdRequest request);

        // Shows a banner view on screen.
        //
        // (Optional) - By default, banner ads are visible after CreateBannerView(). Use this method to
        // show a banner ad if it is currentlty hidden. Make sure prior to calling this method
        // that one of the CreateBannerView methods has been called already.
        void ShowBannerView();

        // Hides the banner view from the screen. Upon successful return of this method
        // the banner view is no longer shown to the user.
        //
        // (Optional) - This method is overloaded. Use DestroyBannerView() to permanently remove the
        // banner view object freeing up resources.
        void HideBannerView();

        // Destroys a banner view.
        //
        // (Optional) - This method is overloaded. Use HideBannerView() to hide a a banner view without
        // destroying it. The banner view object persists and can be shown at a later time.
        void DestroyBannerView();
    }
}
