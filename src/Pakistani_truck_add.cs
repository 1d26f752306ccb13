/*
 * Opens a store page when the mouse goes down over this object's GUITexture, and prints a log line
 * first.
 */
using UnityEngine;

public class Pakistani_truck_add : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            print("WTF");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckdrive&hl=en");
        }
    }
}
