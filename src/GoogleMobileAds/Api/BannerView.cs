namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad view.
    /// </summary>
    public class BannerView
    {
    }
}
