using UnityEngine;
//RateUsPanelShowOrNot
public class RateUsPanelShowOrNot : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt("ShowRateUsPanel") != 0){
			Destroy(gameObject);
		}
	}
}
