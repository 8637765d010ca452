/*
 * Tests the settings panel. Control 0, 1 or 2 and Sound 0 or 1 are read at Start or set by
 * buttons, saved in PlayerPrefs and mirrored in the RCC_Settings flags, the ticks, the sound icons
 * and the listener volume.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingTests : EngineTest {
	private readonly setting panel = new setting { SoundOn = new GameObject("SoundOn"), SoundOf = new GameObject("SoundOf"),
		UITick = new GameObject("UITick"), SteeringTick = new GameObject("SteeringTick"), TiltTick = new GameObject("TiltTick") };

	// Control 0, 1 or 2: UI buttons, steering wheel or tilt, ticked alone, saved and set in RCC_Settings.
	private void AssertControl(int control) {
		GameObject[] ticks = { panel.UITick, panel.SteeringTick, panel.TiltTick };
		// Exactly one tick may be active: the one at the control's index.
		Assert.Equal(new[] { ticks[control] }, ticks.Where(tick => tick.activeSelf));
		Assert.Equal(control, PlayerPrefs.GetInt("Control"));
		Assert.Equal(control == 1, RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.Equal(control == 2, RCC_Settings.Instance.useAccelerometerForSteering);
	}

	// Sound 0 or 1: on or off, saved, with the icons as the code swaps them.
	private void AssertSound(int sound) {
		Assert.Equal(sound, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(sound == 1, panel.SoundOn.activeSelf);
		Assert.Equal(sound == 0, panel.SoundOf.activeSelf);
		// A Sound value of 1 means muted: volume is 1 - 1 = 0, while 0 gives full volume 1.
		Assert.Equal(1 - sound, AudioListener.volume);
	}

	/// <summary>
	/// These cases cover every control value and both sound values.
	/// </summary>
	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 1)]
	[InlineData(2, 0)]
	public void StartShowsTheSavedChoices(int control, int sound) {
		PlayerPrefs.SetInt("Control", control);
		PlayerPrefs.SetInt("Sound", sound);
		panel.SendMessage("Start");
		AssertControl(control);
		AssertSound(sound);
	}

	[Fact]
	public void EachControlChoiceTicksItselfSavesItAndSetsTheSteering() {
		// EngineTest does not reset the shared RCC_Settings instance, so AssertControl checks both
		// flags after each choice.
		panel.OnClickSteeringButton();
		AssertControl(1);
		panel.OnClickTiltButton();
		AssertControl(2);
		panel.OnClickUiButton();
		AssertControl(0);
	}

	[Fact]
	public void SoundButtonsSaveTheChoiceSwapTheIconsAndSetTheVolume() {
		// Pressing the off button saves Sound as 1.
		panel.OnClickSoundof();
		AssertSound(1);
		panel.OnClickSoundon();
		AssertSound(0);
	}
}
