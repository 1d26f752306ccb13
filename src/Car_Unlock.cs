/*
 * Shows the chosen vehicle at scene start. The choice comes from SelectCar.SelectChingchiValue,
 * and a car is shown only when its PlayerPrefs key ("Car1" to "Car3") is nonzero. The branches are
 * tried in order and the first match wins. When none matches, nothing is changed and the cars keep
 * the state the scene gave them. A value of 4 with "Car4" set hides all three cars.
 */
using UnityEngine;

public class Car_Unlock : MonoBehaviour {

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
	// Use this for initialization
	void Start () {
		
		// A missing key reads as 0, so a car that was never stored counts as locked and its branch
		// is skipped.
		if(PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1 )
		{
			print("Car-----------------1");
			
			Car1.gameObject.SetActive(true);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			
		}
		else if(PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
		{
			print("Car-----------------2");
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(true);
			Car3.gameObject.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Car3") != 0  && SelectCar.SelectChingchiValue == 3)
		{
			print("Car-----------------3");
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Car4") != 0  && SelectCar.SelectChingchiValue == 4)
		{
			print("Car-----------------3");
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
		}
    }
    
}
