using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-specific banner backend. The view must be created before any load, show or hide
    /// call.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a view for banner.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows a view containing the banner ad.
        void ShowBannerView();

        // Hides the view containing the banner ad.
        void HideBannerView();

        // Destroys the view containing the banner ad.
        void DestroyBannerView();
    }
}
