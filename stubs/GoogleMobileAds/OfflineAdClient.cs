// Stand-in for the Google Mobile Ads plug-in's platform client (GoogleMobileAds.Common). There is
// no ad network here: a load always fails through the listener, nothing is ever loaded, showing
// and hiding do nothing, and destroying an interstitial only marks it destroyed.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class OfflineAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        bool destroyed;

        public OfflineAdClient(IAdListener listener) { this.listener = listener; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void CreateInterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) => listener.FireAdFailedToLoad("No ad network is reachable: no ad loaded.");

        public bool IsLoaded() => false;
        public void ShowBannerView() { }
        public void HideBannerView() { }
        public void DestroyBannerView() { }
        public void ShowInterstitial() { }
        public void DestroyInterstitial() => destroyed = true;
    }
}
