/*
 * Holds the flag that SelectLanguage and ButtonScript clear when they leave for another scene.
 */
using UnityEngine;

public class BackButtonAccordingToScene : MonoBehaviour
{
	public static bool EnableSelectLevel;
}
