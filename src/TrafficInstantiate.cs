using UnityEngine;

public class TrafficInstantiate : MonoBehaviour {

	public GameObject[] Traffic;
	// Use this for initialization
	void Start () {
	

	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Path") 
		{
			


		}
	}

}
