/*
 * Enables PathFollow on the grandparent when seen, then destroys that grandparent once it has been
 * seen and leaves view.
 */
using UnityEngine;

public class EnablePathFollow : MonoBehaviour {
	bool Once;

	// Update is called once per frame
	void Update () {

	}
	void OnBecameVisible()
	{
		this.transform.parent.parent.transform.GetComponent<PathFollow> ().enabled = true;
		Once = true;
	}
	void OnBecameInvisible()
	{
		if (Once) {
			Destroy (this.transform.parent.parent.gameObject);
		}

	}
}
