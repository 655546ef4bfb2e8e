namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // IAdListener defines an interface that concrete ad event handlers must implement.
    internal interface IAdListener
    {
        /// <summary>
        /// Implementers raise these to forward native ad lifecycle events into managed handlers.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }

    // IGoogleMobileAdsBannerClient provides an interface to the native implementations of
    // the banner ad.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Banner must be created before LoadAd, Show or Hide calls on it.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }

    // IGoogleMobileAdsInterstitialClient provides an interface to the native implementations.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Callers should check this before ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        /// <summary>
        /// After destroying, a new CreateInterstitialAd is needed before loading again.
        /// </summary>
        void DestroyInterstitial();
    }
}
