/*
 * Creates an empty list of cities on start; nothing in this class reads or fills it.
 */
using UnityEngine;
using System.Collections.Generic;

public class citymanager : MonoBehaviour {

	List<GameObject> existingcities;
	
	// Use this for initialization
	void Start () {
		existingcities = new List<GameObject>();
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
