/*
 * Fades a full-screen texture in and, once it is 70% opaque, ends the run. On each OnGUI call,
 * unless this object is named Chingchi, it stops car sound and freezes the loader's Rigidbody. At
 * the threshold, a Terrain-tagged object only swaps the panels to GameOver. Any other object shows
 * a video ad, or else an interstitial, if one is available while OnlyOnce is true. It then writes
 * a cause message picked by its name or tag and hides the map and radio. Finally it deactivates
 * itself.
 */
using UnityEngine;

public class FadeScript : MonoBehaviour {

	public Texture2D fadeTexture;

	float fadeSpeed = 0.3f;

	private int drawDepth = -1000;

	private float alpha;

	/// <summary>
	/// A fadeDir of -1 makes alpha rise, because it is subtracted below.
	/// </summary>
	private int fadeDir = -1;

	public GameObject Complete;
	public GameObject GameOver;
	public GameObject Level;

	public GameObject Map;
	public GameObject TextForGameOver;

	public static bool OnlyOnce = true;

	void Awake () {
		if (Map == null) {
			Map = GameObject.Find("Map");
		}
	}
	void OnGUI () {
		if (this.gameObject.name != "Chingchi") {
			RCCCarControllerV2.RunSound = false;
			RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		}
		print (this.gameObject.name);
		if (alpha >= 0.7) {
			
			if (gameObject.tag == "Terrain") {
				Complete.SetActive (false);
				GameOver.SetActive (true);
				Level.SetActive (false);
			
			} else {
				if (OnlyOnce == true) {
					if(Heyzap.HZVideoAd.IsAvailable()){
						Heyzap.HZVideoAd.Show();
						OnlyOnce = false;
					}else if(Heyzap.HZInterstitialAd.IsAvailable()){
						Heyzap.HZInterstitialAd.Show ();
						OnlyOnce = false;
					}
				}
				if (this.gameObject.name == "FillImage") {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "No More Fuel in Jeep";

				} else if (this.gameObject.name == "CheckingChingchiOnTheGroundOrNot" || this.gameObject.name == "ChingchiToOnTheGround") {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "You Drop the Passenger";
				} else if (this.gameObject.tag == "Water") {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "Chingchi is in the Water.";
				} else if (this.gameObject.tag == "Player") {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "Chingchi Crashed";
				} else if (this.gameObject.name == "TouchToFill") {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "Passenger not sit in your Chingchi";
				} else {
					TextForGameOver.SetActive (true);
					TextForGameOver.GetComponent<GUIText> ().text = "You Drop the Package";
				}
				Map.gameObject.SetActive (false);
				Complete.SetActive (false);
				GameOver.SetActive (true);
				Level.SetActive (false);
				Radio.Instance.gameObject.SetActive (false);
			}
			this.gameObject.SetActive (false);
		}

			

		// At fadeSpeed 0.3, alpha from 0 would reach 0.7 after about 2.3 seconds, but OnGUI runs
		// more than once per frame, so it gets there sooner.
		alpha -= fadeDir * fadeSpeed * Time.deltaTime;

		alpha = Mathf.Clamp01 (alpha);
		
		Color TempColor = GUI.color;
		TempColor.a = alpha;
		GUI.color = TempColor;
		// A lower depth draws on top, so -1000 places the fade over other GUI.
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
	
	}
}
