/*
 * Resets the time scale so the two-second delayed load of MainMenu actually runs.
 */
using UnityEngine;


public class LoadToMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
        Time.timeScale = 1;
        Invoke("LoadLevel",2.0f);	
	}

    void LoadLevel()
    {
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }


}
