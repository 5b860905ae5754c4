/*
 * Moves the object 0.05 units along its local forward axis every frame, so its speed depends on
 * frame rate.
 */
using UnityEngine;

public class moveme1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.Translate(Vector3.forward * 0.05f);
	
	}
}
