/*
 * Opens the store page of a related game while the player presses the GUITexture on this object.
 * Each button picks its page through the public flags set in the inspector. Update polls the mouse
 * every frame and tests it against the texture's screen rectangle.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class AdButton : MonoBehaviour {

    /// <summary>
    /// Each flag selects one store page. If several flags are set on one button, every selected
    /// page is opened on the same press.
    /// </summary>
    public bool ChinchiAd;

    public bool ChinchiLoderAd;

    public bool PakistaniTruckAd;

    public bool Chingchi2Ad;

    public bool DesertTruckAd;

    public bool StuntCarAd;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // GetMouseButtonDown is true only on the frame of the press, so a held press opens the
        // page once.
        if (ChinchiAd && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.tuk.chingchi.auto.rickshaw.apps&hl=en");
        }
        if (ChinchiLoderAd && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.drive.offroad.chingchi.loader.apps");
        }

        if (PakistaniTruckAd && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.real.pk.truck.drive.apps");
        }
        if (Chingchi2Ad && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.real.auto.chingchi.rickshaw.drive.apps");
        }
       
        if (DesertTruckAd && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.extreme.desert.truck.cargo.apps");
        }

        if (StuntCarAd && (Input.GetMouseButtonDown(0)) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.extreme.stunts.cars.sim.free.apps");
        }
    }
}
