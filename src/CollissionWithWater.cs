using UnityEngine;

public class CollissionWithWater : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			RCCCarControllerV2.RunSound = false;
			GetComponent<FadeScript>().enabled = true;
		}
	}
}
