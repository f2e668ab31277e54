namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values for use in AdRequests.
    /// </summary>
    /// <remarks>
    /// Use this with <see cref="GoogleMobileAds.Api.AdRequest.Gender"/>
    /// </remarks>
    public enum Gender {
        /// <summary>
        /// Gender unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender Male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender Female.
        /// </summary>
        Female
    }
}
