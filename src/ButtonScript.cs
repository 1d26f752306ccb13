/*
 * Handles the in-game buttons: choosing a steering mode, pausing and resuming, opening settings,
 * toggling headlights, cycling camera views, reloading or leaving the scene, and opening store
 * pages. It shares state with other scripts through static flags. RCCCarControllerV2.RunSound
 * mutes or restores vehicle sound, and CanvasHandler.Setting_bool keeps the settings panel shown.
 * Opening settings freezes the loader's position and hides Radio, and it pauses time unless a
 * steering mode is chosen before a two-step timer runs out. Each steering button undoes this and
 * hides CanvasObj.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ButtonScript : MonoBehaviour 
{
	public GameObject CanvasObj;
	public GameObject PausePanel;
	public GameObject RCCCanvas;
	public GameObject SettingPanel;
	public GameObject QuitCanvas;
	/// <summary>
	/// Exactly one of Cam1 to Cam5 is true. It records which view, index 0 to 4, Camera() last
	/// activated, and it starts at view 0.
	/// </summary>
	private bool Cam1 = true;
	private bool Cam2,Cam3,Cam4,Cam5;
	public static bool ShowStartApp;
	public GameObject[] JapaneseCamera;
	public GameObject[] RussianCamera;
	public GameObject[] KrazCamera;
	public GameObject[] MercedesCamera;
	/// <summary>
	/// Objects that carry an RCCCarControllerV2. Each steering button writes the same two flags to
	/// all of them, so whichever truck is in use gets the chosen mode.
	/// </summary>
	public GameObject[] TruckControllerScript;
	public GameObject[] TruckFrontLights;
	public GameObject LightButton;
	public Sprite ClickTexture, DefaultTexture;
	/// <summary>
	/// Set by the three steering buttons and cleared by SettingButton. PauseForSetting reads it to
	/// decide whether to stop time.
	/// </summary>
	private bool ControlButtonIsPressed;

	
	/// <summary>
	/// timeScale keeps its value across scene loads, so it is set back to 1 here in case the
	/// previous scene was left while paused at 0.
	/// </summary>
	void Awake()
	{
		ShowStartApp = false;
		Time.timeScale = 1;
	}



	void Start () 
	{
		Time.timeScale = 1;
	}


	void Update()
	{
		// The Android back button arrives as Escape. It loads the MainMenu scene by name straight
		// away, whatever panel is open.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}


	/// <summary>
	/// Hides the main canvas and shows PausePanel. ShowStartApp stays true until the next Awake
	/// clears it.
	/// </summary>
	public void PlayButton()
	{
		ShowStartApp = true;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		CanvasObj.SetActive(false);
		PausePanel.SetActive (true);
	}

	public void Quit()
	{
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		Application.Quit ();
	}
	
	/// <summary>
	/// Loads the first scene in the build list asynchronously. The canvas is hidden while the load
	/// continues.
	/// </summary>
	public void MainMenu()
	{
		Time.timeScale = 1;
		BackButtonAccordingToScene.EnableSelectLevel = false;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		Application.LoadLevelAsync (0);
		CanvasObj.SetActive(false);
	}
	
	/// <summary>
	/// Reloads the current scene by name. RunSound is static and keeps its value through the
	/// reload, so it is set back to true here.
	/// </summary>
	public void Retry()
	{
		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		Application.LoadLevel(Application.loadedLevelName);
		CanvasObj.SetActive(false);
		RCCCarControllerV2.RunSound = true;
	}

	public void LevelSelection()
	{
		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		Application.LoadLevelAsync ("LevelSelection");
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Closes the quit prompt: restores the vehicle control canvas and engine sound, then hides
	/// QuitCanvas.
	/// </summary>
	public void No()
	{
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		RCCCanvas.SetActive (true);
		RCCCarControllerV2.RunSound = true;
		QuitCanvas.gameObject.SetActive (false);
	}

	public void Resume()
	{
		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		RCCCarControllerV2.RunSound = true;
		PausePanel.SetActive (false);
	}
	/// <summary>
	/// Stops time, mutes the vehicle and shows PausePanel. Resume hides the panel, restores sound
	/// and sets timeScale to 1.
	/// </summary>
	public void Pause()
	{
		Time.timeScale = 0;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		RCCCarControllerV2.RunSound = false;
		PausePanel.SetActive (true);
	}

	/// <summary>
	/// Wheel mode: the accelerometer is off and the steering wheel is on for every truck. Setting
	/// ControlButtonIsPressed before the timed PauseForSetting runs keeps time from stopping.
	/// Clearing Setting_bool stops CanvasHandler from showing the settings panel again each frame.
	/// It unfreezes the loader and restores Radio the same way TiltControl does.
	/// </summary>
	public void SteeringControl()
	{
		RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Radio.Instance.gameObject.SetActive (true);
		Time.timeScale = 1;
		ControlButtonIsPressed = true;
		Time.timeScale = 1;
		RCCCanvas.gameObject.SetActive (true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		for (int i = 0; i < TruckControllerScript.Length; i++) {
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
				}
		CanvasHandler.Setting_bool = false;
		RCCCarControllerV2.RunSound = true;
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Tilt mode: the accelerometer is on and the wheel is off. It also releases the Rigidbody
	/// constraints on RCCCarControllerV2.ChingchiLoader that SettingButton froze, and re-enables
	/// the Radio object that SettingButton hid.
	/// </summary>
	public void TiltControl()
	{
		RCCCarControllerV2.RunSound = true;
		RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Radio.Instance.gameObject.SetActive (true);

		ControlButtonIsPressed = true;
		Time.timeScale = 1;
		RCCCanvas.gameObject.SetActive (true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		for (int i = 0; i < TruckControllerScript.Length; i++) {
			print("INS");
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;

		}
		CanvasHandler.Setting_bool = false;
		RCCCarControllerV2.RunSound = true;
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Button mode: both steering flags are false, so neither the accelerometer nor the wheel
	/// steers. It unfreezes the loader and restores Radio the same way TiltControl does.
	/// </summary>
	public void ButtonControl()
	{
		RCCCarControllerV2.RunSound = true;
		RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Radio.Instance.gameObject.SetActive (true);

		ControlButtonIsPressed = true;
		Time.timeScale = 1;
		ControlButtonIsPressed = true;
		Time.timeScale = 1;
		RCCCanvas.gameObject.SetActive (true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		for (int i = 0; i < TruckControllerScript.Length; i++) {
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
				} 
		CanvasHandler.Setting_bool = false;
		RCCCarControllerV2.RunSound = true;
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Runs one second after SettingButton through Invoke. Unless a steering button was pressed
	/// since, it clears both steering flags on every truck, the same state ButtonControl sets.
	/// </summary>
	void DisableRCCControlButton()
	{
	
		if (ControlButtonIsPressed)
			return;
		for (int i = 0; i < TruckControllerScript.Length; i++) {
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		}
	}
	/// <summary>
	/// Freezes the loader's position, hides Radio and clears ControlButtonIsPressed. It then
	/// schedules DisableRCCControlButton at 1 s and PauseForSetting at 2 s, shows CanvasObj and
	/// plays the settings animation. Example: tapping Tilt at 1.5 s sets the flag again, so the 2 s
	/// call leaves time running.
	/// </summary>
	public void SettingButton()
	{
		RCCCarControllerV2.RunSound = false;
		RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
		Radio.Instance.gameObject.SetActive (false);

		ControlButtonIsPressed = false;
		Invoke ("DisableRCCControlButton", 1);
		Invoke ("PauseForSetting", 2);

		CanvasObj.gameObject.SetActive(true);
		// Child 0 of CanvasObj needs an Animator with a state named exactly SeetingPanelAnimation.
		CanvasObj.transform.GetChild (0).transform.GetComponent<Animator> ().Play ("SeetingPanelAnimation");
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		RCCCarControllerV2.RunSound = false;
		CanvasHandler.Setting_bool = true;
	}

	/// <summary>
	/// This button and the three below each open a fixed store page with Application.OpenURL and
	/// change nothing else in the game.
	/// </summary>
	public void RateUsButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.offroad.loader");
	}

	public void Pakistani_Truck_Add()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truck.drive&hl=en");
	}
	
	public void Chingchi2_Add()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rickshaw.drive");
	}
	
	public void MoreButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	/// <summary>
	/// Stops time only if no steering button was pressed after SettingButton cleared the flag. With
	/// timeScale at 0, physics and Invoke timers halt until a steering button sets it back to 1.
	/// </summary>
	void PauseForSetting()
	{
		if (!ControlButtonIsPressed) {
			Time.timeScale = 0;
				}

	}

	/// <summary>
	/// The button sprite flips by comparing it with ClickTexture. Any other sprite, including
	/// DefaultTexture, is replaced with ClickTexture.
	/// </summary>
	public void TruckLight_On_Off()
	{

		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();

		if (LightButton.GetComponent<Image>().sprite == ClickTexture) 
		{
			LightButton.GetComponent<Image>().sprite = DefaultTexture;
				} 
		else 
		{
			LightButton.GetComponent<Image>().sprite = ClickTexture;
				}

		// Each light is flipped according to its own current state, so lights that start out of
		// step stay out of step. activeInHierarchy is also false when a parent is inactive; in
		// that case SetActive(true) only sets the light's own flag.
		for (int i = 0; i < TruckFrontLights.Length; i++) {
			if(TruckFrontLights[i].gameObject.activeInHierarchy)
			{
			TruckFrontLights[i].gameObject.SetActive(false);
				}
			else if(!TruckFrontLights[i].gameObject.activeInHierarchy)
			{
			TruckFrontLights[i].gameObject.SetActive(true);
				}
				}

		// Hides every child of CanvasObj, which closes the settings panel. Clearing Setting_bool
		// keeps CanvasHandler from showing that panel again on the next frame.
		foreach (Transform child in CanvasObj.transform) {
			child.gameObject.SetActive(false);
				}

		CanvasHandler.Setting_bool = false;
		RCCCarControllerV2.RunSound = true;
				}

	/// <summary>
	/// Moves to the next of five views in the order 0→1→2→3→4→0, for the camera array picked by the
	/// saved Car value: values 1 to 4 pick the four camera arrays in field order, and each array
	/// needs five entries. Example: with Cam1 set, the first press activates index 1, deactivates
	/// 0, 2, 3 and 4, and sets Cam2. A Car value outside 1 to 4 changes no camera, but the view
	/// counter still moves on.
	/// </summary>
	public void Camera()
	{
		SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
		if (Cam1) 
		{
			print("INS");
			Cam2 = true;
			Cam1 = false;
			Cam3 = false;
			Cam4 = false;
			Cam5 = false;

			if(PlayerPrefs.GetInt("Car") == 1)
			{
			JapaneseCamera[1].SetActive (true);
			JapaneseCamera[0].SetActive (false);
			JapaneseCamera[2].SetActive (false);
			JapaneseCamera[3].SetActive (false);
			JapaneseCamera[4].SetActive (false);
				}
				else if(PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[1].SetActive (true);
				RussianCamera[0].SetActive (false);
				RussianCamera[2].SetActive (false);
				RussianCamera[3].SetActive (false);
				RussianCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[1].SetActive (true);
				KrazCamera[0].SetActive (false);
				KrazCamera[2].SetActive (false);
				KrazCamera[3].SetActive (false);
				KrazCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 4)
			{
					print("S");
				MercedesCamera[1].SetActive (true);
				MercedesCamera[0].SetActive (false);
				MercedesCamera[2].SetActive (false);
				MercedesCamera[3].SetActive (false);
				MercedesCamera[4].SetActive (false);
			}
		}
		else if(Cam2)
		{
			Cam3 = true;
			Cam1 = false;
			Cam2 = false;
			Cam4 = false;
			Cam5 = false;

			if(PlayerPrefs.GetInt("Car") == 1)
			{
			JapaneseCamera[2].SetActive (true);
			JapaneseCamera[0].SetActive (false);
			JapaneseCamera[1].SetActive (false);
			JapaneseCamera[3].SetActive (false);
			JapaneseCamera[4].SetActive (false);
				}
				else if(PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[2].SetActive (true);
				RussianCamera[0].SetActive (false);
				RussianCamera[1].SetActive (false);
				RussianCamera[3].SetActive (false);
				RussianCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[2].SetActive (true);
				KrazCamera[0].SetActive (false);
				KrazCamera[1].SetActive (false);
				KrazCamera[3].SetActive (false);
				KrazCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[2].SetActive (true);
				MercedesCamera[0].SetActive (false);
				MercedesCamera[1].SetActive (false);
				MercedesCamera[3].SetActive (false);
				MercedesCamera[4].SetActive (false);
			}
		}
		else if(Cam3)
		{
			Cam4 = true;
			Cam1 = false;
			Cam2 = false;
			Cam3 = false;
			Cam5 = false;

			if(PlayerPrefs.GetInt("Car") == 1)
			{
			JapaneseCamera[3].SetActive (true);
			JapaneseCamera[0].SetActive (false);
			JapaneseCamera[1].SetActive (false);
			JapaneseCamera[2].SetActive (false);
			JapaneseCamera[4].SetActive (false);
				}
				else if(PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[3].SetActive (true);
				RussianCamera[0].SetActive (false);
				RussianCamera[1].SetActive (false);
				RussianCamera[2].SetActive (false);
				RussianCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[3].SetActive (true);
				KrazCamera[0].SetActive (false);
				KrazCamera[1].SetActive (false);
				KrazCamera[2].SetActive (false);
				KrazCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[3].SetActive (true);
				MercedesCamera[0].SetActive (false);
				MercedesCamera[1].SetActive (false);
				MercedesCamera[2].SetActive (false);
				MercedesCamera[4].SetActive (false);
			}
		}
		else if(Cam4)
		{
			Cam5 = true;
			Cam1 = false;
			Cam2 = false;
			Cam3 = false;
			Cam4 = false;

			if(PlayerPrefs.GetInt("Car") == 1)
			{
			JapaneseCamera[4].SetActive (true);
			JapaneseCamera[0].SetActive (false);
			JapaneseCamera[1].SetActive (false);
			JapaneseCamera[2].SetActive (false);
			JapaneseCamera[3].SetActive (false);
				}
				else if(PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[4].SetActive (true);
				RussianCamera[0].SetActive (false);
				RussianCamera[1].SetActive (false);
				RussianCamera[2].SetActive (false);
				RussianCamera[3].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[4].SetActive (true);
				KrazCamera[0].SetActive (false);
				KrazCamera[1].SetActive (false);
				KrazCamera[2].SetActive (false);
				KrazCamera[3].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[4].SetActive (true);
				MercedesCamera[0].SetActive (false);
				MercedesCamera[1].SetActive (false);
				MercedesCamera[2].SetActive (false);
				MercedesCamera[3].SetActive (false);
			}

		}
		else if(Cam5)
		{
			// Wraps back to view 0 so the cycle repeats.
			Cam1 = true;
			Cam2 = false;
			Cam3 = false;
			Cam4 = false;
			Cam5 = false;

			if(PlayerPrefs.GetInt("Car") == 1)
			{
			JapaneseCamera[0].SetActive (true);
			JapaneseCamera[1].SetActive (false);
			JapaneseCamera[2].SetActive (false);
			JapaneseCamera[3].SetActive (false);
			JapaneseCamera[4].SetActive (false);
				}
				else if(PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[0].SetActive (true);
				RussianCamera[1].SetActive (false);
				RussianCamera[2].SetActive (false);
				RussianCamera[3].SetActive (false);
				RussianCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[0].SetActive (true);
				KrazCamera[1].SetActive (false);
				KrazCamera[2].SetActive (false);
				KrazCamera[3].SetActive (false);
				KrazCamera[4].SetActive (false);
			}
				else if(PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[0].SetActive (true);
				MercedesCamera[1].SetActive (false);
				MercedesCamera[2].SetActive (false);
				MercedesCamera[3].SetActive (false);
				MercedesCamera[4].SetActive (false);
			}
		}
	}
}
