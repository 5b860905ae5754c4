/*
 * Spins the object 40 degrees per frame about its local y axis.
 */
using UnityEngine;

public class spinthis : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,40.0f,0);
	}
}
