/*
 * Enables the barrier's Animator when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class RunBarrierAnimation : MonoBehaviour {

	public GameObject BarrierAnimation;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			BarrierAnimation.GetComponent<Animator> ().enabled = true;
		}
	
	}
}
