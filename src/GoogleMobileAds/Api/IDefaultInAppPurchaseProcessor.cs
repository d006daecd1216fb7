namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface defining methods needed to support processing of
    /// the default, native in-app purchases requested from Ad Manager.
    /// </summary>
    /// <remarks>
    /// In the case of Ad Manager users, the required
    /// callbacks/notifications around IAP completion are handled by
    /// the platform-specific client code leveraging the
    /// IInAppPurchaseResult type.
    /// </remarks>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in-app purchase.
        /// </summary>
        /// <param name="result">In-App Purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if a purchase for the specified sku is valid.
        /// </summary>
        /// <returns><c>true</c>, if the purchase is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">Product SKU in question.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key licensing key on Android platforms.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
