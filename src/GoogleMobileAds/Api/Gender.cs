namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing the user's gender, if known.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male user.
        /// </summary>
        Male,

        /// <summary>
        /// Female user.
        /// </summary>
        Female
    }
}
