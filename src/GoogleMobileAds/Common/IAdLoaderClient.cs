/*
 * Platform-side ad loader: LoadAd starts a request, and the result comes back through either the
 * failure event or the custom native template event.
 */
using System;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Load an ad for display.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
