/*
 * Awake resets the shared NumberOfVisited count for each scene. A Player-tagged collider entering
 * activates the shared RadiusTime object and disables this BoxCollider, so it fires once.
 */
using UnityEngine;

public class HowMuchPassengerYouHaveToDrop : MonoBehaviour {
	public int NumberOfPassenter;
	public static int NumberOfVisited;
	void Awake()
	{
		NumberOfVisited = 0;
	}

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			DisablingCanvasAndGuiText.RadiusTime_Ref.gameObject.SetActive (true);
			GetComponent<BoxCollider> ().enabled = false;

		}
	}

}
