/*
 * Resets a shared star count to three and shows the extra star objects only when the count allows.
 */
using UnityEngine;
public class StarHandler : MonoBehaviour
{
	public bool Star1, Star2, Star3;
	public GameObject Star2_Obj;
	public GameObject Star3_Obj;
	public static int Star;

	public void Awake()
	{
		Star = 3;
	}

	public void Star2_Active()
	{
		if(Star > 1)
			Star2_Obj.SetActive(true);
	}

	public void Star3_Active()
	{
		if (Star > 2)
			Star3_Obj.SetActive(true);
	}


}
