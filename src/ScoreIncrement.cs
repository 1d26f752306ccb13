/*
 * Counts a displayed number up from zero to the saved LevelCoins value with its audio playing,
 * then silences the audio and shows the stars object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreIncrement : MonoBehaviour
{
	public Text txt;
	private float ScoreCounting;
	float Score = 100;
	public GameObject Stars;
	public int TotalScore = 50;
	public float Speed = 1;

	// Use this for initialization
	void Start()
	{
		TotalScore = PlayerPrefs.GetInt("LevelCoins");
		print("TOTAL SCORE: " + TotalScore);
	}

	// Update is called once per frame
	void Update()
	{
		// Because the test is <=, counting continues until the value passes the total, so the text
		// reaches the exact total.
		if(ScoreCounting <= TotalScore)
		{	
			GetComponent<AudioSource>().enabled = true;
			// For example, Speed 10 with a total of 50 takes about five seconds.
			ScoreCounting += (Time.deltaTime * Speed);
			txt.text = ((int)ScoreCounting).ToString();
		}
		else
		{
			Stars.gameObject.SetActive(true);
			GetComponent<AudioSource>().enabled = false;
		}
	}
}
