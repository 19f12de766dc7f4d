#region

using System;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common {
    /// <summary>
    /// A load result arrives only through these two events, because LoadAd returns nothing.
    /// </summary>
    public interface IAdLoaderClient {
        /// <summary>
        /// Occurs when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when a custom native ad template loaded successfully.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads a custom native ad with the specified targeting options.
        /// </summary>
        /// <param name="request">The request being created</param>
        void LoadAd(AdRequest request);
    }
}
