/*
 * Plays the clip at currentsound on the AudioSource of the object tagged soundsource. The source
 * is looked up again on every firesound call, and currentsound must be a valid index into
 * audiosounds.
 */
using UnityEngine;
using System.Collections.Generic;

public class sounds : MonoBehaviour {
	public AudioSource targetsource;
	public AudioListener wheretoplay;
	public int currentsound;
	public List <AudioClip> audiosounds = new List<AudioClip>();

	public GameObject soundcam;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void firesound(){
		soundcam = GameObject.FindGameObjectWithTag("soundsource");
		targetsource = soundcam.GetComponent<AudioSource>();
		wheretoplay = soundcam.GetComponent<AudioListener>();
		targetsource.PlayOneShot(audiosounds[currentsound]);
	}
}
