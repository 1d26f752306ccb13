/*
 * Keeps the driving UI hidden and the trucks frozen until the player presses this start button.
 * Start deactivates every listed object except the one named "RCCCanvas". That canvas stays
 * active, and only the Image on each of its direct children is switched off. On press, Update
 * restores time and the UI, hides the parent, and makes the trucks non-kinematic again.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnableAndDisableCanvas : MonoBehaviour
{
    


    //What we need to turn off for the game
    public GameObject[] CanvasObj;

    /// <summary>
    /// Only trucks active in the hierarchy are touched, and each one must have a Rigidbody.
    /// </summary>
    public GameObject[] Trucks;




    private void Awake()
    {
        
    }
    void Start()
    {
        // Invoke counts scaled time, so with Time.timeScale at 0 the call waits until time
        // resumes.
        Invoke("TurnOffSound", 1.0F);

        for (int i = 0; i < CanvasObj.Length; i++)
        {
            if (CanvasObj[i].gameObject.name == "RCCCanvas")
            {
                // A foreach over a Transform visits only direct children, so Images deeper in the
                // hierarchy are left as they are.
                foreach (Transform child in CanvasObj[i].transform)
                {
                    if (child.transform.GetComponent<Image>() != null)
                    {
                        child.transform.GetComponent<Image>().enabled = false;
                    }
                }
            }
            else
            {
                CanvasObj[i].gameObject.SetActive(false);
            }
        }
    }
    void Update()
    {
        if ((Input.GetMouseButton(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            
            // Sets game speed back to normal so physics and timers run.
            Time.timeScale = 1;
            EnableGameObj();
                // Deactivating the parent also deactivates this object, so Update stops after this
                // frame. The truck loop below still runs this once.
                transform.parent.gameObject.SetActive(false);
			
			for(int i = 0; i < Trucks.Length; i++)
			{
				if(Trucks[i].gameObject.activeInHierarchy)
				{
					Trucks[i].GetComponent<Rigidbody>().isKinematic = false;
				}
			} 
			
        }
		else
		{
			// Re-applied on every frame before the press, so the trucks cannot move before the
			// start.
			for(int i = 0; i < Trucks.Length; i++)
			{
				if(Trucks[i].gameObject.activeInHierarchy)
				{
					Trucks[i].GetComponent<Rigidbody>().isKinematic = true;
				}
			} 
		}
    }


    private void TurnOffSound()
    {
    }

    private void EnableGameObj()
    {
        print("ENABLE");
        for (int i = 0; i < CanvasObj.Length; i++)
        {
            if (CanvasObj[i].gameObject.name == "RCCCanvas")
            {
                foreach (Transform child in CanvasObj[i].transform)
                {
                    if ((child.transform.GetComponent<Image>() != null))
                    {
                        // The Handbrake, KMH, RPM and Camera children keep their Image disabled
                        // even after the start.
                        if((child.transform.gameObject.name != "Handbrake" && child.transform.gameObject.name != "KMH" && child.transform.gameObject.name != "RPM" && child.transform.gameObject.name != "Camera"))
                        {
                        child.transform.GetComponent<Image>().enabled = true;
                        }
                    }
                }
            }
            else
            {
                CanvasObj[i].SetActive(true);
            }
        }
    }
}
