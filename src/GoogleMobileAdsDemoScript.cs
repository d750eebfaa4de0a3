/*
 * On Android, counts launches of this script in PlayerPrefs and shows a full-screen interstitial
 * ad on one launch out of every three. Start updates the stored counter and begins loading the ad.
 * Update polls until the ad has loaded and then shows it once, guarded by isAdShown. Ad events are
 * wired to handlers that only log. On other platforms nothing is requested and Update does
 * nothing.
 */
using UnityEngine;
using System;


using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
		private BannerView bannerView;
		private InterstitialAd interstitial;
		/// <summary>
		/// Cycles through 0, 1 and 2 across launches; only 1 leads to an ad.
		/// </summary>
		private int AdCount;


		bool isAdShown;

	
		#region UI Callback Methods
		
		private void Start()
		{
				if (Application.platform == RuntimePlatform.Android)
				{

						// The field's default of 0 is used when no value is stored yet.
						AdCount = PlayerPrefs.GetInt("AdCount", AdCount);

						isAdShown = false;


						// A stored 0 becomes 1 and shows an ad, 1 becomes 2, and 2 wraps to 0.
						if (AdCount >= 2)
						{
								AdCount = 0;
						}else
							AdCount++;


						PlayerPrefs.SetInt("AdCount", AdCount);

			RequestInterstitial();

				}

		}
		
		private void Update()
		{

				if (Application.platform == RuntimePlatform.Android)
				{
						// Checked every frame until the ad has loaded; the flag stops a second
						// Show after the first.
						if (!isAdShown && interstitial.IsLoaded())
						{
								if (AdCount == 1)
								{
										isAdShown = true;
										interstitial.Show();

								}

				
						}
				}
		}
		
		#endregion
		
		#region Interstitial ad methods
		
	/// <summary>
	/// Creates the interstitial, subscribes the logging handlers before loading so no event is
	/// missed, then starts the load.
	/// </summary>
	private void RequestInterstitial()
	{
		string adUnitId = "INTERSTITIAL_AD_UNIT_ID";
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
		
		// Returns an ad request with custom ad targeting.
		private AdRequest createAdRequest()
		{
				// Builds the request with targeting and one extra key-value pair.
				return new AdRequest.Builder()
						.SetBirthday(new DateTime(1985, 1, 1))
						.AddExtra("color_bg", "9B30FF")
						.Build();
		}
		
		private void ShowInterstitial()
		{
				if (interstitial.IsLoaded()) 
				{
						interstitial.Show();
				}
				else 
				{
						print("Interstitial is not ready yet.");
				}
		}
		
		#endregion
		
		#region Banner callback handlers
		
		public void HandleAdLoaded(object sender, EventArgs args)
		{
				print("HandleAdLoaded event received.");
		}
		
		public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
				print("HandleFailedToReceiveAd event received with message: " + args.Message);
		}
		
		public void HandleAdOpened(object sender, EventArgs args)
		{
				print("HandleAdOpened event received");
		}
		
		void HandleAdClosing(object sender, EventArgs args)
		{
				print("HandleAdClosing event received");
		}
		
		public void HandleAdClosed(object sender, EventArgs args)
		{
				print("HandleAdClosed event received");
		}
		
		public void HandleAdLeftApplication(object sender, EventArgs args)
		{
				print("HandleAdLeftApplication event received");
		}
		
		#endregion
		
		#region Interstitial callback handlers
		
		/// <summary>
		/// Interstitial handlers, subscribed in RequestInterstitial, only print the event.
		/// </summary>
		public void HandleInterstitialLoaded(object sender, EventArgs args)
		{
				print("HandleInterstitialLoaded event received.");
		}
		
		public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
				print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		}
		
		public void HandleInterstitialOpened(object sender, EventArgs args)
		{
				print("HandleInterstitialOpened event received");
		}
		
		void HandleInterstitialClosing(object sender, EventArgs args)
		{
				print("HandleInterstitialClosing event received");
		}
		
		public void HandleInterstitialClosed(object sender, EventArgs args)
		{
				print("HandleInterstitialClosed event received");
		}
		
		public void HandleInterstitialLeftApplication(object sender, EventArgs args)
		{
				print("HandleInterstitialLeftApplication event received");
		}
		
		#endregion
}
