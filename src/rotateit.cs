/*
 * Spins the object by rate degrees per frame about its local z axis.
 */
using UnityEngine;

public class rotateit : MonoBehaviour {
	public float rate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,0,rate);
	}
}
