/*
 * Assigns RoadTex as this object's material main texture at start.
 */
using UnityEngine;

public class SettingTexture : MonoBehaviour {

	public Texture RoadTex;
	// Use this for initialization
	void Start () {
		transform.GetComponent<Renderer> ().material.SetTexture("_MainTex",RoadTex);
	
	}

}
