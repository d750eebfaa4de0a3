namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Events raised by a native ad client. Implementations forward each one to the matching
    /// handler.
    /// </summary>
    internal interface IAdListener
    {
        // The ad was loaded.
        void FireAdLoaded();

        // The ad failed to load.
        void FireAdFailedToLoad(string message);

        // The ad was opened in full screen mode.
        void FireAdOpened();

        // The ad is closing.
        void FireAdClosing();

        // The ad was closed.
        void FireAdClosed();

        // The user has left the application.
        void FireAdLeftApplication();
    }
}
