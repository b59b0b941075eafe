using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Provides a client interface to an AdLoader.
    public interface IAdLoaderClient
    {
        // Raised when an ad fails to load into the ad loader.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a native template ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Calls the AdLoader's LoadAd method.
        void LoadAd(AdRequest request);
    }
}
