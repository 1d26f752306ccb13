/*
 * Destroys the grandparent object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class DestroyTraffic : MonoBehaviour 
{
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			Destroy(transform.parent.parent.gameObject);
		}
	}
}
