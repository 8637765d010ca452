/*
 * Seeds default PlayerPrefs values for controls, sound, unlock flags, mission and coins, and
 * handles the main menu buttons. The buttons show the settings and exit panels, open store pages,
 * quit the app, and play click or purchase sounds. Other code asks for the purchase sound through
 * the static PlayBuySound flag, and Update consumes that request on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainUtill : MonoBehaviour {
	
	/// <summary>
	/// Any script can set this to true to request the purchase sound. Update clears it before
	/// playing, so each request plays the sound once.
	/// </summary>
	public static bool PlayBuySound = false;

	public AudioSource AS;
	/// <summary>
	/// Index 0 is the click clip and index 1 the purchase clip. With fewer than two entries, the
	/// sound methods throw IndexOutOfRangeException.
	/// </summary>
	public AudioClip[] ACC = new AudioClip[0];

	public GameObject BlackScreen;

	public GameObject Setting;
	public GameObject Exit;

	void Start()
	{
		// Each key is written only when it is missing, so values saved in earlier sessions are
		// kept.
		if(PlayerPrefs.HasKey("Control"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("Control", 0);
		}

		if(PlayerPrefs.HasKey("Sound"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
		}

		if(PlayerPrefs.HasKey("VS"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("VS", 0);
		}

		if(PlayerPrefs.HasKey("MS"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("MS", 0);
		}

		if(PlayerPrefs.HasKey("ML"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("ML", 0);
		}

		// Both branches write 1, so V1L always ends up as 1 after Start.
		if(PlayerPrefs.HasKey("V1L"))
		{
			PlayerPrefs.SetInt("V1L", 1);
		}
		else
		{
			PlayerPrefs.SetInt("V1L", 1);
		}

		if(PlayerPrefs.HasKey("V2L"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("V2L", 0);
		}

		if(PlayerPrefs.HasKey("V3L"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("V3L", 0);
		}

		if(PlayerPrefs.HasKey("V4L"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("V4L", 0);
		}

		if(PlayerPrefs.HasKey("V5L"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("V5L", 0);
		}

		if(PlayerPrefs.HasKey("V6L"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("V6L", 0);
		}

		if(PlayerPrefs.HasKey("Mission"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("Mission", 0);
		}

		if(PlayerPrefs.HasKey("PlayerCoins"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("PlayerCoins", 0);
		}
	}

	void Update()
	{
		if(PlayBuySound == true)
		{
			PlayBuySound = false;

			OnBuySound();
		}
	}

	public void DisableGameObject (GameObject Target)
	{
		Target.SetActive(false);
	}

	public void EnableGameObject (GameObject Target)
	{
		Target.SetActive(true);
	}

	public void OnClickExit()
	{
		Exit.SetActive(true);
	}

	public void OnClickSetting()
	{
		Setting.SetActive(true);
	}

	public void OnClickMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void OnClickRatesUs()
	{
		Application.OpenURL("market://details?id=com.samplestudio.citycoachbussimulatorusa");
	}

	public void OnClickYes()
	{
		Application.Quit();
	}

	public void OnBtnClickSound()
	{
		AS.clip = ACC[0];
		AS.Play();
	}

	public void OnBuySound()
	{
		AS.clip = ACC[1];
		AS.Play();
	}
}
