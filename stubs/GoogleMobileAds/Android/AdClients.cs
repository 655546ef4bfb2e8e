// Stand-in for the ad network behind the plugin's Android clients: no ads are fetched; each client
// keeps its state and tells its listener how a load went.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;
        private bool created, loaded, shown;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            created = true;
        }

        /// <summary>
        /// Nothing is fetched: a created banner counts as loaded at once and its listener hears
        /// right away, unlike the real client, which requests an ad and reports later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = Load(created, listener);
        }

        public void ShowBannerView()
        {
            shown = loaded;
            Console.WriteLine(shown ? "banner shown" : "banner not shown: nothing loaded");
        }

        public void HideBannerView()
        {
            shown = false;
            Console.WriteLine("banner hidden");
        }

        public void DestroyBannerView()
        {
            created = loaded = shown = false;
            Console.WriteLine("banner destroyed");
        }

        internal static bool Load(bool created, IAdListener listener)
        {
            if (created)
                listener.FireAdLoaded();
            else
                listener.FireAdFailedToLoad("nothing was created");
            return created;
        }
    }

    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private bool created, loaded;

        public AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            created = true;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = AndroidBannerClient.Load(created, listener);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows nothing, unlike the plugin's interstitial.
        /// </summary>
        public void ShowInterstitial()
        {
        }

        public void DestroyInterstitial()
        {
            created = loaded = false;
        }
    }
}
