/*
 * Tests the AdColony adapter against the synchronous Ads events. Each test loads the adapter with
 * one zone id, then counts the ConsoliAds callbacks logged for the "AdColony" type. Those counts
 * show when the adapter requests, fails and shows ads.
 */
using System.Linq;
using AdColony;
using Xunit;

public class AdColonyTests : EngineTest {
	private const string Zone = "vz1f0e2d3c4b5a";

	// As ConsoliAds loads the adapter, with the Google Play AdColony ids of the scene's CAAdIDList.
	private CAAdColony Load(string zoneId) {
		CAAdIDList ids = new CAAdIDList { gpAdcolonyAppID = "app185a7a0b3f4c4e3a9d", gpAdcolonyZoneID = zoneId };
		CAAdColony adColony = new CAAdColony { type = "AdColony", appKey = ids.gpAdcolonyAppID, adColonyZoneID = ids.gpAdcolonyZoneID };
		adColony.initialize("ConsoliAds", "device");
		return adColony;
	}

	/// <summary>
	/// Matches whole log lines only. Because EngineTest gives each test a new log, counts start at
	/// zero in every test.
	/// </summary>
	private int Told(string what) {
		return log.ToString().Split('\n').Count(line => line == "ConsoliAds." + what + ": AdColony");
	}

	[Fact]
	public void InitializeLoadsAnAdAndTellsConsoliAds() {
		Assert.True(Load(Zone).IsAdAvailable(0));
		Assert.Equal(1, Told("onAdRequested"));
	}

	[Fact]
	public void InitializeWithNoZoneRequestsNothing() {
		// An empty zone id is never configured, and the adapter is expected to send nothing to
		// ConsoliAds.
		Assert.False(Load("").IsAdAvailable(0));
		Assert.DoesNotContain("Request Ad", log.ToString());
		Assert.DoesNotContain("ConsoliAds.", log.ToString());
	}

	[Fact]
	public void ShowAdShowsTheLoadedAdThenRequestsTheNext() {
		CAAdColony adColony = Load(Zone);
		Assert.True(adColony.showAd(0));
		Assert.Equal(1, Told("onVideoAdShown"));
		// Showing is expected to raise the request count from 1 to 3 and still leave an ad ready.
		Assert.Equal(3, Told("onAdRequested"));
		Assert.True(adColony.IsAdAvailable(0));
	}

	[Fact]
	public void AFailedRequestLeavesNothingToShowAndAnExpiredAdIsReplaced() {
		CAAdColony adColony = Load(Zone);
		// The zone "" was never configured, so Ads raises OnRequestInterstitialFailedWithZone, and
		// the adapter must then report no ad.
		Ads.RequestInterstitialAd("", new AdOptions());
		Assert.False(adColony.showAd(0) || adColony.IsAdAvailable(0));
		Assert.Equal(1, Told("onAdRequestFailed"));

		// Expiry is expected to start a new request, so showAd succeeds again.
		adColony.OnExpiring(null);
		Assert.Equal(2, Told("onAdRequested"));
		Assert.True(adColony.showAd(0));

		// Two availability changes are expected to raise requests from the count after that show
		// to 5, and failures from 1 to 2.
		adColony.AdAvailabilityChangeDelegate(true, Zone);
		adColony.AdAvailabilityChangeDelegate(false, Zone);
		Assert.Equal(5, Told("onAdRequested"));
		Assert.Equal(2, Told("onAdRequestFailed"));
	}
}
