namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by callers who wish to process custom in-app purchase events.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
