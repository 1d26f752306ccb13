/*
 * Activates one of four package groups for the level stored under "LevelSelected". It first gives
 * each direct child of that group a Rigidbody. Levels 1–12 use group (level − 1) % 4: for example,
 * level 7 gives (7 − 1) % 4 = 2, so PackagesObj[2]. Level 3 uses mass 15 and every other level
 * uses 30. Any other stored value, including the default 0, leaves all groups as they are.
 */
using UnityEngine;

public class Packages : MonoBehaviour
{

    public GameObject[] PackagesObj;

    /// <summary>
    /// PackagesObj needs at least four entries. Levels 4, 8 and 12 read index 3.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            // The loop variable has the same name as the field, so inside the loop PackagesObj
            // means the child Transform. Only direct children are walked, not grandchildren.
            foreach (Transform PackagesObj in PackagesObj[0].transform)
            {
                // The Rigidbody is added at runtime, so the children have no physics body until
                // this Awake runs.
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            // The group is activated only after every child has its Rigidbody.
            PackagesObj[0].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            foreach (Transform PackagesObj in PackagesObj[1].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[1].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            foreach (Transform PackagesObj in PackagesObj[2].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                // Level 3 is the only case with mass 15, though it shares group index 2 with
                // levels 7 and 11, which use 30.
                PackagesObj.GetComponent<Rigidbody>().mass = 15;
            }
            PackagesObj[2].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            foreach (Transform PackagesObj in PackagesObj[3].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[3].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            // Levels 5–8 repeat the group order of levels 1–4, starting again at index 0.
            foreach (Transform PackagesObj in PackagesObj[0].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[0].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            foreach (Transform PackagesObj in PackagesObj[1].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[1].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            foreach (Transform PackagesObj in PackagesObj[2].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[2].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            foreach (Transform PackagesObj in PackagesObj[3].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[3].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {
            // Levels 9–12 repeat the same cycle a third time.
            foreach (Transform PackagesObj in PackagesObj[0].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[0].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {
            foreach (Transform PackagesObj in PackagesObj[1].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[1].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 11)
        {
            foreach (Transform PackagesObj in PackagesObj[2].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[2].gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 12)
        {
            foreach (Transform PackagesObj in PackagesObj[3].transform)
            {
                PackagesObj.transform.gameObject.AddComponent<Rigidbody>();
                PackagesObj.GetComponent<Rigidbody>().mass = 30;
            }
            PackagesObj[3].gameObject.SetActive(true);
        }
    }
}
