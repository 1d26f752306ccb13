/*
 * Runs refuelling while FuelBarScript.FillFuel is set. Each frame it replays PressHandle and
 * schedules StartInsertingFuel one second ahead, which hides the listed objects and tops up the
 * bar. When the bar is full, it clears the flag and plays FuelhandleExit. A second later,
 * DisableFun restores the objects, releases the car and brake, and deactivates the parent.
 */
using UnityEngine;

public class InsertingFuel : MonoBehaviour {
	public GameObject[] ForDisablingAndEnabling;
	public GameObject FuelBarObj;
	public static bool RunCar =false;
	// Update is called once per frame
	void Update () {
		if (FuelBarScript.FillFuel) {
			GetComponent<Animator> ().Play ("PressHandle");
			Invoke ("StartInsertingFuel", 1.0f);

		}
	}
	void DisableFun()
	{
		RCCCarControllerV2.CarStop = false;
		Enabling ();
		PointsCollection.Brake = false;
		RunCar = true;
		this.transform.parent.gameObject.SetActive (false);
	}

	void FillFuel(){
		print ("YAHOO");
			FuelBarScript.FillFuel = true;
	}
	void Enabling()
	{
		for (int i = 0; i < ForDisablingAndEnabling.Length; i++) {
			ForDisablingAndEnabling [i].gameObject.SetActive (true);
		}
	}
	void Disabling()
	{
		for (int i = 0; i < ForDisablingAndEnabling.Length; i++) {
			ForDisablingAndEnabling [i].gameObject.SetActive (false);
		}
	}
	void StartInsertingFuel(){
		if (!FuelBarScript.FillFuel)
			return;
		Disabling ();
		// One call lands per frame, so at 0.1 per second an empty bar needs about ten seconds to
		// fill.
		FuelBarObj.GetComponent<FuelBarScript> ().FuelBar.fillAmount += 0.1f * Time.deltaTime;
		if (FuelBarObj.GetComponent<FuelBarScript> ().FuelBar.fillAmount >= 1) {
			FuelBarScript.FillFuel = false;
			GetComponent<Animator> ().Play ("FuelhandleExit");
			Invoke ("DisableFun", 1.0f);
		}
	}
}
