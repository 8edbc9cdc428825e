namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by callers of this plugin who wish to generate custom in-app purchase events.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the remote identifier of the product being purchased.  
        /// </summary>
        /// <returns>The identifier.</returns>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of this purchase request.  That is, if the purchase was
        /// successful or not.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
