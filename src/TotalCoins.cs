using UnityEngine;

public class TotalCoins : MonoBehaviour {

	// Use this for initialization
	void Start () {

		transform.GetComponent<GUIText> ().text="Total Coins: "+PlayerPrefs.GetInt("Coins");
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
