using UnityEngine;

public class GameObjectAcitve : MonoBehaviour {
	public GameObject DisableGameObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (gameObject.activeInHierarchy && DisableGameObj != null) {
			DisableGameObj.SetActive (false);
		}

	
	}
}
