namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A enum that specifies a screen position for an ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The banner is anchored to the top or the bottom of the screen.
        /// </summary>
        Top,
        Bottom
    };
}
