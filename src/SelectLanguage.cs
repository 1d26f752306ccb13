/*
 * Records the chosen language in the static Urdu and English flags, clears
 * ShowThePanels.showPanels and loads the Chingchi_Loder scene; BackButton restores the
 * car-selection canvas and cube instead.
 */
using UnityEngine;

public class SelectLanguage :MonoBehaviour {
	
	private  bool UrduButton;
	private bool EnglishButton;
	public static  bool English=false;
	public static bool Urdu;
	public GameObject ChingchiSelection_Canvas;
	public GameObject LanguageSelection_Canvas;
	public GameObject Cube;
	void Awake ()
	{
		// Both flags are reset on load, so neither language stays set from an earlier visit until
		// a button is pressed.
		BackButtonAccordingToScene.EnableSelectLevel=false;
		English = false;
		Urdu = false;
	}
	public void UrduButtonControl()
	{
		Urdu=true;
		English=false;
		ShowThePanels.showPanels=false;
		Application.LoadLevel("Chingchi_Loder");

	}
	public void EnglishButtonControl()
	{
		Urdu=false;
		English=true;
		ShowThePanels.showPanels=false;
		Application.LoadLevel("Chingchi_Loder");

	
	}
	public void BackButton()
	{
		ShowThePanels.showPanels = true;
		Cube.gameObject.SetActive (true);
		LanguageSelection_Canvas.gameObject.SetActive (false);
		ChingchiSelection_Canvas.gameObject.SetActive (true);
	}
}
