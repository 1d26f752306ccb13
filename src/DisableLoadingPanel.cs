/*
 * Keeps the loading panel up for six seconds, then asks AdsManager to show an interstitial, shows
 * MainMenu and hides itself.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class DisableLoadingPanel : MonoBehaviour 
{
	public GameObject MainMenu;
	// Use this for initialization
	void Start () 
	{
		// Invoke timers do not advance while timeScale is 0, so it is reset here.
		Time.timeScale = 1;
		Invoke ("DisableLoadingPanelFunc", 6);
	}
	
	void DisableLoadingPanelFunc()
	{
			AdsManager.Instance.ShowInterstitial ();
			MainMenu.SetActive (true);
			gameObject.SetActive (false);
		
	}
}
