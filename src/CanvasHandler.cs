/*
 * Shows end-of-level and settings panels, driven by static flags that other scripts set. Each
 * frame it checks them in priority order (game over, complete, quit, settings) and shows the first
 * one that is set. For game over and complete it also hides every object in
 * CanvasesWhichYouWantToDisable. Awake clears the flags because static values survive scene
 * reloads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class CanvasHandler : MonoBehaviour 
{
	public GameObject GameComplete;
	public GameObject GameOver;
	public GameObject Quit;
	public GameObject Setting;
	public GameObject[] CanvasesWhichYouWantToDisable;
	public static bool GameComplete_bool, GameQuit_bool, Setting_bool;
	public static bool GameOver_bool = false;
	
	void Awake()
	{
		GameOver_bool = false;
		GameComplete_bool = false;
		GameQuit_bool = false;
		Setting_bool = false;

	}
	

	void Update () 
	{
		// Pressing the G or C key sets the quit or complete flag directly.
		if (Input.GetKeyDown (KeyCode.G)) {
			GameQuit_bool = true;
				} 
		else if (Input.GetKeyDown (KeyCode.C)) {
			GameComplete_bool = true;
				}

		if (GameOver_bool) {
			GameOver.SetActive (true);
			for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++) {
				CanvasesWhichYouWantToDisable[i].SetActive(false);
					}
				}

		else if (GameComplete_bool) {
			GameComplete.SetActive (true);
			for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++) {
				CanvasesWhichYouWantToDisable[i].SetActive(false);
					}
				}

		else if (GameQuit_bool) {
			Quit.SetActive (true);
			for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++) {
					}
				}
		else if (Setting_bool) {
			Setting.SetActive(true);
		}
	}
}
