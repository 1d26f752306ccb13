/*
 * Moves this object between three horizontal positions every half second to animate loading dots.
 */
using UnityEngine;

public class Loading_Dot_Animation : MonoBehaviour 
{
	Vector3 TempPos;

	private bool First = true, Second, Third;

	// Use this for initialization
	void Start () 
	{
		TempPos = transform.localPosition;
		InvokeRepeating ("Change_Dot_Postion", 0.5f, 0.5f);
	}

	/// <summary>
	/// Moves x through 0, 253 and 501 and then back to 0, keeping y and z. The first call, at 0.5
	/// s, sets x to 0.
	/// </summary>
	void Change_Dot_Postion()
	{
		TempPos = transform.localPosition;
		if (First) 
		{
			First = false;
			Second = true ;
			Third = false ;
			TempPos.x = 0;
			transform.localPosition = TempPos;
			
		} 
		else if (Second) 
		{
			Second = false;
			Third = true ;
			First = false ;
			TempPos.x = 253;
			transform.localPosition = TempPos;
			
		} else if (Third) 
		{
			Third = false;
			Second = false ;
			First = true ;
			TempPos.x = 501;
			transform.localPosition = TempPos;
		}
	}

}
