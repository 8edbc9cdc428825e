namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the status of a custom in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates an unfinished or failed purchase.
        /// </summary>
        Failure,
        /// <summary>
        /// Indicates a successful purchase.
        /// </summary>
        Success,
        /// <summary>
        /// Indicates a cancelled purchase.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Indicates a purchase operation for an invalid product.
        /// </summary>
        InvalidProduct
    }
}
