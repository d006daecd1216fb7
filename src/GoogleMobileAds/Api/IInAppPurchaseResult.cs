namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing a completed in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finish this purchase.
        /// 
        /// This tells the result processor that the Client has granted
        /// (or attempted to grant) access to the purchased content.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// The result's product identifier. (sku in Android)
        /// </summary>
        string ProductId { get; }
    }
}
