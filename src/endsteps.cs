/*
 * Pressing Escape turns off every step object in the SceneOrganizer's StartSceneOrganizer, then
 * turns on the entry at index 3 and the mymen object.
 */
using UnityEngine;


public class endsteps : MonoBehaviour {
	
	public GameObject mymen;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("escape"))
		{
			foreach(GameObject tmp in GameObject.Find ("SceneOrganizer").GetComponent<StartSceneOrganizer>().steps) 
			{
				tmp.SetActive(false);
			}
			
			GameObject.Find ("SceneOrganizer").GetComponent<StartSceneOrganizer>().steps[3].SetActive(true);
			mymen.SetActive(true);
		}
	}
}
