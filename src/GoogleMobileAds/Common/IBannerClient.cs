/*
 * Declares what a platform banner client must offer: creating, loading, showing, hiding and
 * destroying a banner view, plus events reporting load success, failure, opening, closing and
 * leaving the app.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
