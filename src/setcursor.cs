/*
 * Declares a component whose per-frame update does nothing at all.
 */
using UnityEngine;

public class setcursor : MonoBehaviour {
	void Update () {
	}
}
