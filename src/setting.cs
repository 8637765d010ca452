/*
 * Restores the saved control scheme and sound state when the settings panel starts, and lets its
 * buttons change them. Each control handler shows one tick, saves 0, 1 or 2 under Control, and
 * sets the two RCC_Settings steering flags to match. The sound handlers save 0 or 1 under Sound
 * and set the global AudioListener volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class setting : MonoBehaviour {
	
	public GameObject SoundOn;
	public GameObject SoundOf;
	public GameObject OnClickUI;
	public GameObject OnClickSteering;
	public GameObject OnClickTilt;

	public GameObject UITick;
	public GameObject SteeringTick;
	public GameObject TiltTick;

	void Start () {

		// A stored value other than 0, 1 or 2 matches no branch, so the ticks and steering flags
		// keep their scene defaults.
		if(PlayerPrefs.GetInt("Control") == 0)
		{
			OnClickUiButton ();
		}
		else if(PlayerPrefs.GetInt("Control") == 1)
		{
			OnClickSteeringButton();
		}
		else if(PlayerPrefs.GetInt("Control") == 2)
		{
			OnClickTiltButton ();
		}

		// Calling the handlers at startup applies the saved choice to AudioListener.volume as well
		// as to the buttons.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			OnClickSoundon();
		}
		else if(PlayerPrefs.GetInt("Sound") == 1)
		{
			OnClickSoundof();
		}
	}

	void Update () {
	
	}

	public void OnClickUiButton()
	{
		UITick.SetActive (true);
		SteeringTick.SetActive (false);
		TiltTick.SetActive (false);

		PlayerPrefs.SetInt ("Control", 0);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}

	public void OnClickSteeringButton()
	{
		UITick.SetActive (false);
		SteeringTick.SetActive (true);
		TiltTick.SetActive (false);

		PlayerPrefs.SetInt ("Control", 1);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
	}

	public void OnClickTiltButton()
	{
		UITick.SetActive (false);
		SteeringTick.SetActive (false);
		TiltTick.SetActive (true);

		PlayerPrefs.SetInt ("Control", 2);
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}

	public void OnClickSoundon()
	{
		PlayerPrefs.SetInt ("Sound", 0);

		// The button for the opposite action is shown, so while sound is on, only the off button
		// is visible.
		SoundOf.SetActive (true);
		SoundOn.SetActive (false);

		AudioListener.volume = 1;
	}

	public void OnClickSoundof()
	{
		PlayerPrefs.SetInt ("Sound", 1);

		SoundOf.SetActive (false);
		SoundOn.SetActive (true);

		AudioListener.volume = 0;
	}
}
