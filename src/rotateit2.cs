/*
 * Turns the object 0.000001 degrees per frame about the world back axis through its own position.
 */
using UnityEngine;

public class rotateit2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround(transform.position,Vector3.back, 0.000001f);
	}
}
