/*
 * Marks the finish point of a level. When the Player enters, it advances the shared point Index,
 * destroys the UI objects listed in DisablingCanvasAndGuiText, hides its first child and runs
 * Complete two seconds later. Complete saves level progress in PlayerPrefs, freezes the vehicle
 * and shows the LevelComplete panel of the parent PointsCollection. CameraChanging switches to the
 * active car's camera and hides the parent's list of level-complete objects.
 */
using UnityEngine;

public class PointCollision : MonoBehaviour {


	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Player"){
				// Index is the shared counter that PointsCollection resets to 0 in its Awake.
				PointsCollection.Index ++;
			for(int i = 0  ;i < DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref.Length;i ++){

				// These objects are destroyed rather than deactivated, so PassengerInfo's
				// reactivation skips them from then on.
				Destroy(DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref[i]);
			}
			// Complete runs two seconds after entry; the first child hidden next must exist.
			Invoke("Complete",2f);
			transform.GetChild(0).gameObject.SetActive(false);
		}
	}
	void Complete(){
		ButtonScript.ShowStartApp = false;
		// Unlocks the next level only when the level just finished (LevelSelected) is exactly one
		// above the stored WhichLevel. For example, WhichLevel 3 with LevelSelected 4 stores 4,
		// while replaying LevelSelected 2 leaves 3. The chain stops at 15, and keys that are not
		// set read as 0.
		if(PlayerPrefs.GetInt("WhichLevel" )== 0 && PlayerPrefs.GetInt("LevelSelected" )== 1){
			PlayerPrefs.SetInt("WhichLevel",1);
		}else if(PlayerPrefs.GetInt("WhichLevel" )== 1 && PlayerPrefs.GetInt("LevelSelected" )== 2){
			PlayerPrefs.SetInt("WhichLevel",2);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 2 && PlayerPrefs.GetInt("LevelSelected" )== 3){
			PlayerPrefs.SetInt("WhichLevel",3);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 3 && PlayerPrefs.GetInt("LevelSelected" )== 4){
			PlayerPrefs.SetInt("WhichLevel",4);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 4 && PlayerPrefs.GetInt("LevelSelected" )== 5){
			PlayerPrefs.SetInt("WhichLevel",5);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 5 && PlayerPrefs.GetInt("LevelSelected" )== 6){
			PlayerPrefs.SetInt("WhichLevel",6);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 6 && PlayerPrefs.GetInt("LevelSelected" )== 7){
			PlayerPrefs.SetInt("WhichLevel",7);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 7 && PlayerPrefs.GetInt("LevelSelected" )== 8){
			PlayerPrefs.SetInt("WhichLevel",8);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 8 && PlayerPrefs.GetInt("LevelSelected" )== 9){
			PlayerPrefs.SetInt("WhichLevel",9);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 9 && PlayerPrefs.GetInt("LevelSelected" )== 10){
			PlayerPrefs.SetInt("WhichLevel",10);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 10 && PlayerPrefs.GetInt("LevelSelected" )== 11){
			PlayerPrefs.SetInt("WhichLevel",11);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 11 && PlayerPrefs.GetInt("LevelSelected" )== 12){
			PlayerPrefs.SetInt("WhichLevel",12);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 12 && PlayerPrefs.GetInt("LevelSelected" )== 13){
			PlayerPrefs.SetInt("WhichLevel",13);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 13 && PlayerPrefs.GetInt("LevelSelected" )== 14){
			PlayerPrefs.SetInt("WhichLevel",14);
		}
		else if(PlayerPrefs.GetInt("WhichLevel" )== 14 && PlayerPrefs.GetInt("LevelSelected" )== 15){
			PlayerPrefs.SetInt("WhichLevel",15);
		}

		RCCCarControllerV2.RunSound = false;
		// Freezing every constraint on the ChingchiLoader body holds the vehicle in place behind
		// the panel.
		RCCCarControllerV2.ChingchiLoader.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		transform.parent.GetComponent<PointsCollection>().LevelComplete.gameObject.SetActive(true);
		DisablingCanvasAndGuiText.RadiusTime_Ref.gameObject.SetActive(false);
		Radio.Instance.gameObject.SetActive(false);
		// Brake stays on and this point deactivates itself, so its trigger cannot fire again.
		PointsCollection.Brake = true;
		gameObject.SetActive(false);
		for(int i = 0  ;i < DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref.Length;i ++){
			
			Destroy(DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref[i]);
		}
	}
	void CameraChanging(){
		// Checks the car cameras in order from 1 to 4 and uses the first whose parent is active in
		// the hierarchy: engine sound is stopped, and that camera is activated with its
		// AudioListener off and CameraRotation on.
		if(transform.parent.GetComponent<PointsCollection>().Car1Cam1.transform.parent.gameObject.activeInHierarchy){
			RCCCarControllerV2.RunSound = false;
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.SetActive(true);
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<AudioListener>().enabled = false;
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<CameraRotation>().enabled = true;
		}else if(transform.parent.GetComponent<PointsCollection>().Car2Cam2.transform.parent.gameObject.activeInHierarchy){
			RCCCarControllerV2.RunSound = false;
			transform.parent.GetComponent<PointsCollection>().Car2Cam2.SetActive(true);
			transform.parent.GetComponent<PointsCollection>().Car2Cam2.GetComponent<AudioListener>().enabled = false;
			transform.parent.GetComponent<PointsCollection>().Car2Cam2.GetComponent<CameraRotation>().enabled = true;
		}else if(transform.parent.parent.GetComponent<PointsCollection>().Car3Cam3.transform.parent.gameObject.activeInHierarchy){
			RCCCarControllerV2.RunSound = false;
			transform.parent.GetComponent<PointsCollection>().Car3Cam3.SetActive(true);
			transform.parent.GetComponent<PointsCollection>().Car3Cam3.GetComponent<AudioListener>().enabled = false;
			transform.parent.GetComponent<PointsCollection>().Car3Cam3.GetComponent<CameraRotation>().enabled = true;
		}else if(transform.parent.parent.GetComponent<PointsCollection>().Car4Cam4.transform.parent.gameObject.activeInHierarchy){
			RCCCarControllerV2.RunSound = false;
			transform.parent.GetComponent<PointsCollection>().Car4Cam4.SetActive(true);
			transform.parent.GetComponent<PointsCollection>().Car4Cam4.GetComponent<AudioListener>().enabled = false;
			transform.parent.GetComponent<PointsCollection>().Car4Cam4.GetComponent<CameraRotation>().enabled = true;
		}
		// Afterwards deactivates every object in DisableObject_WhenLevelCompletes.
		for(int i = 0 ; i <transform.parent.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes.Length ; i ++){
			transform.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes[i].gameObject.SetActive(false);
		}
	}
}
