/*
 * Builds a stage-select grid from the saved "WhichLevel" progress and turns taps on it into a
 * level choice. Start paints each entry in StagesObjects in one of two ways: if unlocked, it gets
 * its own StageTexture sprite and its first child is shown; if locked, it gets LookTexture and the
 * child is hidden. Each ButtonN handler then reads that sprite back as the lock state, stores N as
 * "LevelSelected" and schedules LoadLevel, which shows the optional loading object and opens the
 * CarSelection scene. Start must therefore run before any button is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class StagesEnables : MonoBehaviour {

    /// <summary>
    /// Entry i belongs to ButtonN with N = i + 1, and each entry needs an Image and at least one
    /// child.
    /// </summary>
    public Transform[] StagesObjects;
    /// <summary>
    /// This sprite also marks a stage as locked: the buttons treat any entry showing it as locked.
    /// </summary>
    public Sprite LookTexture;
    /// <summary>
    /// Indexed like StagesObjects, so it needs an entry for every stage that can be unlocked.
    /// </summary>
    public Sprite[] StageTexture;
    
    string SceneName;

    /// <summary>
    /// Optional; LoadLevel skips it when unassigned.
    /// </summary>
    public GameObject LoadingObj;

    void Awake()
    {
        
       
    }


    // Use this for initialization
    void Start () 
	{
     // A missing key reads as 0, so a fresh save lands here and unlocks stage 0 alone.
     if (PlayerPrefs.GetInt("WhichLevel") == 0 || PlayerPrefs.GetInt("WhichLevel") == -1)
     {
         for (int i = 0; i < StagesObjects.Length; i++)
         {
             if (i <= 0)
             {
                 StagesObjects[i].GetComponent<Image>().sprite = StageTexture[i];
                 StagesObjects[i].GetChild(0).gameObject.SetActive(true);
             }
             else
             {
                 StagesObjects[i].GetComponent<Image>().sprite = LookTexture;
                 StagesObjects[i].GetChild(0).gameObject.SetActive(false);
             }
         }    
     }
     else
     {
         for (int i = 0; i < StagesObjects.Length; i++)
         {
             // WhichLevel is the highest unlocked index: with 3, entries 0 to 3 open and 4 onward
             // stay locked. A value below -1 locks every entry.
             if (i <= PlayerPrefs.GetInt("WhichLevel"))
             {
                 StagesObjects[i].GetComponent<Image>().sprite = StageTexture[i];
                 StagesObjects[i].GetChild(0).gameObject.SetActive(true);
             }
             else
             {
                 StagesObjects[i].GetComponent<Image>().sprite = LookTexture;
                 StagesObjects[i].GetChild(0).gameObject.SetActive(false);
             }
         }
     }
	}
	
    /// <summary>
    /// All twelve handlers share this pattern and differ only in the index they check (N - 1) and
    /// the value they store (N).
    /// </summary>
    public void Button1()
    {
        // Taps are ignored while the scroll view is being dragged.
        if (!ScrollSnap.dragging)
        {
            // The click sound plays even for a locked stage, since it comes before the lock check.
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[0].GetComponent<Image>().sprite != LookTexture)
            {
                // The value is stored one-based, so stage index 0 is saved as 1.
                PlayerPrefs.SetInt("LevelSelected", 1);

                // LoadLevel is scheduled by name through Invoke rather than called directly.
                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button2()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[1].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 2);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button3()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[2].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 3);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button4()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[3].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 4);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button5()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[4].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 5);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button6()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[5].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 6);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button7()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[6].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 7);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button8()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[7].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 8);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button9()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[8].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 9);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }
    public void Button10()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[9].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 10);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }

    public void Button11()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[10].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 11);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }

    /// <summary>
    /// This handler reads index 11, so StagesObjects needs at least twelve entries for it to work.
    /// </summary>
    public void Button12()
    {
        if (!ScrollSnap.dragging)
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (StagesObjects[11].GetComponent<Image>().sprite != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 12);

                Invoke("LoadLevel", 0.0f);
            }
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// The loading object is activated before the scene load starts.
    /// </summary>
    void LoadLevel()
    {
        if (LoadingObj != null)
        {
            LoadingObj.SetActive(true);
        }
        Application.LoadLevel("CarSelection");
    }

}
