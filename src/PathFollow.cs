/*
 * Walks this object along the points of a path. path[0] is the path's folder itself, so callers
 * start at point 1. Each frame the object moves towards path[currentPoint] by speed per second
 * and takes the next point on arrival; after the last point it stops.
 */
using UnityEngine;

public class PathFollow : MonoBehaviour
{
	public Transform PathFolder;
	public Transform[] path;
	public int currentPoint;
	public float speed = 1;

	void Update()
	{
		if (path == null || currentPoint >= path.Length)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, path[currentPoint].position) == 0)
		{
			currentPoint++;
		}
	}
}
