/*
 * Each frame casts a ray up to 100 units along this object's forward axis, limited to LayerMask
 * LM, and shows both sand particle objects while it hits, otherwise hiding them.
 */
using UnityEngine;

public class raycastEmiiterForCheckingRoad : MonoBehaviour {

	public LayerMask LM;
	public GameObject SandParticle,SandParticle2;
	RaycastHit hit;
	Ray ray;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (Physics.Raycast (transform.position, transform.forward, out hit, 100,LM)) 
		{

			SandParticle.gameObject.SetActive(true);
			SandParticle2.gameObject.SetActive(true);

		} else {
			SandParticle.gameObject.SetActive(false);
			SandParticle2.gameObject.SetActive(false);
				}
	}

}
