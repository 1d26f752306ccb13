/*
 * Shows SandParticle while this object, when named Whl HD RL or Whl HD RL001, stays inside a layer
 * 9 trigger, and hides it when that trigger is exited.
 */
using UnityEngine;

public class WheelCollisionParticle : MonoBehaviour {

	public GameObject SandParticle;
	void OnTriggerStay(Collider col)
	{
		print (col.gameObject.name);
		if (gameObject.name == "Whl HD RL" || gameObject.name=="Whl HD RL001") 
		{
		
			if (col.gameObject.layer == 9) 
			{
				SandParticle.gameObject.SetActive (true);
			}
		}
	}
	void OnTriggerExit(Collider col)
	{



		if (gameObject.name == "Whl HD RL" || gameObject.name=="Whl HD RL001") 
		{
			if (col.gameObject.layer == 9) 
			{
				SandParticle.gameObject.SetActive (false);
			}

		}
	}
}
