namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The intended resolution process for the transaction.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase resulted in a failure.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was delivered to the user.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase was made on an invalid product.
        /// </summary>
        InvalidProduct,
    }
}
