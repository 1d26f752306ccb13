/*
 * When a Player-tagged collider enters, sets PointsCollection.Brake, then 0.3 s later freezes that
 * vehicle's X and Z movement and shows TouchToFill; CarRun lifts the constraints and clears both
 * stop flags.
 */
using UnityEngine;

public class RickshawPicking : MonoBehaviour {

	public GameObject TouchToFill;
	public static GameObject TouchToFillRef;
	Transform colRef;
	public static Transform colRefRef;
	void Awake()
	{
		// Only a non-null Inspector value overwrites the static reference, so an instance without
		// one keeps the earlier reference.
		if (TouchToFill != null) {
			TouchToFillRef = TouchToFill;
		}
	}
	// Use this for initialization
	void Start () {

		colRef = null;

	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            colRef = col.transform.root.gameObject.transform;
            colRefRef = colRef;
            PointsCollection.Brake = true;
            Invoke("CarIsStopped", 0.3f);
        }
    }

	void CarIsStopped()
	{
		colRef.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
		TouchToFillRef.gameObject.SetActive (true);

	}
	void CarRun()
    {
        colRef.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        PointsCollection.Brake = false;
        RCCCarControllerV2.CarStop = false;
    }
    
}
