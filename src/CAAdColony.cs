/*
 * Connects AdColony's interstitial ads to the AdNetwork interface that ConsoliAds drives.
 * initialize attaches handlers to the static Ads events and then configures the SDK. Once
 * configuration reports at least one zone, an interstitial is requested, and the request callback
 * stores the ad and sets the flag that showAd and IsAdAvailable read. Opening, closing or expiring
 * the ad clears that flag and requests a replacement, so the cycle repeats. Outcomes are reported
 * to ConsoliAds.Instance with this adapter's type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AdColony;

class CAAdColony : AdNetwork {
	private InterstitialAd Ad = null;
	private bool isAdInitialized = false;
	private bool isAdAvailable = false ;
	public CAAdColony() {
	}
	
	public override void initialize(string gameObjectName, string uniqueDeviceID) {
		// Handlers are attached before Configure is called, because OnConfigurationCompleted is
		// what issues the first ad request.
		Ads.OnConfigurationCompleted += OnConfigurationCompleted;
		Ads.OnRequestInterstitial += OnRequestInterstitial;
		Ads.OnRequestInterstitialFailedWithZone += OnRequestInterstitialFailedWithZone;
		Ads.OnOpened += OnOpened;
		Ads.OnClosed += OnClosed;
		Ads.OnExpiring += OnExpiring;
		
		AppOptions options = new AppOptions();
		options.AdOrientation = AdOrientationType.AdColonyOrientationAll;
		string[] allZoneIds = { adColonyZoneID, adColonyZoneID };
		Ads.Configure(appKey, null, allZoneIds);
	}

	private void RequestAd() {
		Debug.Log("**** Request Ad ****");
		AdOptions options = new AdOptions();
		options.ShowPrePopup = false;
		options.ShowPostPopup = false;
		// The result comes back later through OnRequestInterstitial or
		// OnRequestInterstitialFailedWithZone, not as a return value.
		Ads.RequestInterstitialAd(adColonyZoneID, options);
	}

	public override bool showAd(int sceneID) {
		// Both checks matter: OnExpiring nulls Ad, while OnOpened and OnClosed only clear the
		// flag.
		if(Ad != null && isAdAvailable) {
			Ads.ShowAd (Ad);
			return true;
		}
		return false;
	}

	public override bool IsAdAvailable (int sceneID){
		// sceneID is ignored, so every scene shares the one loaded ad.
		return isAdAvailable;
	}

	private void OnAdColonyVideoFinished(bool ad_was_shown) {
		if( ad_was_shown ) {
			ConsoliAds.Instance.onVideoAdShown(type);
		}
    }
	
	/// <summary>
	/// Ad availability changed delegate.
	/// </summary>
	/// <param name="available">If set to <c>true</c> available.</param>
	public void AdAvailabilityChangeDelegate(bool available, string zoneId) {
		if(available) {
			ConsoliAds.Instance.onAdRequested(type);
		}
		else {
			ConsoliAds.Instance.onAdRequestFailed(type);
		}
	}

	public void OnConfigurationCompleted(List<Zone> zones_) {
		Debug.Log("AdColony.Ads.OnConfigurationCompleted called");
		// A null or empty zone list leaves the adapter unconfigured, and no request is made.
		if(zones_ != null && zones_.Count > 0) {
			isAdInitialized = true;
			Debug.Log("zone count "+zones_.Count);
			RequestAd();
		}
    }

	public void OnRequestInterstitial(InterstitialAd ad_) {
		Debug.Log("AdColony.Ads.OnRequestInterstitial called");
		// Replaces any ad held from an earlier request.
		Ad = ad_;
		isAdAvailable = true;
		ConsoliAds.Instance.onAdRequested(type);
	}

	public void OnRequestInterstitialFailedWithZone(string zoneId) {
		Debug.Log("AdColony.Ads.OnRequestInterstitialFailedWithZone called, zone: " + zoneId);
		isAdAvailable = false;
		ConsoliAds.Instance.onAdRequestFailed(type);
	}

	public void OnOpened(InterstitialAd ad_) {
		Debug.Log("AdColony.Ads.OnOpened called");
		isAdAvailable = false;
		// The next ad is requested as soon as this one opens, so a replacement can load while this
		// one is on screen.
		RequestAd();
	}

	public void OnClosed(InterstitialAd ad_) {
		Debug.Log("AdColony.Ads.OnClosed called, expired: " + ad_.Expired);
		isAdAvailable = false;
		// Closing is reported as a shown video whatever the value of ad_.Expired.
		ConsoliAds.Instance.onVideoAdShown(type);
		RequestAd();
	}

	public void OnExpiring(InterstitialAd ad_) {
		Debug.Log("AdColony.Ads.OnExpiring called");
		// Dropping the reference stops showAd from presenting an expired ad even if the flag were
		// set again.
		Ad = null;
		isAdAvailable = false;
		RequestAd();
	}
}
