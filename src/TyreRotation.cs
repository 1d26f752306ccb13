/*
 * Each frame, the GameObject's name decides how it rotates. FrontHandle keeps only its local y
 * angle. Tyre ends with only a local x rotation, derived from the Tyre object's rotation. Anything
 * else copies the Tyre object's world rotation.
 */
using UnityEngine;

public class TyreRotation : MonoBehaviour {

    public GameObject Tyre;
    Quaternion TempRot;
    Quaternion TempRot2;

    void Update()
    {

        if (this.gameObject.name == "FrontHandle")
        {
            Vector3 localEuler = transform.localEulerAngles;
            localEuler.x = 0;
            localEuler.z = 0;
            transform.localEulerAngles = localEuler;
        }
        else if (this.gameObject.name == "Tyre")
        {
            // The y and z components of the copied quaternion are zeroed before it is assigned,
            // and the Euler pass below then clears local y and z.
            TempRot2 = Tyre.transform.rotation;
            TempRot.x = TempRot2.y;
            TempRot2.y = 0;
            TempRot2.z = 0;
            transform.rotation = TempRot2;

            Vector3 localEuler2 = transform.localEulerAngles;
            localEuler2.y = 0;
            localEuler2.z = 0;
            transform.localEulerAngles = localEuler2;
        }
        else
        {
            transform.rotation = Tyre.transform.rotation;
        }
    }
}
