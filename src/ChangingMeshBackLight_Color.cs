/*
 * Sets this mesh's material colour once at start: red if Red is ticked, otherwise yellow if Yellow
 * is ticked, otherwise unchanged. Red wins when both are set.
 */
using UnityEngine;

public class ChangingMeshBackLight_Color : MonoBehaviour 
{
	public bool Red,Yellow;
	
	// Use this for initialization
	void Start () 
	{
		if (Red) {
			GetComponent<MeshRenderer>().material.color = Color.red;
				} 
		else if(Yellow) {
			GetComponent<MeshRenderer>().material.color = Color.yellow;
				}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
