/*
 * Each frame adds 3 degrees to the spinit child's local yaw and turns the object to face the
 * object named shit.
 */
using UnityEngine;

public class spinme : MonoBehaviour {

	GameObject myshit;
	Transform mychild;
	float spinner;
	// Use this for initialization
	void Start () {
		spinner = 3;
		myshit = GameObject.Find("shit");
		mychild = transform.FindChild("spinit");
	}
	
	// Update is called once per frame
	void Update () {
		spinner = spinner + 3.0f;
		mychild.localEulerAngles = new Vector3(0,spinner,0);
		transform.LookAt(myshit.transform);
	}
}
