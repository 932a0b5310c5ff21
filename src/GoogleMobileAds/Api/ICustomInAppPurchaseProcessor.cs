namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The interface that client-side processors must implement in order to handle
    /// custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Invoked to process a custom in-app purchase.
        /// </summary>
        /// <param name="purchase">
        /// The purchase to process.
        /// </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
