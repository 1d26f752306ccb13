/*
 * Holds the car still at a fuel pump: an object named Body entering the trigger records its root
 * car and starts fuelling, and Brake stays on until that car's speed falls to 0.005 or less, when
 * the fuel handle appears.
 */
using UnityEngine;

public class PatrolPump : MonoBehaviour {
	public static bool FillFuel = false;
	public GameObject JeepRef;
	bool RunUpdate;
	public GameObject FuelHandle;

	void Update(){
		if(RunUpdate){
			PointsCollection.Brake = true;
				
				if(JeepRef.GetComponent<RCCCarControllerV2>().speed <= 0.005){
					RunUpdate = false;
				PointsCollection.Brake = true;
				FuelHandle.gameObject.SetActive(true);
			}
		}
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.name == "Body"){
			RunUpdate = true;
			JeepRef = col.transform.root.gameObject;
			FuelBarScript.FillFuel = true;
		}
		}
}
