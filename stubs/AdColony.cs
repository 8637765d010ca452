// A plain stand-in for the AdColony ads SDK, synchronous: configuring gives a zone for each zone id,
// a request in a configured zone loads an interstitial at once, and a shown ad is watched and closed.
using System;
using System.Collections.Generic;

namespace AdColony {
	public static class Ads {
		public static event Action<List<Zone>> OnConfigurationCompleted;
		public static event Action<InterstitialAd> OnRequestInterstitial;
		public static event Action<string> OnRequestInterstitialFailedWithZone;
		public static event Action<InterstitialAd> OnOpened;
		public static event Action<InterstitialAd> OnClosed;
		public static event Action<InterstitialAd> OnExpiring;

		private static List<Zone> zones = new List<Zone>();

		public static void Configure(string appId, AppOptions appOptions, string[] zoneIds) {
			zones = new List<Zone>();
			foreach(string zoneId in zoneIds) {
				if(!string.IsNullOrEmpty(zoneId) && !zones.Exists(zone => zone.zoneId == zoneId)) {
					zones.Add(new Zone { zoneId = zoneId });
				}
			}
			OnConfigurationCompleted?.Invoke(zones);
		}

		public static void RequestInterstitialAd(string zoneId, AdOptions adOptions) {
			if(zones.Exists(zone => zone.zoneId == zoneId)) {
				// This request fills at once, unlike the AdColony SDK, which loads over the
				// network and answers later.
				OnRequestInterstitial?.Invoke(new InterstitialAd());
			}
			else {
				OnRequestInterstitialFailedWithZone?.Invoke(zoneId);
			}
		}

		public static void ShowAd(InterstitialAd ad) {
			OnOpened?.Invoke(ad);
			OnClosed?.Invoke(ad);
		}
	}

	public class InterstitialAd {
		public bool Expired;
	}

	public class Zone {
		public string zoneId;
	}

	public class AppOptions {
		public AdOrientationType AdOrientation;
	}

	public enum AdOrientationType {
		AdColonyOrientationAll
	}

	public class AdOptions {
		public bool ShowPrePopup;
		public bool ShowPostPopup;
	}
}
