/*
 * Works as a carousel for choosing between three vehicle objects. The object named "NextButton"
 * steps a shared static counter forward and any other object with this script steps it back,
 * wrapping within 0–2. After each step exactly one car is shown and CarSelectedIndex is set to
 * match. Because the counter is static, both buttons move the same value. Each tap also clears
 * CarInfo.Up and CarInfo.Down and plays the click sound through SoundEffectsHelper.Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Button_Which_Show_Car_OneByOne : MonoBehaviour
{

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;

    /// <summary>
    /// Static, so other scripts can read the chosen car after this scene. It is kept equal to
    /// CounterForCar.
    /// </summary>
    public static int CarSelectedIndex;
    /// <summary>
    /// Shared by every instance of this script. Both the forward and the back button change this
    /// one value.
    /// </summary>
    public static int CounterForCar = 0;
	
	public GameObject LockText;
    // Use this for initialization
    void Awake()
    {
		LockText.gameObject.SetActive(false);
        // Reset in Awake so a reloaded scene always starts on Car1 with index 0. Because the
        // counter has just been set to 0, only the first branch runs here.
        CounterForCar = 0;
        if (CounterForCar == 0)
        {
            CarSelectedIndex = 0;
            Car1.gameObject.SetActive(true);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(false);
        }

        else if (CounterForCar == 1)
        {
            CarSelectedIndex = 1;
            Car2.gameObject.SetActive(true);
            Car1.gameObject.SetActive(false);
            Car3.gameObject.SetActive(false);
        }

        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            Car3.gameObject.SetActive(true);
            Car2.gameObject.SetActive(false);
            Car1.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // GetMouseButtonDown is true only on the frame of the press, so one tap moves the carousel
        // by exactly one step.
        if (Input.GetMouseButtonDown(0)  && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // The direction comes from the object's name. Only the exact name "NextButton" steps
            // forward; every other name steps back.
            if (this.gameObject.name == "NextButton")
            {
                CarInfo.Up = false;
                CarInfo.Down = false;
                SoundEffectsHelper.Instance.ButtonClickSoundEffect();

                // Forward wraps around: from 2 the counter goes back to 0.
                if (CounterForCar < 2)
                {
                    CounterForCar++;
                }
                else
                {
                    CounterForCar = 0;
                }

            }
            else
            {

                CarInfo.Up = false;
                CarInfo.Down = false;

                SoundEffectsHelper.Instance.ButtonClickSoundEffect();
                // Back wraps around the other way: from 0 the counter goes to 2.
                if (CounterForCar > 0)
                {
                    CounterForCar--;
                }
                else
                { 
                    CounterForCar = 2;

                }
            }

            // Whichever car is chosen, LockText is hidden and the other two cars are deactivated.
            if (CounterForCar == 0)
            {
				LockText.gameObject.SetActive(false);
                CarSelectedIndex = 0;
                Car1.gameObject.SetActive(true);
                Car2.gameObject.SetActive(false);
                Car3.gameObject.SetActive(false);
            }

            else if (CounterForCar == 1)
            {
				LockText.gameObject.SetActive(false);
                CarSelectedIndex = 1;
                Car2.gameObject.SetActive(true);
                Car1.gameObject.SetActive(false);
                Car3.gameObject.SetActive(false);
            }

            else if (CounterForCar == 2)
            {
				LockText.gameObject.SetActive(false);
                CarSelectedIndex = 2;
                Car3.gameObject.SetActive(true);
                Car2.gameObject.SetActive(false);
                Car1.gameObject.SetActive(false);
            }
			else if (CounterForCar == 3)
			{
				LockText.gameObject.SetActive(false);
                CarSelectedIndex = 3;
                Car2.gameObject.SetActive(false);
                Car1.gameObject.SetActive(false);
                Car3.gameObject.SetActive(false);
			}
        }
     
	}

    /// <summary>
    /// Lowers the given texture's alpha to 0.2. Color is a struct, so the code reads a copy,
    /// changes its alpha and must assign it back for the change to take effect.
    /// </summary>
    void ChaneOpacity(GUITexture Obj)
    {
        Color alpha3 = Obj.GetComponent<GUITexture>().color;
        alpha3.a = 0.2f;
        Obj.GetComponent<GUITexture>().color = alpha3;
    }
}
