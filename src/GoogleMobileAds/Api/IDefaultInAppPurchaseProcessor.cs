namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processes completed in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the result of a completed in-app purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the given SKU is a valid purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key which is for verifying android purchases.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
