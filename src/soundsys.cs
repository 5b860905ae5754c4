/*
 * On Start, schedules two one-shot clips on the Main Camera's source: one after 1 second and two
 * after 12 seconds.
 */
using UnityEngine;

public class soundsys : MonoBehaviour {

	public GameObject camthing;
	public AudioSource noise;
	public AudioListener ear;
	public AudioClip one;
	public AudioClip two;

	// Use this for initialization
	void Start () {
		camthing = GameObject.Find("Main Camera");
		noise = camthing.GetComponent<AudioSource>();
		ear = camthing.GetComponent<AudioListener>();
		Invoke("explode",1.0f);
		Invoke("windblast",12.0f);
	}

	void explode(){
		noise.PlayOneShot(one);
	}
	void windblast(){
		noise.PlayOneShot(two);
	}
}
