// A plain stand-in for the ConsoliAds ad mediation that loads the AdColony adapter: the base class of its
// ad networks, with the fields that it sets, and the mediation itself, which logs what each network tells it.
using UnityEngine;

public abstract class AdNetwork {
	public string type;
	public string appKey;
	public string adColonyZoneID;

	public abstract void initialize(string gameObjectName, string uniqueDeviceID);
	public abstract bool showAd(int sceneID);
	public abstract bool IsAdAvailable(int sceneID);
}

public class ConsoliAds {
	public static ConsoliAds Instance { get; } = new ConsoliAds();

	public void onAdRequested(string type) {
		Debug.Log("ConsoliAds.onAdRequested: " + type);
	}

	public void onAdRequestFailed(string type) {
		Debug.Log("ConsoliAds.onAdRequestFailed: " + type);
	}

	public void onVideoAdShown(string type) {
		Debug.Log("ConsoliAds.onVideoAdShown: " + type);
	}
}
