/*
 * Shows one full-screen ad per instance, switching between the Google Mobile Ads interstitial and
 * Unity Ads on each showing. Awake creates the interstitial, initializes Unity Ads, requests a
 * first interstitial and starts ReklamiGoster. The PlayerPrefs key "reklam" carries the turn from
 * one showing to the next, and OnDestroy releases the interstitial.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class ReklamInterstitial : MonoBehaviour {
	InterstitialAd reklamObjesi;
	public string gameId ="YOUR_UNITY_ADS_GAME_ID";
	void Awake ()
	{

		reklamObjesi = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
			Advertisement.Initialize (gameId);
		YeniReklamAl (null, null);
		StartCoroutine (ReklamiGoster ());

	}
	void OnDestroy ()
	{
		reklamObjesi.Destroy ();
	}
			
void Update ()
	{
		
	}
		IEnumerator ReklamiGoster ()
		{
			// Waits for the interstitial to load even when Unity Ads will be shown instead.
			while (!reklamObjesi.IsLoaded()) {
					yield return null; 
			}
			// A missing key reads as 0, so the first showing goes to Unity Ads.
			if (PlayerPrefs.GetInt ("reklam") == 1) {
				Analytics.CustomEvent ("ReklamGoogle", null);
				yield return new WaitForSeconds(0.1f);
				reklamObjesi.Show ();
				PlayerPrefs.SetInt ("reklam", 0);
				YeniReklamAl (null, null);
			} else {
				Analytics.CustomEvent ("ReklamU defaultZone", null);
				yield return new WaitForSeconds(0.1f);
				Advertisement.Show ("defaultZone");
				PlayerPrefs.SetInt ("reklam",1);
			}
		}
		public void YeniReklamAl (object sender, EventArgs args)
		{

	AdRequest request = new AdRequest.Builder()
	.Build();
	reklamObjesi.LoadAd (request);

}
}
