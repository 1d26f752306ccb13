/*
 * Runs the passenger drop-off for the object named Chingchi and reacts when it touches water or
 * traffic. Two static five-entry tables describe the cabin: SittingPoint[i] holds a seat index
 * from 0 to 4, or -1 for an empty slot, and PassengerType[i] holds that slot's type string.
 * Entering a DroppingPoint trigger sets the shared Brake flag and schedules three timed steps:
 * freeze the body at 0.7 s, unload passengers at 2 s, then release the brake and restore the
 * hidden UI at 6 s. Unloading hides each seated model, spawns a walking copy outside and gives its
 * PathFollow a path folder.
 */
using UnityEngine;
//PassengerInfo
public class PassengerInfo : MonoBehaviour {

	/// <summary>
	/// Matches SittingPoint slot for slot; only the strings Proffessor, Civilian, Oldguy and Badguy
	/// produce a passenger when unloading.
	/// </summary>
	public static string[] PassengerType;
	/// <summary>
	/// Seat index per slot, with -1 meaning empty; unloading sets a slot back to -1 only when it
	/// actually spawned a passenger.
	/// </summary>
	public static int[] SittingPoint;
	public static int Counter;
	public static int TotalNumberOfPassenger;
	/// <summary>
	/// Passengers still to unload at the current drop point; it is set on entering the trigger and
	/// decremented once for each occupied slot visited, so it can go below zero.
	/// </summary>
	int HowMuchPassengerYouHaveToDropAtThisPoint;
	/// <summary>
	/// Prefabs indexed Proffessor 0, Civilian 1, Oldguy 2, Badguy 3; each must carry a PathFollow
	/// component, which is fetched without a null check.
	/// </summary>
	public GameObject[] Passenger;
	/// <summary>
	/// Each child of OutSidePoint is a path folder whose first child is the spawn spot;
	/// SeatedPassenger's children are grouped by type (Civilian 0, Proffessor 1, Oldguy 2, Badguy
	/// 3), with one grandchild per seat.
	/// </summary>
	public GameObject OutSidePoint,SeatedPassenger;
	void Awake(){
	}
	// Use this for initialization
	void Start () {
		// Resets the shared tables to five empty slots whenever a PassengerInfo starts, so entries
		// written before this Start runs are lost.
		PassengerType = new string[]{" "," "," "," "," "};
		SittingPoint = new int[] {-1,-1,-1,-1,-1};
		Counter = 0;
		HowMuchPassengerYouHaveToDropAtThisPoint = 0;

	}
	
	void OnTriggerEnter(Collider col){
		// Every branch below acts only on the object named Chingchi; other objects carrying this
		// script ignore their triggers.
		if(gameObject.name == "Chingchi"){
			if(col.gameObject.tag == "Water"){
				GetComponent<FadeScript>().enabled = true;

			}
			if(col.gameObject.tag == "DroppingPoint"){
				// Without a HowMuchPassengerYouHaveToDrop component the count defaults to 5, which
				// covers all five slots.
				if(col.GetComponent<HowMuchPassengerYouHaveToDrop>() != null){
					HowMuchPassengerYouHaveToDropAtThisPoint = col.GetComponent<HowMuchPassengerYouHaveToDrop>().NumberOfPassenter;
				}else{
				
					HowMuchPassengerYouHaveToDropAtThisPoint = 5;
				}

				PointsCollection.Brake = true;

				// The delays set the order: StopChinghi at 0.7 s freezes the body,
				// PassengerOutsideFunc at 2 s unloads while it is stopped, and DisableBrake at 6 s
				// frees it. Entering another drop point before these run queues a second set.
				Invoke("DisableBrake",6f);
				Invoke("StopChinghi",0.7f);
				Invoke("PassengerOutsideFunc",2f);
			}
			else 	if(col.gameObject.tag == "Traffic"){//ChingchiCrash
				if(gameObject.name != "TrafficDestroyer"){

						// Disables one MonoBehaviour on the hit object's parent unless that parent
						// is named PakistaniTruck; the traffic collider is expected to have a
						// parent transform.
						if(col.transform.parent.GetComponent<MonoBehaviour>() != null && col.transform.parent.gameObject.name != "PakistaniTruck"){
							col.transform.parent.GetComponent<MonoBehaviour>().enabled = false;
						}
					// A traffic hit then starts the same fade as touching water.
					GetComponent<FadeScript>().enabled = true;
					print("YAHHHHHHHHHHHOOOOOOOOOOO TRAAAAAAAAAFIIIIIIIIC");
				}
			}
		}
	}
	/// <summary>
	/// Reactivates the UI objects listed in DisablingCanvasAndGuiText; entries already destroyed
	/// compare equal to null in Unity and are skipped.
	/// </summary>
	void EnableCanvasAndGuitext(){
		for(int i = 0 ; i< DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref.Length ;i++){
			
			if(DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref[i] != null){
				DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref[i].SetActive(true);
			}
			
		}
	}
	void StopChinghi(){
			// Freezing X and Z position stops horizontal movement while leaving Y and rotation
			// free.
			transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
	}
	/// <summary>
	/// Last of the three timed steps: restores the UI, removes every Rigidbody constraint and
	/// clears Brake so driving can resume.
	/// </summary>
	void DisableBrake(){
		EnableCanvasAndGuitext();
		transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		PointsCollection.Brake = false;
	}
	void PassengerOutsideFunc(){
			GameObject inst = null;

		// Walks the five slots in order, so when the count runs short, slot order decides who gets
		// out, not seat number.
		for(int i =0 ; i <SittingPoint.Length ; i++){

			// Cleared for each slot so that a spawn from an earlier slot cannot trigger the path
			// setup below.
			inst = null;
			if(SittingPoint[i] != -1){
			

				// The five seat branches differ only in the grandchild hidden (the seat index) and
				// the outside folder used: seats 0 to 2 use folders 0 to 2, seat 3 uses folder 4
				// and seat 4 uses folder 3.
				if(SittingPoint[i] == 0){

					if(PassengerType[i] == "Proffessor"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
						// Hides the seated Proffessor model at seat 0 and spawns the matching
						// prefab at the first child of folder 0.
						SeatedPassenger.transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
						inst = Instantiate(Passenger[0].gameObject,OutSidePoint.transform.GetChild(0).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Civilian"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
							inst = Instantiate(Passenger[1].gameObject,OutSidePoint.transform.GetChild(0).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Oldguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
							inst = Instantiate(Passenger[2].gameObject,OutSidePoint.transform.GetChild(0).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;

						}
					}else if(PassengerType[i] == "Badguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
							inst = Instantiate(Passenger[3].gameObject,OutSidePoint.transform.GetChild(0).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}
					// A slot is emptied only if a passenger spawned; an unknown type string leaves
					// the slot occupied but still uses up one from the count.
					if(HowMuchPassengerYouHaveToDropAtThisPoint > 0 && inst != null){
						SittingPoint[i] = -1;
						// GetComponentsInChildren includes the folder's own Transform at index 0,
						// so currentPoint 1 starts the walk at the folder's first child, which is
						// the spawn spot.
						inst.GetComponent<PathFollow>().currentPoint = 1;
						inst.GetComponent<PathFollow>().PathFolder = OutSidePoint.transform.GetChild(0);
						inst.GetComponent<PathFollow>().path = inst.GetComponent<PathFollow>().PathFolder.GetComponentsInChildren<Transform>();
					}

			// Decrements for every occupied slot. Example: a count of 2 with three occupied slots
			// spawns the first two (count 2, then 1), skips the third and ends at -1.
			HowMuchPassengerYouHaveToDropAtThisPoint --;
				}
				else 	if(SittingPoint[i] == 1){
					
					if(PassengerType[i] == "Proffessor"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
							inst = Instantiate(Passenger[0].gameObject,OutSidePoint.transform.GetChild(1).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Civilian"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
							inst = Instantiate(Passenger[1].gameObject,OutSidePoint.transform.GetChild(1).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Oldguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
							inst = Instantiate(Passenger[2].gameObject,OutSidePoint.transform.GetChild(1).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Badguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(3).transform.GetChild(1).gameObject.SetActive(false);
							inst = Instantiate(Passenger[3].gameObject,OutSidePoint.transform.GetChild(1).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}
					if(HowMuchPassengerYouHaveToDropAtThisPoint > 0 && inst != null){
						SittingPoint[i] = -1;
						inst.GetComponent<PathFollow>().currentPoint = 1;
						inst.GetComponent<PathFollow>().PathFolder = OutSidePoint.transform.GetChild(1);
						inst.GetComponent<PathFollow>().path = inst.GetComponent<PathFollow>().PathFolder.GetComponentsInChildren<Transform>();
					}
					
				HowMuchPassengerYouHaveToDropAtThisPoint --;
				}

				else 	if(SittingPoint[i] == 2){
					print("Name: "+ PassengerType[i]);
					
					if(PassengerType[i] == "Proffessor"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(1).transform.GetChild(2).gameObject.SetActive(false);
							inst = Instantiate(Passenger[0].gameObject,OutSidePoint.transform.GetChild(2).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Civilian"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);
							inst = Instantiate(Passenger[1].gameObject,OutSidePoint.transform.GetChild(2).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Oldguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(false);
							inst = Instantiate(Passenger[2].gameObject,OutSidePoint.transform.GetChild(2).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Badguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(3).transform.GetChild(2).gameObject.SetActive(false);
							inst = Instantiate(Passenger[3].gameObject,OutSidePoint.transform.GetChild(2).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}
					if(HowMuchPassengerYouHaveToDropAtThisPoint > 0 && inst != null){
						SittingPoint[i] = -1;
						inst.GetComponent<PathFollow>().currentPoint = 1;
						inst.GetComponent<PathFollow>().PathFolder = OutSidePoint.transform.GetChild(2);
						inst.GetComponent<PathFollow>().path = inst.GetComponent<PathFollow>().PathFolder.GetComponentsInChildren<Transform>();
					}
				HowMuchPassengerYouHaveToDropAtThisPoint --;
				}
				else 	if(SittingPoint[i] == 3){
					
					
					if(PassengerType[i] == "Proffessor"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(1).transform.GetChild(3).gameObject.SetActive(false);
							// Seat 3 spawns at folder 4, not folder 3.
							inst = Instantiate(Passenger[0].gameObject,OutSidePoint.transform.GetChild(4).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Civilian"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(false);
							inst = Instantiate(Passenger[1].gameObject,OutSidePoint.transform.GetChild(4).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Oldguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(false);
							inst = Instantiate(Passenger[2].gameObject,OutSidePoint.transform.GetChild(4).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Badguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(3).transform.GetChild(3).gameObject.SetActive(false);
							inst = Instantiate(Passenger[3].gameObject,OutSidePoint.transform.GetChild(4).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}
					if(HowMuchPassengerYouHaveToDropAtThisPoint > 0 && inst  != null){
						SittingPoint[i] = -1;
						inst.GetComponent<PathFollow>().currentPoint = 1;
						inst.GetComponent<PathFollow>().PathFolder = OutSidePoint.transform.GetChild(4);
						inst.GetComponent<PathFollow>().path = inst.GetComponent<PathFollow>().PathFolder.GetComponentsInChildren<Transform>();
					}
					HowMuchPassengerYouHaveToDropAtThisPoint --;
				}
				else 	if(SittingPoint[i] == 4){
					print(PassengerType[i]);
					
					if(PassengerType[i] == "Proffessor"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(1).transform.GetChild(4).gameObject.SetActive(false);
							// Seat 4 spawns at folder 3.
							inst = Instantiate(Passenger[0].gameObject,OutSidePoint.transform.GetChild(3).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Civilian"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
							inst = Instantiate(Passenger[1].gameObject,OutSidePoint.transform.GetChild(3).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Oldguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(2).transform.GetChild(4).gameObject.SetActive(false);
							inst = Instantiate(Passenger[2].gameObject,OutSidePoint.transform.GetChild(3).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}else if(PassengerType[i] == "Badguy"){
						if(HowMuchPassengerYouHaveToDropAtThisPoint > 0){
							SeatedPassenger.transform.GetChild(3).transform.GetChild(4).gameObject.SetActive(false);
							inst = Instantiate(Passenger[3].gameObject,OutSidePoint.transform.GetChild(3).transform.GetChild(0).transform.position,Quaternion.identity) as GameObject;
						}
					}
					if(HowMuchPassengerYouHaveToDropAtThisPoint > 0 && inst != null  ){
						SittingPoint[i] = -1;
						inst.GetComponent<PathFollow>().currentPoint = 1;
						// Only seat 4's passenger gets a fixed speed of 5; all others keep the
						// prefab's speed.
						inst.GetComponent<PathFollow>().speed = 5f;
						inst.GetComponent<PathFollow>().PathFolder = OutSidePoint.transform.GetChild(3);
						inst.GetComponent<PathFollow>().path = inst.GetComponent<PathFollow>().PathFolder.GetComponentsInChildren<Transform>();
					}
					HowMuchPassengerYouHaveToDropAtThisPoint --;


				}
			
			}

	
		}
	
	
	}
}
