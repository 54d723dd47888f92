using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a native express ads to display native ad formats. Like the banner view,
    // native express ads have specified fixed size formats when rendered.
    //
    // Make sure to call one of the overloads of CreateNativeExpressAdView() before calling
    // LoadAd(), ShowAd(), or HideAd().
    public interface INativeExpressAdClient
    {
        // Called when a native express ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when a native express ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a native express ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the user is about to return to the application after tapping a native express ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when tapping a native express ad caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view with the given ad unit ID, size, and positions it at the given
        // position on the screen.
        //
        // (Optional) - This method is overloaded. Use CreateNativeExpressAdView(string, AdSize, int,
        // int) to position a banner view within a screen based on its coordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner view with the given ad unit ID and size, and positions its upper-left
        // corner at the given x and y coordinates within the screen.
        //
        // (Optional) - This method is overloaded. Use CreateNativeExpressAdView(string, AdSize,
        // AdPosition) to position a banner view without knowing its coordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new ad request with the given ad request parameters.
        //
        // (Required) - Use this method to load a new ad. Make sure prior to calling this method
        // that one of the CreateNativeExpressAdView methods has been called already.
        void LoadAd(AdRequest request);

        // Shows a native express ad view on screen.
        //
        // (Optional) - By default, a native express ad is visible after CreateNativeExpressAdView().
        // Use this method to show a native express ad if it is currentlty hidden. Make sure prior to
        // calling this method that one of the CreateNativeExpressAdView methods has been called already.
        void ShowNativeExpressAdView();

        // Hides the native express ad view from the screen. Upon successful return of this method
        // the banner view is no longer shown to the user.
        //
        // (Optional) - This method is overloaded. Use DestroyNativeExpressAdView() to permanently remove the
        // banner view object freeing up resources.
        void HideNativeExpressAdView();

        // Destroys a native express ad view.
        //
        // (Optional) - This method is overloaded. Use HideNativeExpressAdView() to hide a a banner view without
        // destroying it. The banner view object persists and can be shown at a later time.
        void DestroyNativeExpressAdView();
    }
}
