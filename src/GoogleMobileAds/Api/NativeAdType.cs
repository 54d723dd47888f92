namespace GoogleMobileAds.Api
{
    // This enum describes a native ad type.
    public enum NativeAdType
    {
        // This is used when a developer wants to inform the SDK that they wish to request a custom
        // format native ad.
        CustomTemplate,
    }
}
