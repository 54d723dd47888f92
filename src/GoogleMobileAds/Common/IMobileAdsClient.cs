namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callers use this interface, so any implementation can be swapped in without changing them.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes the Google Mobile Ads SDK with the specified AdMob app ID.
        // This method *must* be called from the Unity main thread.
        // This method is optional, but recommended as it can be used to provide the Google Mobile Ads
        // SDK with an AdMob app ID for verification.
        void Initialize(string appId);
    }
}
