/*
 * Gives the attached mesh its own copy of a surface material when the object starts, choosing the
 * material and its opacity from settings read through the parent's MarkerScript.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
		Material surfaceMaterial;

        // materialType 0 loads "surfaceMaterial"; any other value loads "surfaceAlphaMaterial".
        if (transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0)
        {
            // Instantiate clones the loaded asset, so changing its alpha below leaves the shared
            // resource untouched.
            surfaceMaterial = Instantiate((Material)Resources.Load("surfaceMaterial", typeof(Material)));
        }
        else
        {
            surfaceMaterial = Instantiate((Material)Resources.Load("surfaceAlphaMaterial", typeof(Material)));
        }

        Color matColor = surfaceMaterial.color;

        matColor.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
        surfaceMaterial.color = matColor;

        gameObject.GetComponent<MeshRenderer>().sharedMaterial = surfaceMaterial;
    }
}
