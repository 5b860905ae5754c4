/*
 * Holds a public lockedontarget flag that Start sets to false.
 */
using UnityEngine;

public class ontarget : MonoBehaviour {

	// Use this for initialization
    public bool lockedontarget;
	void Start () {
        lockedontarget = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
