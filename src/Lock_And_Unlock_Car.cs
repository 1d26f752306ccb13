/*
 * Each frame, sets this object's GUITexture to the Lock texture or clears it. The choice depends
 * on which car Button_Which_Show_Car_OneByOne.CarSelectedIndex points at and whether that car's
 * PlayerPrefs flag is 0.
 */
using UnityEngine;

public class Lock_And_Unlock_Car : MonoBehaviour {

    /// <summary>
    /// Shown over a locked car; assigning null clears the overlay.
    /// </summary>
    public Texture Lock;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Index 1 reads "Car2", 2 reads "Car3" and 3 reads "Car4", and a missing key reads as 0
        // and so shows Lock. Index 0 is never locked, and any other index leaves the texture as it
        // was.
        if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 1)
        {
            if (PlayerPrefs.GetInt("Car2") == 0)
            {
                transform.GetComponent<GUITexture>().texture = Lock;
            }
            else
            {
                transform.GetComponent<GUITexture>().texture = null;
            }
        }
        else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 2)
        {
            if (PlayerPrefs.GetInt("Car3") == 0)
            {
                transform.GetComponent<GUITexture>().texture = Lock;
            }
            else
            {
                transform.GetComponent<GUITexture>().texture = null;
            }
        }
        else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 3)
        {
            if (PlayerPrefs.GetInt("Car4") == 0)
            {
                transform.GetComponent<GUITexture>().texture = Lock;
            }
            else
            {
                transform.GetComponent<GUITexture>().texture = null;
            }
        }
        else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 0)
        {
            transform.GetComponent<GUITexture>().texture = null;
        }

	}
}
