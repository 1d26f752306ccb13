/*
 * Holds shared level state: Awake stores the loaded scene's name for restarting and resets Brake
 * and Index, Start makes the first point the current Object, and PointCollision reads the panel
 * and camera fields.
 */
using UnityEngine;

public class PointsCollection : MonoBehaviour {
	
	public GameObject[] Points;
	public static int Index;
	public static GameObject Object = null;
	public static bool Brake;
	public GameObject LevelComplete;

	public GameObject Car1Cam1;
	public GameObject Car2Cam2;
	public GameObject Car3Cam3;
	public GameObject Car4Cam4;
	public GameObject[] DisableObject_WhenLevelCompletes;

	void Awake(){
		PlayerPrefs.SetString("RestartLevelName", Application.loadedLevelName);
		Brake = false; 
		Index = 0;
	}
	// Use this for initialization
	void Start () {
		Object = Points[0];
	}
	
	void OnTriggerEnter(Collider col){
				print(col.gameObject.name);
	}
	
	
	void OnCollisionEnter(Collision col){
		print(col.gameObject.name);
	}
}
