using UnityEngine;

public class StagesLockUnLockScript : MonoBehaviour {

	bool Once = true;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update()
	{
		if (Once == true) 
		{
		}
	}

}
