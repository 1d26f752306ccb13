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
/// pressing or releasing the button named "Gas" or "Brake" sets or clears GasOrReversing.
/// </summary>
public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public bool pressing;
	public float input;
	public static bool GasOrReversing;

	public void OnPointerDown(PointerEventData eventData)
	{
		Press(true);
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		Press(false);
	}

	void Press(bool down)
	{
		pressing = down;
		Update();
		if (gameObject.name == "Gas" || gameObject.name == "Brake")
			GasOrReversing = down;
	}

	void Update()
	{
		input = pressing ? 1 : 0;
	}
}
