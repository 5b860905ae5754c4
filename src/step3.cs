/*
 * Waits ten seconds after start, then advances the scene organizer one step.
 */
using UnityEngine;

public class step3 : MonoBehaviour {



	void Start () {
		Invoke("endstep",10f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void endstep(){
		GameObject.Find("SceneOrganizer").GetComponent<StartSceneOrganizer>().NextStep();
		
	}
}
