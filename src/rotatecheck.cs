/*
 * Each frame swings the object around the world origin toward the GameManager's myspot, turning
 * 100 degrees per second about the axis perpendicular to both positions, and logs that axis.
 */
using UnityEngine;

public class rotatecheck : MonoBehaviour {

	GameObject crap;
	GameObject controller;
	Vector3 direction;

	public float x;
	public float y;
	public float z;

	// Use this for initialization
	void Start () {
		crap = GameObject.Find("shit");
		controller = GameObject.Find("GameManager");
	}
	
	// Update is called once per frame
	void Update () {
		direction = AngleDir(transform.position,controller.GetComponent<GameController>().myspot.transform.position,transform.up);
		transform.RotateAround(new Vector3(0,0,0),direction,Time.deltaTime*100.0f);
	}

	public Vector3 AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
	{
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		Debug.Log("dir"+perp);
		return perp;
	}
}
