/*
 * Stand-ins for the outside packages that the scripts use, not the packages themselves: the
 * Detonator explosion component holds the settings that nuketimer gives it, and the image
 * effects namespace, which menucontrol and mycameramover import and call nothing in.
 */
using UnityEngine;

public class Detonator : MonoBehaviour
{
	public float size = 10;
	public bool autoCreateHeatwave = true;
}

namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : MonoBehaviour { }
}
