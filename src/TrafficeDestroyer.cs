using UnityEngine;

public class TrafficeDestroyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == 16) 
		{
			print("Destroyyyyyyyyyyyyyyyyyyyyyyyyyedddddddddddddddddddd");
			Destroy(col.gameObject);
		}
	}
}
