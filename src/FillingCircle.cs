/*
 * Runs a countdown by filling a circular image every frame. While it runs, it ducks the radio and
 * mutes the run sound. Once the circle is full it restores the car exactly as FillRectangle's
 * delayed CarRun does. It then resets both images, hides its parent and enables FadeScript on the
 * grandparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillingCircle : MonoBehaviour
{
	private bool Once = true;
	public Image CircleImage;
	public float Speed = 1;
	public GameObject Rectangle;
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// The fill advances Speed per second, so Speed 1 takes about one second and Speed 0.2
		// about five.
		CircleImage.fillAmount += Time.deltaTime * Speed;
		// Reapplied every frame, so the radio stays at 0.1 until CarRun sets it back to 1.
		Radio.Instance.GetComponent<AudioSource>().volume = 0.1f;
		RCCCarControllerV2.RunSound = false;
		if (CircleImage.fillAmount >= 1)
		{
			CarRun();
			CircleImage.fillAmount = 0;
			Rectangle.GetComponent<Image>().fillAmount = 0;
			this.transform.parent.gameObject.SetActive(false);
			this.transform.parent.parent.GetComponent<FadeScript>().enabled = true;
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
