/*
 * Copies its inspector references into static fields on Awake, so other scripts such as
 * HowMuchPassengerYouHaveToDrop can reach them without a reference to this component. When its
 * collider enters a trigger tagged PickingPoint or DroppingPoint, it deactivates every listed
 * object. For the one named RCCCanvas, it first clears the pressing and input values on that
 * object's first five children. It then shows the camera object for one second.
 */
using UnityEngine;

public class DisablingCanvasAndGuiText : MonoBehaviour {
	public GameObject[] GameObjectsWhichYouWantToDisable;
	public static  GameObject[] GameObjectsWhichYouWantToDisable_Ref;
	public GameObject CameraWhichYouWantToEnable;
	public static  GameObject CameraWhichYouWantToEnable_Ref;
	public GameObject RadiusTime;
	public static  GameObject RadiusTime_Ref;

	public static  DisablingCanvasAndGuiText DCAG;

	void Awake()
	{
		// Each new instance overwrites these statics, so the last one to run Awake is the one the
		// shared fields point at.
		DCAG = this;
		GameObjectsWhichYouWantToDisable_Ref = GameObjectsWhichYouWantToDisable;
		CameraWhichYouWantToEnable_Ref = CameraWhichYouWantToEnable;
		RadiusTime_Ref = this.RadiusTime;
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "PickingPoint" || col.gameObject.tag == "DroppingPoint") {
			for (int i = 0; i < GameObjectsWhichYouWantToDisable_Ref.Length; i++) {
				// Children 0 to 4 must each carry an RCCUIController, otherwise GetComponent
				// returns null and the assignment throws before the canvas is deactivated.
				if(GameObjectsWhichYouWantToDisable_Ref [i].gameObject.name == "RCCCanvas"){

					print("INSIDE CANVAS");

				GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (0).GetComponent<RCCUIController> ().pressing = false;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (1).GetComponent<RCCUIController> ().pressing = false;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (2).GetComponent<RCCUIController> ().pressing = false;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (3).GetComponent<RCCUIController> ().pressing = false;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (4).GetComponent<RCCUIController> ().pressing = false;


					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (0).GetComponent<RCCUIController> ().input = 0;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (1).GetComponent<RCCUIController> ().input = 0;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (2).GetComponent<RCCUIController> ().input = 0;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (3).GetComponent<RCCUIController> ().input = 0;
					GameObjectsWhichYouWantToDisable_Ref [i].transform.GetChild (4).GetComponent<RCCUIController> ().input = 0;
				}

				GameObjectsWhichYouWantToDisable_Ref [i].SetActive (false);
			}
			CameraWhichYouWantToEnable_Ref.gameObject.SetActive (true);
			// DisableFrontCamera is found by name one second later, so renaming that method
			// silently stops the camera from being hidden again.
			Invoke ("DisableFrontCamera", 1f);

		}

	}

	void DisableFrontCamera()
	{
		CameraWhichYouWantToEnable_Ref.gameObject.SetActive (false);
	}
}
