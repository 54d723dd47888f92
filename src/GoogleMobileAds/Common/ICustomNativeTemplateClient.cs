using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a native ad using a custom native ad format.
    //
    // This object is received in the CustomNativeEventArgs argument when the
    // OnCustomNativeTemplateAdLoaded event is fired. Call the Show() method to show and bind
    // the native ad view.
    public interface ICustomNativeTemplateClient
    {
        // Returns the ID used to identify a template belonging to a particular custom native ad
        // format.
        string GetTemplateId();

        /// <summary>
        /// Returns the image bytes for the asset with the given key, such as a name from
        /// GetAvailableAssetNames. Turning the bytes into something drawable is left to the caller.
        /// </summary>
        byte[] GetImageByteArray(string key);

        // Returns a list of the assets available in the custom native ad object.
        List<string> GetAvailableAssetNames();

        // Returns the text associated with the given key.
        string GetText(string key);

        // Notifies the Google Mobile Ads SDK that a user interaction occurred on the asset
        // corresponding to this name. Has no impact if the given name does not correspond to an
        // asset.
        void PerformClick(string assetName);

        // Notifies the Mobile Ads SDK about a native custom template ad impression.
        // This method should be called when an impression on the native ad occurs.
        void RecordImpression();
    }
}
