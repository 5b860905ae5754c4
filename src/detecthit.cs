/*
 * Shows a hover label. On mouse enter it turns on the renderers of its grandparent and of that
 * object's "text" child, and it hides both again on exit.
 */
using UnityEngine;

public class detecthit : MonoBehaviour {

	public GameObject soundthing;
	public GameObject soundsource;
	public float timerthing;

	// Use this for initialization
	void Start () {
		soundsource = GameObject.FindGameObjectWithTag("MainCamera");
		soundthing = GameObject.Find ("sounds");
	}
	
	// Update is called once per frame
	void Update () {
		// timerthing counts the time since the last hover sound, which can play at most once a
		// second.
		timerthing = timerthing + Time.deltaTime;
	}
	
	void OnMouseEnter()
	{
		if (timerthing > 1f)
		{
			soundsource.GetComponent<AudioSource>().PlayOneShot(soundthing.GetComponent<soundlist>().soundstuff[7]);
			timerthing = 0f;
		}


		transform.parent.parent.FindChild("text").GetComponent<MeshRenderer>().enabled = true;
		transform.parent.parent.GetComponent<MeshRenderer>().enabled = true;
	}

	void OnMouseExit()
	{
		transform.parent.parent.GetComponent<MeshRenderer>().enabled = false;
		transform.parent.parent.FindChild("text").GetComponent<MeshRenderer>().enabled = false;
	}
}
