/*
 * Fills a UI bar a little on each mouse press and plays a random spoken phrase in the selected
 * language. When the bar is full it stops the car, shows the timer object, hides its own parent
 * panel and schedules CarRun for six seconds later. CarRun re-enables the objects listed in
 * DisablingCanvasAndGuiText, hides that camera, frees the rickshaw rigidbody's constraints and
 * clears the stop and brake flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillRectangle : MonoBehaviour
{
	public Image Rectangle;
	public float Speed = 1;
	public GameObject Circle;
	private int RandomNumber;

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Each press adds Speed times the last frame's duration; with Speed 1 at 60 fps that
			// is about 0.0167, so roughly 60 presses fill the bar.
			Rectangle.fillAmount += Speed * Time.deltaTime;
			// The integer overload excludes the upper bound, so the result is 0, 1 or 2, one per
			// phrase.
			RandomNumber = Random.Range(0, 3);
			if (SelectLanguage.Urdu)
			{
				if (RandomNumber == 0)
				{
					SoundEffectsHelper.Instance.Voice1Effect();
				}
				else if (RandomNumber == 1)
				{
					SoundEffectsHelper.Instance.Voice2Effect();
				}
				else
				{
					SoundEffectsHelper.Instance.Voice3Effect();
				}
			}
			else
			{
				if (RandomNumber == 0)
				{
					SoundEffectsHelper.Instance.ComeComeSitEffect();
				}
				else if (RandomNumber == 1)
				{
					SoundEffectsHelper.Instance.GoingToIslamabadEffect();
				}
				else
				{
					SoundEffectsHelper.Instance.GoingToRawalpindiEffect();
				}
			}
			if (Rectangle.fillAmount >= 1.0f)
			{
				DisablingCanvasAndGuiText.RadiusTime_Ref.SetActive(true);
				Invoke("CarRun", 6.0f);
				RCCCarControllerV2.CarStop = true;
				// Both fills are reset before the panel is hidden so it starts empty when shown
				// again.
				Rectangle.fillAmount = 0;
				Circle.GetComponent<Image>().fillAmount = 0;
				this.transform.parent.gameObject.SetActive(false);
			}
		}
	}
	void CarRun()
	{
		RCCCarControllerV2.RunSound = true;
		Radio.Instance.GetComponent<AudioSource>().volume = 1;
		for (int i = 0; i < DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref.Length; i++)
		{
			DisablingCanvasAndGuiText.GameObjectsWhichYouWantToDisable_Ref[i].SetActive(true);
		}
		DisablingCanvasAndGuiText.CameraWhichYouWantToEnable_Ref.gameObject.SetActive(false);
		RickshawPicking.colRefRef.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		
		PointsCollection.Brake = false;
		RCCCarControllerV2.CarStop = false;
	}
}
