/*
 * Stand-in for the road tool's marker: the settings of the road object it belongs to, which
 * SurfaceScript reads to pick a surface material and its opacity.
 */
using UnityEngine;

public class MarkerScript : MonoBehaviour
{
	public ObjectScript objectScript = new ObjectScript();
}

public class ObjectScript
{
	public int materialType;
	public float surfaceOpacity = 1;
}
