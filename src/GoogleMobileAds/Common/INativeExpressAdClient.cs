/*
 * Same shape as the banner client, but for native express ad views: create the view at a preset
 * position or at x, y, load a request, then show, hide or destroy it, with five events reporting
 * state changes.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the available callback methods that a native express ad can use
    // to signal certain events to the user application.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Only this event carries AdFailedToLoadEventArgs, and the other four send plain
        /// EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a standard AdView.
        void CreateNativeExpressAdView(string adUnitId,
                              AdSize adSize,
                              AdPosition position);

        // Create a non-smart AdView at a custom position.
        void CreateNativeExpressAdView(string adUnitId,
                              AdSize adSize,
                              int x,
                              int y);

        // Executes the request to load an ad into the AdView.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the AdView on the screen.
        void ShowNativeExpressAdView();

        // Hides the AdView from the screen.
        void HideNativeExpressAdView();

        // Destroys the AdView.
        void DestroyNativeExpressAdView();
    }
}
