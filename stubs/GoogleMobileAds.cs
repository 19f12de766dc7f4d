// Stand-in for the Google Mobile Ads plug-in's types that the interfaces in src/GoogleMobileAds
// name. No ad is loaded or shown.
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
