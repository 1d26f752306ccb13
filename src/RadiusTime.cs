using UnityEngine;
using UnityEngine.UI;
//RadiusTime
public class RadiusTime : MonoBehaviour {



	public Image CircleImage;
	public float Speed = 1f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Fills the circle at Speed per second, so a Speed of 1 fills it in one second, then
		// resets it and hides the parent.
		CircleImage.fillAmount += Time.deltaTime * Speed;

		if(CircleImage.fillAmount >= 1f){

			CircleImage.fillAmount = 0;
			transform.parent.gameObject.SetActive(false);
		}

	}
}
