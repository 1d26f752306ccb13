/*
 * Moves the player car to a start point chosen by the saved level number. Start reads
 * "LevelSelected" from PlayerPrefs and, for levels 1–12, sets Car1's position and Euler rotation
 * to one of five fixed pairs, several of which are shared by more than one level. Any other value,
 * including the 0 returned when the key is absent, leaves the car where the scene placed it. Car1
 * must be assigned in the inspector.
 */
using UnityEngine;

public class CarSpawnPosition : MonoBehaviour {
	
	

	public GameObject Car1;
	// Use this for initialization
	void Awake () {
		
	}
	void Start()
	{
		
		// The checks are separate ifs that each read PlayerPrefs again. Since they test distinct
		// values, at most one branch runs.
		if(PlayerPrefs.GetInt("LevelSelected") == 1)
		{
			// Unity wraps the yaw of 440.6 and reads it back as 80.6 degrees. The X and Z tilt
			// values are the same in every branch; only the position and the yaw differ between
			// levels.
			Vector3 NewPosition = new Vector3(974.57f, 47f, 717.21f);
			Vector3 newRotation = new Vector3(.2245636f, 440.6f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 2)
		{
			// Levels 2, 6, 9 and 12 all use this same pair. The yaw of -95.94 is read back as
			// 264.06.
			Vector3 NewPosition = new Vector3(1077.94f, 46f, 436.8f);
			Vector3 newRotation = new Vector3(.2245636f, -95.94f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 3)
		{
			// Levels 3 and 10 share this pair.
			Vector3 NewPosition = new Vector3(307.22f, 46.4f, 734.57f);
			Vector3 newRotation = new Vector3(.2245636f, 158.6f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 4)
		{
			// Levels 4 and 8 share this pair.
			Vector3 NewPosition = new Vector3(268.2f, 46f, 923.3f);
			Vector3 newRotation = new Vector3(.2245636f, 56.8f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 5)
		{
			// Levels 5, 7 and 11 share this pair.
			Vector3 NewPosition = new Vector3(505.98f, 46f, 259f);
			Vector3 newRotation = new Vector3(.2245636f, 196.9f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 6)
		{
			Vector3 NewPosition = new Vector3(1077.94f, 46f, 436.8f);
			Vector3 newRotation = new Vector3(.2245636f, -95.94f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 7)
		{
			Vector3 NewPosition = new Vector3(505.98f, 46f, 259f);
			Vector3 newRotation = new Vector3(.2245636f, 196.9f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 8)
		{
			Vector3 NewPosition = new Vector3(268.2f, 46f, 923.3f);
			Vector3 newRotation = new Vector3(.2245636f, 56.8f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 9)
		{
			Vector3 NewPosition = new Vector3(1077.94f, 46f, 436.8f);
			Vector3 newRotation = new Vector3(.2245636f, -95.94f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 10)
		{
			Vector3 NewPosition = new Vector3(307.22f, 46.4f, 734.57f);
			Vector3 newRotation = new Vector3(.2245636f, 158.6f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 11)
		{
			Vector3 NewPosition = new Vector3(505.98f, 46f, 259f);
			Vector3 newRotation = new Vector3(.2245636f, 196.9f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		if(PlayerPrefs.GetInt("LevelSelected") == 12)
		{
			Vector3 NewPosition = new Vector3(1077.94f, 46f, 436.8f);
			Vector3 newRotation = new Vector3(.2245636f, -95.94f, .1599274f);
			Car1.transform.position = NewPosition;
			Car1.transform.eulerAngles = newRotation;
		}
		
		

    }
}
