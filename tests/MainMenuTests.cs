/*
 * Tests the main menu script's first-launch defaults, its click and buy sounds, panel toggles,
 * store links and quit. Each test gets a new menu with both panels inactive. EngineTest clears
 * PlayerPrefs and the buy flag, so every test starts as a first launch.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : EngineTest {
	private readonly MainUtill menu = new MainUtill { AS = new AudioSource(), ACC = new[] { new AudioClip(), new AudioClip() },
		Setting = new GameObject("Setting"), Exit = new GameObject("Exit") };

	public MainMenuTests() {
		menu.Setting.SetActive(false);
		menu.Exit.SetActive(false);
	}

	[Fact]
	public void FirstLaunchSavesDefaultsAndKeepsSavedValues() {
		// Sound saved as 1 must stay 1, while V1L saved as 0 is expected to read 1 after Start.
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("V1L", 0);
		menu.SendMessage("Start");
		// Each key must exist after Start and hold 0.
		foreach(string key in new[] { "Control", "VS", "MS", "ML", "V2L", "V3L", "V4L", "V5L", "V6L", "Mission", "PlayerCoins" }) {
			Assert.True(PlayerPrefs.HasKey(key), key);
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("V1L"));
	}

	[Fact]
	public void ClickPlaysTheClickClipAndABuyPlaysTheBuyClipOnce() {
		menu.OnBtnClickSound();
		Assert.Same(menu.ACC[0], menu.AS.clip);
		Assert.True(menu.AS.isPlaying);
		MainUtill.PlayBuySound = true;
		menu.SendMessage("Update");
		Assert.Same(menu.ACC[1], menu.AS.clip);
		// The cleared flag means a later Update won't replay the buy clip.
		Assert.False(MainUtill.PlayBuySound);
	}

	[Fact]
	public void ButtonsShowAndHidePanels() {
		menu.OnClickSetting();
		menu.OnClickExit();
		// Both panels can be active at once, since opening one does not hide the other.
		Assert.True(menu.Setting.activeSelf && menu.Exit.activeSelf);
		menu.DisableGameObject(menu.Setting);
		Assert.False(menu.Setting.activeSelf);
		menu.EnableGameObject(menu.Setting);
		Assert.True(menu.Setting.activeSelf);
	}

	[Fact]
	public void StoreLinksOpenTheDevelopersAndTheGamesPages() {
		menu.OnClickMoreGames();
		menu.OnClickRatesUs();
		// The two lines appear in call order, each with the newline that Console.WriteLine adds.
		Assert.Equal("Application.OpenURL: https://play.google.com/store/apps/developer?id=Sample+Studio\n"
			+ "Application.OpenURL: market://details?id=com.samplestudio.citycoachbussimulatorusa\n", log.ToString());
	}

	[Fact]
	public void YesOnTheExitPanelQuits() {
		menu.OnClickYes();
		Assert.Equal("Application.Quit\n", log.ToString());
	}
}
