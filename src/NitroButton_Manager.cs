using UnityEngine;
using UnityEngine.UI;

public class NitroButton_Manager : MonoBehaviour {

    public static bool UseNitro = false;  //...If i press the "NITRO" Button then it's become "True"...

    public float time;
     public Image NitroFill;

    public GameObject NitroObject_Car1;  //...NitroObject is Showing in Car...
    public GameObject NitroObject_Car2;  //...NitroObject is Showing in Car...
    public GameObject NitroObject_Car3;  //...NitroObject is Showing in Car...
    public GameObject NitroSound;     //...This is the NitroSound and Showing in Car...

    public GameObject CameraBlurEffect;
    //We Will go throw all components attached to the cameraa and try to find component that blur.
    private int i = 0; //We want to make sure we get a blur effect - first one if several.


	
	// Use this for initialization
    void Start()
    {
        UseNitro = false;
        RunNitro = true;
        NitroFill.fillAmount = 0;
    }
	// Update is called once per frame

    public static bool RunNitro = true;
    void Update()
    {

        if (UseNitro == true && RunNitro == true)
        {
            if (NitroFill.fillAmount <= 1)
            {
                NitroFill.fillAmount += (1 / time) * Time.deltaTime;

                if (PlayerPrefs.GetInt("Car") == 1)
                {
                    NitroObject_Car1.gameObject.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Car") == 2)
                {
                    NitroObject_Car2.gameObject.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Car") == 3)
                {
                    NitroObject_Car3.gameObject.SetActive(true);
                }
               NitroSound.SetActive(true);

                i = 0;//e.g. we want compo 2 to be active
                foreach (MonoBehaviour component in CameraBlurEffect.GetComponents<MonoBehaviour>())
                {
                    if (i == 2)
                    {
                        component.enabled = true;
                    }
                    i++;
                }

            }

            if (NitroFill.fillAmount == 1)
            {
                if (PlayerPrefs.GetInt("Car") == 1)
                {
                    NitroObject_Car1.gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Car") == 2)
                {
                    NitroObject_Car2.gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Car") == 3)
                {
                    NitroObject_Car3.gameObject.SetActive(false);
                }
                NitroSound.SetActive(false);

                //...Blur The Effect...
                //We Will go throw all components attached to the cameraa and try to find component that blur.
                i = 0;//e.g. we want compo 2 to be active
                foreach (MonoBehaviour component in CameraBlurEffect.GetComponents<MonoBehaviour>())
                {
                    if (i == 2)
                    {
                        component.enabled = false;
                    }
                    i++;
                }

                UseNitro = false;

            }
        }
        else
        {
            NitroFill.fillAmount -= (1 / time) * Time.deltaTime;
            if (NitroFill.fillAmount == 0)
            {
                RunNitro = true;
            }
            else
            {
                RunNitro = false;
            }
        }
	}

    public void NitroButtonIsPressed()
    {
        UseNitro = true;
    }
}
