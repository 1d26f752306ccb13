/*
 * Builds the stage-select grid from the saved WhichLevel progress and launches a stage when an
 * unlocked tile is clicked. Start gives each tile at or below the progress index its own stage
 * texture and shows its first child, while every other tile gets LookTexture and has that child
 * hidden. Update treats a tile as clickable only while its texture differs from LookTexture, so
 * the texture assigned in Start also serves as the lock state. A click shows an interstitial when
 * AdsManager exists, saves the one-based stage number as LevelSelected, loads Chingchi_Loder
 * through Invoke and dims the tile.
 */
using UnityEngine;

public class StagesEnables1 : MonoBehaviour {
	
	/// <summary>
	/// Tiles in display order; Update reads indices 0 to 14, so the array needs at least fifteen
	/// entries.
	/// </summary>
	public Transform[] StagesObjects;
	/// <summary>
	/// Texture that marks a locked tile; Update compares against it by reference to block clicks.
	/// </summary>
	public Texture LookTexture;
	/// <summary>
	/// Unlocked texture for each tile, indexed in parallel with StagesObjects, so it needs an entry
	/// for every tile Start can unlock.
	/// </summary>
	public Texture[] StageTexture;
	string SceneName;
	void Awake ()
	{
	}
	// Use this for initialization
	void Start () {

		// A WhichLevel of 0 or -1, including the default 0 when the key is missing, unlocks only
		// the first tile; without this branch -1 would unlock none, because no index is at or
		// below -1.
		if (PlayerPrefs.GetInt ("WhichLevel") == 0 || PlayerPrefs.GetInt ("WhichLevel") == -1) 
		{

						PlayerPrefs.SetInt("Menu",1);
						for (int i=0; i<StagesObjects.Length; i++) 
						{
								if (i <= 0) 
								{
										StagesObjects [i].GetComponent<GUITexture> ().texture = StageTexture [i];
										StagesObjects [i].GetChild (0).gameObject.SetActive (true);
								} 
								else 
								{
										// Locked tiles also have their child hidden, so the
										// child's visibility matches the texture set here.
										StagesObjects [i].GetComponent<GUITexture> ().texture = LookTexture;
										StagesObjects [i].GetChild (0).gameObject.SetActive (false);
								}
						}
				}
				else 
				{
						PlayerPrefs.SetInt("Menu",1);

						for (int i=0; i<StagesObjects.Length; i++) 
						{
								// WhichLevel is the zero-based index of the highest unlocked tile:
								// with a saved value of 3, tiles 0 to 3 get their stage textures
								// and shown children, and tiles from 4 onward are locked.
								// PlayerPrefs is read again on every iteration.
								if (i <= PlayerPrefs.GetInt ("WhichLevel")) 
								{
										StagesObjects [i].GetComponent<GUITexture> ().texture = StageTexture [i];
										StagesObjects [i].GetChild (0).gameObject.SetActive (true);
								} 
								else 
								{
										StagesObjects [i].GetComponent<GUITexture> ().texture = LookTexture;
										StagesObjects [i].GetChild (0).gameObject.SetActive (false);
								}
						}
				}

	}
	
	// Update is called once per frame
	void Update () {

		// Each block handles one tile with its own hit test and lock check, so one click fires
		// several blocks only if it lands on overlapping tiles.
		if (Input.GetMouseButtonDown (0) && StagesObjects [0].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [0].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			// LevelSelected is the tile index plus one; TimerClass reads this key to choose the
			// stage's time limit.
			PlayerPrefs.SetInt ("LevelSelected",1);
			print (PlayerPrefs.GetInt("LevelSelected"));
			// Invoke defers LoadLevel instead of calling it here, so ChaneOpacity below still runs
			// before the scene change.
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[0]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [1].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [1].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",2);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[1]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [2].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [2].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",3);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[2]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [3].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [3].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",4);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[3]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [4].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [4].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",5);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[4]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [5].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [5].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",6);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[5]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [6].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [6].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",7);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[6]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [7].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [7].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",8);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[7]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [8].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects [8].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",9);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[8]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [9].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [9].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",10);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[9]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [10].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [10].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",11);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[10]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [11].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [11].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",12);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[11]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [12].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [12].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",13);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[12]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [13].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [13].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",14);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[13]);
		}
		if (Input.GetMouseButtonDown (0) && StagesObjects [14].GetComponent<GUITexture>().HitTest(Input.mousePosition)&& StagesObjects [14].GetComponent<GUITexture>().texture!=LookTexture) 
		{
			
			if (AdsManager.Instance != null) 
			{
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			
			ShowStartApp_ADD();
			PlayerPrefs.SetInt ("LevelSelected",15);
			Invoke("LoadLevel",0f);
			ChaneOpacity(StagesObjects[14]);
		}

		

	}
	/// <summary>
	/// The chosen stage reaches the next scene only through the LevelSelected preference.
	/// </summary>
	void LoadLevel()
	{
		Application.LoadLevel("Chingchi_Loder");
	}
	void ShowStartApp_ADD()
	{
		if (ButtonScript.ShowStartApp == true) 
		{
		}
	}
	/// <summary>
	/// Lowers the tile's alpha to 0.4 as press feedback; the repeated GetComponent returns the same
	/// GUITexture.
	/// </summary>
	void ChaneOpacity(Transform Obj)
	{
		Color ObjColor = Obj.GetComponent<GUITexture> ().GetComponent<GUITexture> ().color;
		ObjColor.a = 0.4f;
		Obj.GetComponent<GUITexture> ().GetComponent<GUITexture> ().color = ObjColor;
	}
}
