namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The identifier of the purchased product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase (i.e. success or failure).
        /// </summary>
        /// <param name="resolution">The resolution of the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
