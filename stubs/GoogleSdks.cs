// Stand-ins for the parts of Google's plugins that the vendored SDK pieces in src/ and ReklamInterstitial name:
// the Mobile Ads plugin (GoogleMobileAds.Api), Play Games (GooglePlayGames.Native.PInvoke) and Play services
// (Com.Google.Android.Gms.Common.Api). No ad network is reached: an interstitial loads at LoadAd and shows by
// logging.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize { }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show()
		{
			Debug.Log("InterstitialAd.Show " + adUnitId);
			loaded = false;
		}
		public void Destroy()
		{
			Debug.Log("InterstitialAd.Destroy " + adUnitId);
			loaded = false;
		}
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
}
