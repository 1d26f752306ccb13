/*
 * Switches the main menu to level selection the first frame it sees
 * MenuButtons.NextButtonIsPressed set, then clears that flag, and does so only once.
 */
using UnityEngine;

public class NextButtonIsPressed : MonoBehaviour
{
    public GameObject MainCanvas;
    public GameObject LevelSelection;
    private bool Once = true;
	void Start () {
	
	}
	
	void Update () {
        if (Once && MenuButtons.NextButtonIsPressed)
        {
            MainCanvas.SetActive(false);
            LevelSelection.SetActive (true);
            Once = false;
            MenuButtons.NextButtonIsPressed = false;
            
        }
	}
}
