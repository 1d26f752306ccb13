/*
 * Drains a fuel bar image over a per-level duration and enables the FadeScript on the same object
 * once the bar is empty. Start picks the duration in seconds from the LevelSelected preference for
 * levels 1 to 15; any other value leaves time at its inspector value.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuelBarScript : MonoBehaviour {
	public Image FuelBar;
	public float time;
	public static bool FillFuel = false;
	public GameObject Chingchi;
	// Use this for initialization
	void Start () {
		FuelBar.fillAmount = 1;
		if (PlayerPrefs.GetInt ("LevelSelected") == 1) {
			time = 350f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 2) {
			time = 700f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 3) {
			time = 490f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 4) {
			time = 470f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 5) {
			time = 500f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 6) {
			time = 810f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 7) {
			time = 720f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 8) {
			time = 840f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 9) {
			time = 960f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 10) {
			time = 800f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 11) {
			time = 790f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 12) {
			time = 820f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 13) {
			time = 260f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 14) {
			time = 280f;
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 15) {
			time = 300f;
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (FuelBar.fillAmount <= 0) {
			// This repeats every frame while the bar is empty; FadeScript then runs the game-over
			// fade.
			this.GetComponent<FadeScript> ().enabled = true;
		}
		if (RCCUIController.GasOrReversing) {
			// Fuel only drops while GasOrReversing is set; with time 350, a full bar lasts 350
			// seconds of driving.
			FuelBar.fillAmount -= 1.0f / time * Time.deltaTime;
		} 
	}
}
