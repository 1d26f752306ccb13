/*
 * Turns this camera around its parent (the car) about the vertical axis, speed degrees per
 * second. PointCollision enables it when the level is won.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour
{
	public float speed = 10;

	void Update()
	{
		transform.RotateAround(transform.parent.position, Vector3.up, speed * Time.deltaTime);
	}
}
