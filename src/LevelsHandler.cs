/*
 * Shows exactly one entry of Level_Points when the scene starts, chosen by the saved LevelSelected
 * value, and hides the GameOver object. Awake runs fifteen separate checks. Value n activates
 * entry n-1 and deactivates every other entry, so value 3 leaves only Level_Points[2] active. A
 * value outside 1 to 15 matches no branch, and the array stays as it was set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsHandler : MonoBehaviour
{
	/// <summary>
	/// Index k holds level k+1. The loops only compare indexes, so an array shorter than the level
	/// number has no entry activated for that level.
	/// </summary>
	public GameObject[] Level_Points;
	public GameObject GameOver;

	void Awake()
	{
		// Setting the parent to null makes this object a scene root, so it no longer moves with
		// its former parent.
		transform.parent = null;
		GameOver.SetActive (false);

		if(PlayerPrefs.GetInt("LevelSelected") == 1)
		{
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==0) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 2) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==1) {
					Level_Points[i].SetActive(true);
					// For level 2, the first child of the active entry is also detached. Its world
					// position is kept, and it stays in the scene independent of that entry.
					Level_Points[i].transform.GetChild(0).parent = null;
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 3) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==2) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 4) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==3) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 5) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==4) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 6) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==5) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 7) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==6) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 8) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==7) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 9) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==8) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 10) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==9) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 11) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==10) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 12) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==11) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 13) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==12) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 14) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==13) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelSelected") == 15) {
			for (int i = 0; i < Level_Points.Length; i++) {
				if (i==14) {
					Level_Points[i].SetActive(true);
				} else
				{
					Level_Points[i].SetActive(false);
				}
			}

		}
	}
}
