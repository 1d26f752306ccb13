/*
 * Toggles steering-wheel input on three cars' RCCCarControllerV2 from a GUITexture button. The
 * current texture doubles as the toggle state: ClickTexture means on and the stored default means
 * off. The static ResumeButton starts false in Awake, and until the first tap Update forces the
 * steering wheel off every frame while this object is active. After the first tap only the toggle
 * changes the setting.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour {


    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    /// <summary>
    /// Captured in Start from the texture assigned in the scene. The toggle later compares the
    /// current texture against this reference to tell which state it is in.
    /// </summary>
    Texture DefaultTexture;
    public Texture ClickTexture;

    /// <summary>
    /// Static, so it is shared by every instance and lives across scenes. Awake resets it to false.
    /// </summary>
    public static bool ResumeButton = false;
    void Awake()
    {
        ResumeButton = false;
    }
    void Start()
    {
        DefaultTexture = gameObject.GetComponent<GUITexture>().texture;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeInHierarchy && (ResumeButton == false))
        {
            Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        // GetMouseButtonUp is true only on the frame of release, so each tap flips the mode once.
        if ((Input.GetMouseButtonUp(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            if (gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                // Both branches set this to true. Once the button has been tapped, the per-frame
                // forcing in Update stops until a new Awake resets the flag.
                ResumeButton = true;
            }
            else
            {
                Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                ResumeButton = true;
            }

        }
    }
}
