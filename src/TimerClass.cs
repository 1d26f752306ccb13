/*
 * Runs a per-stage countdown shown on this object's GUIText. Awake picks the starting seconds from
 * LevelSelected and disables FadeScript. Start schedules decreaseTimeRemaining once per second
 * after a one-second delay. Update formats the time as minutes:seconds, and at zero it sets
 * TimerOver, saves the current scene as RestartLevelName and enables FadeScript.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {

	float time;
	public static bool TimerOver = false;
	public static  bool PackageIsDropped;
	int minutes;
	int seconds;
	string now;
	int TotalPackage=0;

	// Use this for initialization
	void Awake () {


		// Any LevelSelected outside 1 to 15 leaves time at 0, so Update treats the timer as over
		// on the first frame.
		if (PlayerPrefs.GetInt ("LevelSelected") == 1) 
		{
			time = 120f;
		
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 2) 
		{
			time = 160f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 3) 
		{
			time = 190f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 4) 
		{
			time = 170f;
			
		}
		else if (PlayerPrefs.GetInt ("LevelSelected") == 5) 
		{
			time = 200f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 6) 
		{
			time = 210f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 7) 
		{
			time = 220f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 8) 
		{
			time = 240f;
			
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 9) 
		{
			time = 260f;
			
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 10) 
		{
			time = 220f;
			
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 11) 
		{
			time = 210f;
			
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 12) 
		{
			time = 120f;
			
		}else if (PlayerPrefs.GetInt ("LevelSelected") == 13) 
		{
			time = 260f;
			
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 14) 
		{
			time = 280f;
			
		} else if (PlayerPrefs.GetInt ("LevelSelected") == 15) 
		{
			time = 300f;
			
		}
		
		gameObject.GetComponent<FadeScript>().enabled=false;
	
	
	}
	void Start () {
		minutes = Mathf.FloorToInt (time / 60F);
		// Example: a time of 190 gives 3 minutes and 190 - 180 = 10 seconds, shown as 3:10.
		seconds = Mathf.FloorToInt (time - minutes * 60);
		
		InvokeRepeating ("decreaseTimeRemaining", 1.0F, 1.0F);

	}
	
	// Update is called once per frame
	void Update () {


		// Exact equality works because time starts at a whole number and drops by exactly 1 per
		// call.
		if (time == 0F) 
		{
			TimerOver=true;
			PlayerPrefs.SetString("RestartLevelName",Application.loadedLevelName);
			gameObject.GetComponent<FadeScript>().enabled=true;

		}
		
		
		minutes = Mathf.FloorToInt (time / 60F);
		seconds = Mathf.FloorToInt (time - minutes * 60);
		
		now = string.Format("{0:0}:{1:00}", minutes, seconds);   
		transform.gameObject.GetComponent<GUIText> ().text = now;  
	}
	void decreaseTimeRemaining()
	{
		time--;
		
		minutes = Mathf.FloorToInt (time / 60F);
		seconds = Mathf.FloorToInt (time - minutes * 60);
		
		now = string.Format("{0:0}:{1:00}", minutes, seconds);  
	}
	

}
