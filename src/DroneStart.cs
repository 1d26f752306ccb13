/*
 * Declares an empty class with no members, fields or behaviour.
 */
using UnityEngine;

public class DroneStart
{

}
