// The hosts' part for the main menu: the objects as the menu scene holds them, the scripts started as Unity starts them,
// the buttons pressed as a player presses them, and the AdColony adapter loaded as ConsoliAds loads it.
using System;
using System.Linq;
using UnityEngine;

// Drives the main menu and its settings panel through a fixed run of presses, then loads the
// AdColony adapter. After each press, Step prints the saved Control and Sound values, both
// RCC_Settings steering flags, the listener volume, the clip being played and which tracked
// objects are active. Both panels start inactive. The panels, icons and ticks belong to one shared
// scene, so each press acts on the state the earlier presses left.
GameObject settingPanel = new GameObject("Setting"), exitPanel = new GameObject("Exit");
settingPanel.SetActive(false);
exitPanel.SetActive(false);
MainUtill menu = new MainUtill { AS = new AudioSource(), ACC = new[] { new AudioClip { name = "click" }, new AudioClip { name = "buy" } }, Setting = settingPanel, Exit = exitPanel };
setting settings = new setting { SoundOn = new GameObject("SoundOn"), SoundOf = new GameObject("SoundOf"),
	UITick = new GameObject("UITick"), SteeringTick = new GameObject("SteeringTick"), TiltTick = new GameObject("TiltTick") };
// Only these objects appear in the active list, and each is shown by the name given to its
// constructor.
GameObject[] shown = { settingPanel, exitPanel, settings.SoundOn, settings.SoundOf, settings.UITick, settings.SteeringTick, settings.TiltTick };

// The press runs before the state is read, so each printed line shows the state after that press,
// and that state carries into every later step.
void Step(string pressed, Action press) {
	press();
	Console.WriteLine(pressed + " -> Control " + PlayerPrefs.GetInt("Control") + ", Sound " + PlayerPrefs.GetInt("Sound")
		+ ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering + ", tilt " + RCC_Settings.Instance.useAccelerometerForSteering
		+ ", volume " + AudioListener.volume + ", clip played " + (menu.AS.isPlaying ? menu.AS.clip.name : "none")
		+ ", active: " + string.Join(" ", shown.Where(shownObject => shownObject.activeSelf).Select(shownObject => shownObject.name)));
}

// Start and Update are private, so they are reached through SendMessage, which finds the method by
// reflection.
Step("menu started", () => menu.SendMessage("Start"));
Step("settings opened", () => { menu.OnClickSetting(); settings.SendMessage("Start"); });
Step("steering wheel chosen", settings.OnClickSteeringButton);
Step("tilt chosen", settings.OnClickTiltButton);
Step("sound turned off", settings.OnClickSoundof);
// Update reads the static flag set here; MainMenuTests expects it to play the second clip and
// clear the flag.
Step("bought in the shop", () => { MainUtill.PlayBuySound = true; menu.SendMessage("Update"); });
Step("button clicked", menu.OnBtnClickSound);
Step("more games", menu.OnClickMoreGames);
Step("rate us", menu.OnClickRatesUs);
Step("exit", menu.OnClickExit);
Step("yes", menu.OnClickYes);

// Ads.Configure skips an empty zone id, so this zone must be non-empty for an ad to load.
CAAdIDList ids = new CAAdIDList { gpAdcolonyAppID = "app185a7a0b3f4c4e3a9d", gpAdcolonyZoneID = "vz1f0e2d3c4b5a" };
CAAdColony adColony = new CAAdColony { type = "AdColony", appKey = ids.gpAdcolonyAppID, adColonyZoneID = ids.gpAdcolonyZoneID };
adColony.initialize("ConsoliAds", "device");
Console.WriteLine("AdColony initialized -> ad available " + adColony.IsAdAvailable(0));
Console.WriteLine("showAd(0) -> " + adColony.showAd(0));
