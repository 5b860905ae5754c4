/*
 * Orbits the camera around the Planet object using the horizontal and vertical input axes. The
 * HomeCamera axis snaps the camera back to its starting view.
 */
using UnityEngine;
using System.Collections.Generic;

public class camerarotation : MonoBehaviour {

	Vector3 direction;
	GameObject planet;
	public Vector3 mydefault;
	float speed;
	public List<GameObject> camerapositions;
	float upspeed;

	// Use this for initialization
	void Start () {
		// When a country was chosen in MainMenu, the camera starts at that country's preset
		// position. That country's antimissiles and aisystem components are also removed, so the
		// computer no longer runs it.
		if (GameObject.Find ("MainMenu").GetComponent<menucontrol> ().selectedcountry > -1)
		{
			transform.position = camerapositions[GameObject.Find ("MainMenu").GetComponent<menucontrol> ().selectedcountry].transform.position;
			transform.LookAt (Vector3.zero);

			Destroy (camerapositions[GameObject.Find ("MainMenu").GetComponent<menucontrol> ().selectedcountry].transform.parent.gameObject.GetComponent<antimissiles>());
			Destroy (camerapositions[GameObject.Find ("MainMenu").GetComponent<menucontrol> ().selectedcountry].transform.parent.FindChild("country").GetComponent<aisystem>());

		}
		upspeed = 0;
		speed = 0;
		planet = GameObject.Find ("Planet");
		mydefault = transform.position;
		direction = Vector3.up;
	}
	
	// Update is called once per frame
	void Update () {

		speed = Input.GetAxisRaw("Horizontal")*Time.deltaTime;
		upspeed = Input.GetAxisRaw("Vertical")*Time.deltaTime;
		// This turns 50 degrees per second at full axis input.
		transform.RotateAround (planet.transform.position, Vector3.up, speed*50);
		transform.RotateAround (planet.transform.position, Vector3.right, upspeed*50);
		
		if(Input.GetAxisRaw("HomeCamera") >0.0f)
		{
			transform.position = mydefault;
			transform.LookAt(Vector3.zero);
		}

	}

	void FixedUpdate()
	{
	}
}
