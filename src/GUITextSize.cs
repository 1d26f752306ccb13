/*
 * Sizes the GUIText font on this object from screen width at Start, using a divisor picked by the
 * object's name. The size is 18 × (Screen.width / divisor / 100), truncated. On a 1280-pixel
 * screen, divisor 4 gives 18 × 3.2 = 57, and divisor 8 gives 28.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {

	float difference;
	// Use this for initialization
	void Start () {
		if (this.gameObject.name == "Loading Text") {
			difference = (Screen.width / 8f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);

		} else if (this.gameObject.name == "LockText") {
			difference = (Screen.width / 6f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);

		}else if(this.gameObject.name == "Timer"){
			difference = (Screen.width / 7f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}else if (this.gameObject.name == "Text") {
			difference = (Screen.width / 4f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}else if (this.gameObject.name == "TextSmall") {
			difference = (Screen.width / 4f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}else if (this.gameObject.name == "TextSmall1") {
			difference = (Screen.width / 4f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}else if(this.gameObject.name == "TotalCoins"){
			difference = (Screen.width / 6f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}
		else
		{
			// Names not listed use divisor 4, the same as Text and TextSmall.
			difference = (Screen.width / 4f) / 100f;
			GetComponent<GUIText> ().fontSize = (int)(18f * difference);
		}
	}
	
}
