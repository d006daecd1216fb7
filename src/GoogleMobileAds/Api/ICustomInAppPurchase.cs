namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing a desired custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Resolves this custom in-app purchase given the specified
        /// resolution type.
        /// </summary>
        /// <param name="resolution"></param>
        void RecordResolution(PurchaseResolutionType resolution);

        /// <summary>
        /// The product identifier optionally specified for this purchase.
        /// </summary>
        string ProductId { get; }
    }
}
