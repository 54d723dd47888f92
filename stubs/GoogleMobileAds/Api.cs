// Stand-in for the Google Mobile Ads plug-in's request and event types that its interfaces in
// src/GoogleMobileAds/Common name. They carry nothing: no ad service is reached.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
