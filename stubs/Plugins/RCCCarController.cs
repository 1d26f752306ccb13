/*
 * Stand-in for the car-controller asset's two scripts, with the statics the game added to them.
 * Nothing drives here: speed is what the host sets, and the steering flags are only stored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static bool RunSound = true;
	public static bool CarStop;
	/// <summary>The car in play; FadeScript, ButtonScript and PointCollision freeze and free its Rigidbody.</summary>
	public static GameObject ChingchiLoader;
	public float speed;
	public bool steeringWheelControl, useAccelerometerForSteer;

	void Awake()
	{
		ChingchiLoader = gameObject;
	}
}

/// <summary>
/// A touch button on the car's canvas. Pointer down and up set pressing, input follows it, and
/// GasOrReversing is true while the button named "Gas" or "Brake" is held.
/// </summary>
public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public bool pressing;
	public float input;
	public static bool GasOrReversing;

	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
		Update();
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;
		Update();
	}

	void Update()
	{
		input = pressing ? 1 : 0;
		if (gameObject.name == "Gas" || gameObject.name == "Brake")
			GasOrReversing = pressing;
	}
}
