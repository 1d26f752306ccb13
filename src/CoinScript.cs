/*
 * Adds 80 to the LevelCoins and Coins PlayerPrefs totals when an object named Body touches the
 * coin, then hides the coin.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour 
{
	// Use this for initialization

	void Awake()
	{
		// Each coin's Awake zeroes the level total when the scene loads.
		PlayerPrefs.SetInt ("LevelCoins", 0);
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "Body")
		{
			SoundEffectsHelper.Instance.CoinEffect();
			PlayerPrefs.SetInt ("LevelCoins", PlayerPrefs.GetInt("LevelCoins") + 80);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt("Coins") + 80);
			transform.gameObject.SetActive(false);
		}

	}
}
