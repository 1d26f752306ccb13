/*
 * On Awake, deactivates then reactivates every direct child, and on Start sets its own object
 * active.
 */
using UnityEngine;

public class EnableMap : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		foreach (Transform T in transform) {
			T.gameObject.SetActive (false);	
		}
		foreach (Transform T in transform) {
			T.gameObject.SetActive (true);	
		}

	}
	

	void Start () {
		this.gameObject.SetActive (true);
	}

}
