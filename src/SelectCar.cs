/*
 * Unlocks cars in PlayerPrefs from the coin total at start. On a click on this GUITexture it shows
 * and reloads a StartApp ad, dims the button and acts on the car index in
 * Button_Which_Show_Car_OneByOne.CounterForCar. An unlocked car is stored in the static
 * SelectChingchiValue and the "Car" key, and then the language panel replaces the level-select
 * objects. A locked car shows its coin requirement in LockText instead.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {

	public GameObject LockText;
	public static int SelectChingchiValue;
	public GameObject LevelSelectCanvas,LevelSelectCube;
	public GameObject LanguageSelection;
	// Use this for initialization
	void Start () {

		// Unlock flags are only set here and never cleared, so a car stays unlocked once the coin
		// total has reached its threshold; for example, 2500 coins sets Car2 and Car3 but not
		// Car4.
		if (PlayerPrefs.GetInt ("Coins") >= 1000) 
		{
			
			PlayerPrefs.SetInt ("Car2", 1);
			
		}
		if (PlayerPrefs.GetInt ("Coins") >= 2000) 
		{
			
			PlayerPrefs.SetInt ("Car3", 1);
			
		}
		if (PlayerPrefs.GetInt ("Coins") >= 4000) 
		{
			
			PlayerPrefs.SetInt ("Car4", 1);
			
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
		{
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            ChaneOpacity (gameObject.GetComponent<GUITexture> ());
			SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
			
			
			// Car 1 has no lock check, and a CounterForCar value outside 0 to 3 does nothing
			// beyond the ad, dimming and sound.
			if (Button_Which_Show_Car_OneByOne.CounterForCar == 0) {
				
				PlayerPrefs.SetInt ("Car1", 1);
				SelectChingchiValue = 1;
				PlayerPrefs.SetInt ("Car", 1);
				GoToLanguagePanel ();
			} 
			else if (Button_Which_Show_Car_OneByOne.CounterForCar == 1) 
			{
				if (PlayerPrefs.GetInt ("Car2") != 0) {
					
					PlayerPrefs.SetInt ("Car2", 1);
					SelectChingchiValue = 2;
					PlayerPrefs.SetInt ("Car", 2);
					
					
					GoToLanguagePanel ();
					
					
				} else {
					LockText.gameObject.SetActive (true);
					LockText.GetComponent<GUIText> ().text = "Unlock When You Have 1000 Coins";
					
					print ("Car is locked");
				}
			} 
			else if (Button_Which_Show_Car_OneByOne.CounterForCar == 2) 
			{
				if (PlayerPrefs.GetInt ("Car3") != 0) {
					
					PlayerPrefs.SetInt ("Car3", 1);
					SelectChingchiValue = 3;
					PlayerPrefs.SetInt ("Car", 3);
					
					GoToLanguagePanel ();
					
				} else {
					LockText.gameObject.SetActive (true);
					LockText.GetComponent<GUIText> ().text = "Unlock When You Have 2000 Coins";
					
					print ("Car is locked");
				}
			} 
			else if (Button_Which_Show_Car_OneByOne.CounterForCar == 3) 
			{
				if (PlayerPrefs.GetInt ("Car4") != 0) {
					PlayerPrefs.SetInt ("Car4", 1);
					SelectChingchiValue = 4;
					PlayerPrefs.SetInt ("Car", 4);
					print ("CAR4");
					GoToLanguagePanel ();
					
				} else {
					LockText.gameObject.SetActive (true);
					LockText.GetComponent<GUIText> ().text = "Unlock When You Have 4000 Coins";
					
					print ("Car is locked");
				}
			}
		}

	
	}
	/// <summary>
	/// Sets this object's own GUITexture alpha to 0.2; the passed texture is not read.
	/// </summary>
	void ChaneOpacity(GUITexture Obj)
	{
		Color ObjColor = gameObject.GetComponent<GUITexture> ().color;
		ObjColor.a = 0.2f;
		gameObject.GetComponent<GUITexture> ().color = ObjColor;
	}
	void GoToLanguagePanel()
	{
		print ("WTF");
		LevelSelectCanvas.gameObject.SetActive (false);
		LevelSelectCube.gameObject.SetActive (false);
		LanguageSelection.gameObject.SetActive (true);
	}


}
