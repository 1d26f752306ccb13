using UnityEngine;

public class CheckingChingchiOnTheGroundOrNot : MonoBehaviour 
{
	public GameObject Passenger;
	public bool OnTheGround = true;
	// Use this for initialization
	void Start () 
	{
		OnTheGround = true;
	}
	// Update is called once per frame
	void Update () 
	{

	}
	void OnTriggerStay(Collider col)
	{
		//This is statement for the first trigger collider
		if(this.transform.gameObject.name == "CheckingChingchiOnTheGroundOrNot")
		{
			//The object on the twelfth layer is the RCC Object.
			if(col.gameObject.layer == 12)
			{
				OnTheGround = true;
			}
		}
		//This is statement for the second trigger collider
		else
		{
			if(col.gameObject.layer == 12)
			{
				//After two seconds, enable FadeScript
				Invoke("EnableFadeScript",2.0f);

				foreach(Transform Root in Passenger.transform)
				{
					foreach(Transform Values in Root.transform)
					{
						if(Values.transform.gameObject.activeInHierarchy)
						{
							Values.GetComponent <RagdollHandler>().goRagdoll = false;
						}
					}
				}
			}
		}


	}
	void OnTriggerExit(Collider col)
	{
		if(this.transform.gameObject.name == "CheckingChingchiOnTheGroundOrNot")
		{
			//The object on the twelfth layer is the RCC Object.
			if(col.gameObject.layer == 12)
			{
				OnTheGround = false;
				Invoke("DropPassenger",2.0f);
			}
		}
	}

	void DropPassenger()
	{
		if(!OnTheGround)
		{
			//After two seconds, enable FadeScript
			Invoke("EnableFadeScript",2.0f);

			foreach(Transform Root in Passenger.transform)
			{
				foreach(Transform Values in Root.transform)
				{
					if(Values.transform.gameObject.activeInHierarchy)
					{
						Values.GetComponent <RagdollHandler>().goRagdoll = false;
					}
				}
			}
		}
	}

	void EnableFadeScript()
	{
		GetComponent<FadeScript> ().enabled = true;
	}

}
