/*
 * Holds an inspector-filled list of clips that other components read by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundlist : MonoBehaviour {
	public List <AudioClip> soundstuff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
