/*
 * Runs every GUITexture button in the menus and in gameplay from one component. The Inspector
 * booleans choose which branches of Update this instance runs, and each branch hit-tests the mouse
 * against this object's GUITexture. Awake and Start pick the starting texture from the static
 * Music1, Sound and AutoFireFunctionality flags, so those settings carry across scene loads while
 * each button only mirrors them. Scene changes use Application.LoadLevel. PlayerPrefs keys such as
 * "Menu" and "RestartLevelName" and the static NextButtonIsPressed pass state to the next scene.
 * Pause and resume work through Time.timeScale, the PauseMenu object and
 * ChangeControl.ResumeButton.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;


public class MenuButtons : MonoBehaviour
{
    /// <summary>
    /// Hidden in Awake when assigned.
    /// </summary>
    public GameObject ForTesting;
    /// <summary>
    /// Each flag turns on one branch in Update. More than one may be set on an object, and every
    /// set branch whose input condition holds runs in the same frame.
    /// </summary>
    public bool PlayButton;
    public bool RetryButton;
    public bool CloseButton;
    public bool PauseUnpauseButton;
    public bool MusicOnOffButton;
    public bool MenuMusicOnOffButton;
    public bool SoundOnOfButton;
    public bool BackToMenuButton;
    public bool MenuSettingButton;
    public bool AutoTargetButton;
    public bool NextLevelButton;
    public bool ResumeButton;
    public bool PauseBackToMenu;
    public bool RateUsButton;
    public bool RestartButton;
    public bool MoreGamesButton;
    public bool GameLinkButton;
    public bool SteeringAndButtonButton;
    public bool GoatGame_AD;
    public bool DogGame_AD;
    public bool NoButton;
    public bool YesButton;

    /// <summary>
    /// Shown for the "off" or pressed state. The toggles compare the current texture with
    /// DefaultTexture to know which state they are in.
    /// </summary>
    public Texture ClickTexture;

    /// <summary>
    /// Captured in Awake before any texture swap, so it stays the reference for every toggle
    /// comparison.
    /// </summary>
    private Texture DefaultTexture;
    /// <summary>
    /// Starts false and is written only from togglePause's return value, in the Restart and
    /// PauseBackToMenu branches.
    /// </summary>
    private bool paused = false;
    private bool Music;
    /// <summary>
    /// Static, so it is shared by all instances and survives scene loads. True means the "Music"
    /// object's AudioSource is played on Awake.
    /// </summary>
    public static bool Music1 = true;
    public static bool Sound = true;
    /// <summary>
    /// Read here only in Start. Its texture mapping is the reverse of the other toggles:
    /// ClickTexture means true.
    /// </summary>
    public static bool AutoFireFunctionality = true;
    private GameObject MusicObj;
    public static GameObject PauseChangeTextureResumeButtonPressed;




    public GameObject PauseMenu, Loading;
    public GameObject[] GameObject_Pause_Resume;
    public GameObject Resume_Pause_Button;
    public static Texture PauseTexture;
    /// <summary>
    /// Set by the NextLevel branch before MainMenu loads. The NextButtonIsPressed component reads
    /// it and clears it.
    /// </summary>
    public static bool NextButtonIsPressed = false;

    void Awake()
    {
        NextButtonIsPressed = false;
        if (ForTesting != null)
        {
            ForTesting.gameObject.SetActive(false);
        }

        if (Loading != null)
        {
            Loading.SetActive(false);
        }

        // GameObject.Find returns null when no active object is named "Music", and then all music
        // handling below is skipped.
        MusicObj = GameObject.Find("Music");

        // Needs a GUITexture on this object. Without one, GetComponent returns null and reading
        // .texture throws.
        DefaultTexture = this.gameObject.GetComponent<GUITexture>().texture;

        if (MusicObj != null)
        {
            // Each Awake replays the stored music setting. With music off, a music toggle also
            // shows ClickTexture from its first frame.
            if (Music1)
            {
                MusicObj.GetComponent<AudioSource>().Play();
            }
            else
            {
                if (MusicOnOffButton || MenuMusicOnOffButton)
                {
                    this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                }
                MusicObj.GetComponent<AudioSource>().Stop();
            }

        }

        // Only the pause button hides the pause menu at start and records itself and its texture
        // in the statics.
        if (PauseUnpauseButton && PauseMenu != null)
        {
            PauseMenu.gameObject.SetActive(false);
            PauseChangeTextureResumeButtonPressed = this.gameObject;
            PauseTexture = this.gameObject.GetComponent<GUITexture>().texture;

        }

    }

    void Start()
    {
        // Runs in Start for every MenuButtons instance in the scene. The ad SDKs are started and
        // an interstitial and a video are fetched once per button.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
        // Repeats the choice made in Awake, and also restores DefaultTexture when Music1 is true.
        if (MenuMusicOnOffButton)
        {
            if (Music1)
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
        }

        if (SoundOnOfButton)
        {
            if (Sound)
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
        }
        // Reversed mapping: auto-fire on shows ClickTexture, and off shows DefaultTexture.
        if (AutoTargetButton)
        {
            if (!AutoFireFunctionality)
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
        }
    }

    void Update()
    {

        // GetMouseButton is true on every frame the button is held, not only the first. The load
        // request goes out on the first such frame over the texture.
        if (RetryButton &&
            Input.GetMouseButton(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // Time.timeScale is global and is not reset by a scene load, so a level left from the
            // paused state would start frozen without this.
            Time.timeScale = 1;

            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            // Reloads whichever level name is stored under "RestartLevelName".
            Application.LoadLevel(PlayerPrefs.GetString("RestartLevelName"));
        }
        // Only the texture changes here. No static flag or PlayerPrefs key is written.
        if (SteeringAndButtonButton &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (this.gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
            }
        }
        if (GameLinkButton &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // The GameObject's name picks which store page opens.
            if (this.gameObject.name == "Tank Assassin")
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tankassassin");
            }
            else
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tankgame");
            }
        }

        if (RestartButton &&
            Input.GetMouseButton(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            print("INS");
            if (Loading != null)
            {
                Loading.SetActive(true);
            }

            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            // togglePause flips time, and the next line then forces it to 1 whatever the result.
            // For example, running at 1: togglePause sets 0 and returns true, then timeScale is
            // set back to 1 before the reload.
            paused = togglePause();
            Time.timeScale = 1;

            if (MusicObj != null)
            {
                GetComponent<AudioSource>();
            }
            Application.LoadLevel(Application.loadedLevelName);
        }

        if (PlayButton &&
            Input.GetMouseButton(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // "Menu" becomes 1 on the way to SelectLevel. The Close and BackToMenu branches set it
            // to 0.
            PlayerPrefs.SetInt("Menu", 1);
            print("PlayerPrefsValue: " + PlayerPrefs.GetInt("Menu"));
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            PlayerPrefs.SetInt("Menu", 1);
            Application.LoadLevel("SelectLevel");
        }
        if (CloseButton &&
            Input.GetMouseButton(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            PlayerPrefs.SetInt("Menu", 0);
            // Application.Quit does nothing in the editor.
            Application.Quit();
        }

        if (RateUsButton &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroadloader");
        }

        if (GoatGame_AD &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.goatrampage");
        }

        if (DogGame_AD &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.policedogchase");
        }

        // Fires on a click or when ChangeControl.ResumeButton is set elsewhere. That flag is
        // cleared at the end, so each request is handled once. Both paused branches end in the
        // same state: time at 1, PauseMenu hidden, and the pause button and
        // GameObject_Pause_Resume objects shown. PauseMenu and Resume_Pause_Button must be
        // assigned.
        if (ResumeButton &&
            ((Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition)) || ChangeControl.ResumeButton))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // Set back to true here. The pause branch sets it to false.
            RCCCarControllerV2.RunSound = true;
            Time.timeScale = 1;
            if (!paused)
            {
                Time.timeScale = 1;
                PauseMenu.SetActive(false);
                Resume_Pause_Button.SetActive(true);
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(true);
                }
                ChangeControl.ResumeButton = false;
            }
            else
            {
                Resume_Pause_Button.SetActive(true);
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(true);
                }
                Time.timeScale = 1;
                PauseMenu.SetActive(false);
                ChangeControl.ResumeButton = false;
            }
        }

        // Toggles on mouse-up, and the texture is the state: DefaultTexture means music on. Only
        // Music1 changes here; the music AudioSource is started or stopped on the next Awake that
        // finds the Music object.
        if (MenuMusicOnOffButton &&
            Input.GetMouseButtonUp(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (this.gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                Music1 = false;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                Music1 = true;
            }
        }

        // Same texture-as-state toggle for the static Sound flag, which other code can read.
        if (SoundOnOfButton &&
            Input.GetMouseButtonUp(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (this.gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                this.gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                Sound = false;
            }
            else
            {
                this.gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                Sound = true;
            }

        }

        if (BackToMenuButton &&
            Input.GetMouseButtonUp(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            PlayerPrefs.SetInt("Menu", 0);
            Application.LoadLevel("MainMenu");
        }
        if (PauseBackToMenu &&
           Input.GetMouseButtonUp(0) &&
           GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            // Brings timeScale back from 0 to 1 when it is paused, so the "Loading" scene does not
            // start frozen. If time is running, the call sets it to 0 instead.
            paused = togglePause();
            Application.LoadLevel("Loading");
        }

        if (MenuSettingButton &&
            Input.GetMouseButtonUp(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            Application.LoadLevel("MenuSetting");
        }
        if (MoreGamesButton &&
           Input.GetMouseButtonUp(0) &&
           GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }

        if (NoButton &&
           Input.GetMouseButtonUp(0) &&
           GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // Deactivating the parent also deactivates this button.
            transform.parent.gameObject.SetActive(false);
        }

        if (YesButton &&
           Input.GetMouseButtonUp(0) &&
           GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroadloader");
            // Records in PlayerPrefs that the rate link was followed.
            PlayerPrefs.SetInt("ShowRateUsPanel", 1);
        }
        // When not paused: show a Unity ad if one is ready, freeze time and open the pause menu.
        // Outside the "Tutorial" scene, the gameplay objects and this pause button are also
        // hidden.
        if (PauseUnpauseButton &&
            Input.GetMouseButtonDown(0) &&
            GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();

            if (!paused)
            {
                RCCCarControllerV2.RunSound = false;
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }

                // Only a timeScale of exactly 1 is changed, so any other value is left as it is.
                if (Time.timeScale == 1)
                {
                    Time.timeScale = 0;
                }
                PauseMenu.SetActive(true);
                if (Application.loadedLevelName != "Tutorial")
                {
                    for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                    {
                        GameObject_Pause_Resume[i].SetActive(false);
                    }
                    // Once deactivated, this object's Update stops. The Resume branch shows the
                    // pause button again through Resume_Pause_Button.
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                // Thaws time only from exactly 0. Outside "Tutorial" it hides the
                // GameObject_Pause_Resume objects and the pause menu.
                if (Time.timeScale == 0)
                {
                    Time.timeScale = 1;
                }
                print("NotPause");
                if (Application.loadedLevelName != "Tutorial")
                {
                    for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                    {
                        GameObject_Pause_Resume[i].SetActive(false);
                    }
                    PauseMenu.SetActive(false);
                }
            }
        }
        if (NextLevelButton &&
           Input.GetMouseButtonUp(0) &&
           GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // Makes MainMenu open straight to level selection, through the NextButtonIsPressed
            // component.
            NextButtonIsPressed = true;
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
            print("Which_Level: " + PlayerPrefs.GetInt("WhichLevel"));
            print("Level_Selected: " + PlayerPrefs.GetInt("LevelSelected"));

            // Loading was already shown a few lines above. Showing it again has no further effect.
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            Application.LoadLevel("MainMenu");
        }
    }

    /// <summary>
    /// Uses Time.timeScale as the pause state. Any value above 0 becomes 0 and returns true
    /// (paused); 0 becomes 1 and returns false. The AudioSource stopped or played is the one on
    /// this object, and this happens only when a "Music" object was found in Awake.
    /// </summary>
    bool togglePause()
    {
        if (Time.timeScale > 0)
        {
            print("Pause");
            Time.timeScale = 0;
            if (MusicObj != null)
            {
                GetComponent<AudioSource>().Stop();
            }
            return true;
        }
        else
        {
            print("UnPause");
            Time.timeScale = 1;
            if (MusicObj != null)
            {
                GetComponent<AudioSource>().Play();
            }
            return false;
        }
    }
    /// <summary>
    /// Sets alpha to 0.2 on this object's GUITexture color, leaving RGB unchanged, just before a
    /// scene load or an opened link.
    /// </summary>
    void ChaneOpacity(GUITexture Obj)
    {
        Color albedoColorWithAlpha = GetComponent<GUITexture>().color;
        albedoColorWithAlpha.a = 0.2f;
        GetComponent<GUITexture>().color = albedoColorWithAlpha;
    }
}
