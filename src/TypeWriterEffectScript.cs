using UnityEngine;

public class TypeWriterEffectScript : MonoBehaviour {

	public string fullText = "The text you want shown on screen with typewriter effect.";
	public string textShownOnScreen;
	public float wordsPerSecond = 2; //this determines the speed the text is shown on screen.
	private float timeElapsed;
	
	// Use this for initialization
	void Start () {


        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            fullText = "Our mission in this level is to load 3 \n motorbikes in the big truck from the\n manufacturing company.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            fullText = "Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            fullText = "Our mission in this level is to load 4 \n motorbikes in the big truck from the\n manufacturing company.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            fullText = "Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            fullText = "Our mission in this level is to load 5 \n motorbikes in the big truck from the\n manufacturing company.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }


	}
	
	// Update is called once per frame
	void Update () {
        
		timeElapsed += Time.deltaTime;
		GetComponent<GUIText>().text = GetWords(fullText, (int)(timeElapsed * wordsPerSecond));
	}
	
	//this function is used to check the description string and returns it with the amount of words set in wordCount.
	string GetWords(string text, int wordCount)
	{
		int wordsFound = wordCount; //a varialbe that copies the numbers of words that should be shown.
		for(int i = 0; i < text.Length; i++) //this for function is searching for words.
		{
			if(text[i]==' ') //once a word is found the wordsFound value is decreased by one which means that word is no longer counted.
				wordsFound--;
			if(wordsFound <= 0) //a end comparison of the text, returning the text up to the counted words.
				return text.Substring(0, i);
		}
		return text; //returns the values in relation to the progress of the counter.
	}
}
