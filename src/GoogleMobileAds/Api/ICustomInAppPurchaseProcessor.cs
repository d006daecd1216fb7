namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface defining methods needed to support processing of
    /// in-app purchases requested from an ad.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the IAP.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
