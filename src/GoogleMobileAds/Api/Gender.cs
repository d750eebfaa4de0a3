namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A enum that specifies a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member and therefore the enum's default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
