/*
 * Contract a platform implementation fulfils to drive a banner: create it at a preset position or
 * at x, y coordinates, load a request into it, show, hide or destroy it, and raise events as the
 * ad changes state.
 */
using System;

using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    // The signal interface for Google Mobile Ads banner views. Implement this interface to
    // create a banner view using the specified mediation platform in a custom native platform.
    internal interface IBannerClient
    {
        /// <summary>
        /// Handlers are plain EventHandler delegates, so callers subscribe and unsubscribe with +=
        /// and -= on the client object.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This is the only event whose arguments carry data, while the other four pass plain
        /// EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a standard BannerView.
        void CreateBannerView(string adUnitId,
                              AdSize adSize,
                              AdPosition position);

        // Create a non-smart BannerView at a custom position.
        void CreateBannerView(string adUnitId,
                              AdSize adSize,
                              int x,
                              int y);

        // Executes the request to load an ad into the banner view.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
