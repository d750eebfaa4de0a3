/*
 * Forwards loading, checking and showing to one client made in the constructor. The client shown
 * here reports synchronously: AdLoaded fires inside LoadAd, and the opened, closing and closed
 * events fire inside Show, so handlers must be attached before those calls.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad. Loading and showing go through the platform client, which reports back
    /// through IAdListener; each report raises the matching event with this ad as sender.
    /// </summary>
    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            // Passing this before the ad unit is registered lets the client report to this ad from
            // its first call.
            client = new InterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        /// <summary>
        /// Returns the client's own flag. The client shown here clears it when Show runs, so
        /// another LoadAd is needed before showing again.
        /// </summary>
        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        void IAdListener.FireAdLoaded()
        {
            Raise(AdLoaded);
        }

        /// <summary>
        /// Unlike the other reports, this one carries the client's message in the event arguments.
        /// </summary>
        void IAdListener.FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
            {
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
            }
        }

        void IAdListener.FireAdOpened()
        {
            Raise(AdOpened);
        }

        void IAdListener.FireAdClosing()
        {
            Raise(AdClosing);
        }

        void IAdListener.FireAdClosed()
        {
            Raise(AdClosed);
        }

        void IAdListener.FireAdLeftApplication()
        {
            Raise(AdLeftApplication);
        }

        private void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
