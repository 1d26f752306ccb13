/*
 * Cycles the driving camera view of the currently selected car each time the player taps this
 * on-screen button. Update hit-tests every touch against this object's GUITexture. When a touch
 * begins over it, the script plays a click sound and picks one of five views from the press
 * counter. Only the car whose number equals SelectCar.SelectChingchiValue and whose PlayerPrefs
 * key CarN is nonzero is switched, and its other four view objects are turned off. The Map object
 * is turned off and on around each switch, and the counter then advances, so presses loop through
 * the five views in a fixed order.
 */
using UnityEngine;

/// <summary>
/// Needs a GUITexture on the same GameObject, because every touch is hit-tested against it.
/// </summary>
public class CameraViewHandlingButton : MonoBehaviour 
{
	//--------------------------------------------------------
	public GameObject RCC_Camera, SteeringBodyCamera, Engine_Camera, FullBodyCamera, SteeringCamera;
	/// <summary>
	/// Each row holds the five view objects of one car, and rows 2 to 4 repeat the first row for
	/// cars 2 to 4. A row is changed only when SelectCar.SelectChingchiValue equals that car's
	/// number.
	/// </summary>
	public GameObject RCC_Camera2, SteeringBodyCamera2, Engine_Camera2, FullBodyCamera2, SteeringCamera2;
	public GameObject RCC_Camera3, SteeringBodyCamera3, Engine_Camera3, FullBodyCamera3, SteeringCamera3;
	public GameObject RCC_Camera4, SteeringBodyCamera4, Engine_Camera4, FullBodyCamera4, SteeringCamera4;
	/// <summary>
	/// Position in the five-step view cycle. It starts at 0, and on each press it is read, acted on
	/// and then incremented, wrapping from 5 back to 0.
	/// </summary>
	private int Counter;
	public bool OnlyOnce;
	public GameObject DisableCameraButton_InPassengerView;
	//---------------------------------------------------------
	public GameObject Map;
	private int CameraNumber;

	void Awake()
	{

	}

	// Use this for initialization
	void Start () 
	{

	}
	// Update is called once per frame
	void Update () 
	{

	// Every touch of the frame is tested, so two fingers landing on the button in the same frame
	// advance the cycle twice.
	foreach (Touch touch in Input.touches) 
	{
			// HitTest takes the touch position in screen pixels, so the button area is the
			// GUITexture's on-screen rectangle.
			if (this.GetComponent<GUITexture> ().HitTest (touch.position)) 
			{
				// Only the Began phase counts, so a finger held on the button switches the view
				// once rather than every frame.
				if (touch.phase == TouchPhase.Began) 
				{
					// The click sound plays on every press, including presses where no car branch
					// below matches.
					SoundEffectsHelper.Instance.ButtonClickSoundEffect ();
					// Debug output of each car key's stored value next to the selected car number.
					print ("Car1: "+PlayerPrefs.GetInt ("Car1")+"\t Selected Car: "+SelectCar.SelectChingchiValue);
					print ("Car2: "+PlayerPrefs.GetInt ("Car2")+"\t Selected Car: "+SelectCar.SelectChingchiValue);
					print ("Car3: "+PlayerPrefs.GetInt ("Car3")+"\t Selected Car: "+SelectCar.SelectChingchiValue);
					print ("Car4: "+PlayerPrefs.GetInt ("Car4")+"\t Selected Car: "+SelectCar.SelectChingchiValue);
					// Wrap-around: after the fifth press (Counter 4) the increment leaves 5, so
					// the sixth press resets it to 0 and restarts the cycle.
					if (Counter > 4) {
						Counter = 0;
					}
					// Press 1 of each cycle selects the steering-body view.
					if (Counter == 0) {

						// The four car checks form one else-if chain, so at most one car is
						// switched per press. PlayerPrefs.GetInt yields 0 for a missing key, so a
						// car whose key was never stored is skipped even when it is selected.
						if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectChingchiValue == 1) 
						{
							print ("Car-1");
							// Turning the other four views off leaves exactly the chosen one
							// active for this car.
							RCC_Camera.gameObject.SetActive (false);
							SteeringBodyCamera.gameObject.SetActive (true);
							Engine_Camera.gameObject.SetActive (false);
							FullBodyCamera.gameObject.SetActive (false);
							SteeringCamera.gameObject.SetActive (false);
							// Disabling and then re-enabling Map makes Unity call OnDisable and
							// then OnEnable on its components, so their enable-time setup runs
							// again after the view change.
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}


						else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectChingchiValue == 2) 
						{
							print ("Car-2");
							// Same pattern for car 2, using the second row of view fields.
							RCC_Camera2.gameObject.SetActive (false);
							SteeringBodyCamera2.gameObject.SetActive (true);
							Engine_Camera2.gameObject.SetActive (false);
							FullBodyCamera2.gameObject.SetActive (false);
							SteeringCamera2.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectChingchiValue == 3) {
							print ("Car-3");

							// For this car Map is cycled both before and after the view change;
							// the later pair runs once the new view is already active.
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera3.gameObject.SetActive (false);
							SteeringBodyCamera3.gameObject.SetActive (true);
							Engine_Camera3.gameObject.SetActive (false);
							FullBodyCamera3.gameObject.SetActive (false);
							SteeringCamera3.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car4") != 0 && SelectCar.SelectChingchiValue == 4) {
							print ("Car-3");

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera4.gameObject.SetActive (false);
							SteeringBodyCamera4.gameObject.SetActive (true);
							Engine_Camera4.gameObject.SetActive (false);
							FullBodyCamera4.gameObject.SetActive (false);
							SteeringCamera4.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

					}
					else if (Counter == 1) {


						// Press 2: the selected car's Engine_Camera becomes its only active view.
						if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectChingchiValue == 1) 
						{
							
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera.gameObject.SetActive (false);
							SteeringBodyCamera.gameObject.SetActive (false);
							Engine_Camera.gameObject.SetActive (true);
							FullBodyCamera.gameObject.SetActive (false);
							SteeringCamera.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						} 

						else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectChingchiValue == 2) 
						{
							
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera2.gameObject.SetActive (false);
							SteeringBodyCamera2.gameObject.SetActive (false);
							Engine_Camera2.gameObject.SetActive (true);
							FullBodyCamera2.gameObject.SetActive (false);
							SteeringCamera2.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectChingchiValue == 3) {
						
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera3.gameObject.SetActive (false);
							SteeringBodyCamera3.gameObject.SetActive (false);
							Engine_Camera3.gameObject.SetActive (true);
							FullBodyCamera3.gameObject.SetActive (false);
							SteeringCamera3.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car4") != 0 && SelectCar.SelectChingchiValue == 4) {

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							print ("Car-3");
							RCC_Camera4.gameObject.SetActive (false);
							SteeringBodyCamera4.gameObject.SetActive (false);
							Engine_Camera4.gameObject.SetActive (true);
							FullBodyCamera4.gameObject.SetActive (false);
							SteeringCamera4.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
					}
					else if (Counter == 2) {


						// Press 3: the selected car's FullBodyCamera becomes its only active view.
						if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectChingchiValue == 1) 
						{
							
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera.gameObject.SetActive (false);
							SteeringBodyCamera.gameObject.SetActive (false);
							Engine_Camera.gameObject.SetActive (false);
							FullBodyCamera.gameObject.SetActive (true);
							SteeringCamera.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						} 

						else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectChingchiValue == 2) 
						{

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera2.gameObject.SetActive (false);
							SteeringBodyCamera2.gameObject.SetActive (false);
							Engine_Camera2.gameObject.SetActive (false);
							FullBodyCamera2.gameObject.SetActive (true);
							SteeringCamera2.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectChingchiValue == 3) {

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera3.gameObject.SetActive (false);
							SteeringBodyCamera3.gameObject.SetActive (false);
							Engine_Camera3.gameObject.SetActive (false);
							FullBodyCamera3.gameObject.SetActive (true);
							SteeringCamera3.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

						else if (PlayerPrefs.GetInt ("Car4") != 0 && SelectCar.SelectChingchiValue == 4) {
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							print ("Car-3");
							RCC_Camera4.gameObject.SetActive (false);
							SteeringBodyCamera4.gameObject.SetActive (false);
							Engine_Camera4.gameObject.SetActive (false);
							FullBodyCamera4.gameObject.SetActive (true);
							SteeringCamera4.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}

					}
					else if (Counter == 3) {


						// Press 4: the selected car's SteeringCamera becomes its only active view.
						if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectChingchiValue == 1) 
						{

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera.gameObject.SetActive (false);
							SteeringBodyCamera.gameObject.SetActive (false);
							Engine_Camera.gameObject.SetActive (false);
							FullBodyCamera.gameObject.SetActive (false);
							SteeringCamera.gameObject.SetActive (true);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						} 
						else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectChingchiValue == 2) 
						{

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera2.gameObject.SetActive (false);
							SteeringBodyCamera2.gameObject.SetActive (false);
							Engine_Camera2.gameObject.SetActive (false);
							FullBodyCamera2.gameObject.SetActive (false);
							SteeringCamera2.gameObject.SetActive (true);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
						else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectChingchiValue == 3) {
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera3.gameObject.SetActive (false);
							SteeringBodyCamera3.gameObject.SetActive (false);
							Engine_Camera3.gameObject.SetActive (false);
							FullBodyCamera3.gameObject.SetActive (false);
							SteeringCamera3.gameObject.SetActive (true);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
						else if (PlayerPrefs.GetInt ("Car4") != 0 && SelectCar.SelectChingchiValue == 4) {
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							print ("Car-3");
							RCC_Camera4.gameObject.SetActive (false);
							SteeringBodyCamera4.gameObject.SetActive (false);
							Engine_Camera4.gameObject.SetActive (false);
							FullBodyCamera4.gameObject.SetActive (false);
							SteeringCamera4.gameObject.SetActive (true);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
					}
					else if (Counter == 4) {


						// Press 5: the RCC_Camera view is turned on. The next press wraps back to
						// the steering-body view.
						if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectChingchiValue == 1) 
						{
						
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera.gameObject.SetActive (true);
							SteeringBodyCamera.gameObject.SetActive (false);
							Engine_Camera.gameObject.SetActive (false);
							FullBodyCamera.gameObject.SetActive (false);
							SteeringCamera.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						} 
						else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectChingchiValue == 2) 
						{

							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera2.gameObject.SetActive (true);
							SteeringBodyCamera2.gameObject.SetActive (false);
							Engine_Camera2.gameObject.SetActive (false);
							FullBodyCamera2.gameObject.SetActive (false);
							SteeringCamera2.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
						else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectChingchiValue == 3) {
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							RCC_Camera3.gameObject.SetActive (true);
							SteeringBodyCamera3.gameObject.SetActive (false);
							Engine_Camera3.gameObject.SetActive (false);
							FullBodyCamera3.gameObject.SetActive (false);
							SteeringCamera3.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
						else if (PlayerPrefs.GetInt ("Car4") != 0 && SelectCar.SelectChingchiValue == 4) {
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
							print ("Car-3");
							RCC_Camera4.gameObject.SetActive (true);
							SteeringBodyCamera4.gameObject.SetActive (false);
							Engine_Camera4.gameObject.SetActive (false);
							FullBodyCamera4.gameObject.SetActive (false);
							SteeringCamera4.gameObject.SetActive (false);
							Map.gameObject.SetActive (false);
							Map.gameObject.SetActive (true);
						}
					}

					// Incremented whether or not a car branch matched, so the press count alone
					// drives the cycle. A press with no valid selected car still uses up a step.
					Counter++;

				}
			}
		}
	}
}
