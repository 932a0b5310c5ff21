namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The interface that defines the properties provided in a successful purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The identifier of the purchased product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Called when an in-app purchase has been successfully processed and
        /// acknowledged by the developer.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// The interface that default, server-side processors must implement in order to
    /// handle default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Invoked when an in-app purchase has been successfully processed and
        /// verified by the processor.
        /// </summary>
        /// <param name="result">
        /// The properties of a successful purchase.
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Invoked when a simple, yes/no decision needs to be made about a purchase.
        /// If the processor implements the automatic processing and verification of
        /// purchases (In-App Purchase V3), this method will be ignored as the processor
        /// automatically verifies that the transaction came from the app store and has
        /// not been doctored.
        /// </summary>
        /// <param name="sku">
        /// The identifier of the product being purchased.
        /// </param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// A string representation of the key provided to your app by Google Play.
        /// This key must be Base64-encoded. For more information on In-App Purchase V3,
        /// see http://developer.android.com/google/play/billing/api.html#billing-base64.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
