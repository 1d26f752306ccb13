/*
 * Logs on every frame whether this object's Renderer is currently visible to any camera.
 */
using UnityEngine;

public class ModelBecomeVisible : MonoBehaviour {

    void Update()
    {
		if (transform.GetComponent<Renderer> ().isVisible) {
			print ("Found!");
		} else {
			print ("Lost!");		
		}
    }
}
