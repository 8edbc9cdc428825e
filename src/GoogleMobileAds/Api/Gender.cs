namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender enumeration.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Setting for an unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Setting for male users.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Setting for female users.
        /// </summary>
        Female = 2
    }
}
