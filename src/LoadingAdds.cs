/*
 * Declares an empty MonoBehaviour with no fields, state or behaviour.
 */
using UnityEngine;

public class LoadingAdds : MonoBehaviour {
}
