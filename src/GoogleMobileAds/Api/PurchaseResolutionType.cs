using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum defining the possible resolutions of an IAP requested from an ad.
    /// </summary>
    public enum PurchaseResolutionType {

        /// <summary>
        /// Purchase request failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Purchase request succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase request cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Purchase request failed as the identifier specified was invalid.
        /// </summary>
        InvalidProduct
    }
}
