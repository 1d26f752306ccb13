/*
 * At start, sets the static showPanels flag and resets ShowRateUsPanel to 0.
 */
using UnityEngine;

public class ShowThePanels : MonoBehaviour {

	public static bool showPanels;
	// Use this for initialization
	void Start () {
		
		
		showPanels = true;
		PlayerPrefs.SetInt ("ShowRateUsPanel", 0);
	
	}
	void Update () {
	
	}
}
