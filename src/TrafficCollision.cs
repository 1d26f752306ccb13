/*
 * When a Traffic-tagged collider enters, disables its first MonoBehaviour, adds a Rigidbody, makes
 * its BoxCollider solid and enables this object's FadeScript.
 */
using UnityEngine;

public class TrafficCollision : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Traffic") 
		{

			col.gameObject.GetComponent<MonoBehaviour>().enabled=false;
			col.gameObject.AddComponent<Rigidbody>();
			
			gameObject.GetComponent<FadeScript>().enabled=true;

            col.gameObject.GetComponent<BoxCollider>().isTrigger = false;
        }


	}

}
