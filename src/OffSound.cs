/*
 * Mutes vehicle sound by clearing RCCCarControllerV2.RunSound when this object starts while
 * active.
 */
using UnityEngine;

public class OffSound : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		if (gameObject.activeInHierarchy) {
			RCCCarControllerV2.RunSound = false;
				}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
