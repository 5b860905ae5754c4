/*
 * Fades a child sprite in once fadeit is called, then advances the scene organizer's step exactly
 * once. While fading, it hides the Step1 camera screen every frame and raises the sprite's alpha
 * each frame. endstep1 stops NextStep from being called again on later frames.
 */
using UnityEngine;

public class poofcam : MonoBehaviour {
	public bool flipfade;
	Transform mysprite;
	bool endstep1;

	// Use this for initialization
	void Start () {
		endstep1 = false;
		flipfade = false;
		mysprite = transform.FindChild("New Sprite");
	}
	
	// Update is called once per frame
	void Update () {
		if(flipfade){
			GameObject.Find("Step1").transform.FindChild("Camera").FindChild("Screen_01").gameObject.SetActive(false);
			if(mysprite.GetComponent<SpriteRenderer>().color.a < 255){
				// Alpha rises by deltaTime/10 per frame, which is 0.1 per second, so a full 0-to-1
				// fade takes about ten seconds.
				mysprite.GetComponent<SpriteRenderer>().color = new Color(mysprite.GetComponent<SpriteRenderer>().color.r,mysprite.GetComponent<SpriteRenderer>().color.g,mysprite.GetComponent<SpriteRenderer>().color.b,mysprite.GetComponent<SpriteRenderer>().color.a + (Time.deltaTime/10.0f));
			}

			if(mysprite.GetComponent<SpriteRenderer>().color.a > 1 && !endstep1){
				GameObject.Find ("SceneOrganizer").GetComponent<StartSceneOrganizer>().NextStep();
				endstep1 = true;
			}
		}
	}

	public void fadeit(){
		flipfade = true;
	}

		
}
