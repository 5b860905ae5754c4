/*
 * Drives one intro scene. On wake it plays a narration clip on the main camera and schedules a
 * missile launch sixteen seconds later. While the narration plays, a sprite fades out slowly. When
 * the narration ends, the state moves to 1 and then to 2, where the sprite fades back in. Five
 * seconds after that, the scene organizer advances to the next step.
 */
using UnityEngine;

public class step2 : MonoBehaviour {
	public AudioSource mycamsound;
	public GameObject mycam;

	public GameObject camstage1;

	bool finishedsound;

	public GameObject mymissile;
	public GameObject mymissile2;
	public GameObject mysprite;

	int state;
	void Awake () {
		state =0;
		finishedsound=false;
		mycam = GameObject.FindGameObjectWithTag("MainCamera");
		mycamsound = mycam.GetComponent<AudioSource>();
		mycamsound.clip = GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[13];
		mycamsound.Play();
		// The delay is counted from Awake, not from the end of the narration, so the missiles can
		// appear while the narration is still playing.
		Invoke("launch",16);
	}
	
	// Update is called once per frame
	void Update () {
		if(state==0){
			if(mycamsound.isPlaying){
				// Alpha drops by deltaTime/10 each frame, so fading from 1 to 0 takes about ten
				// seconds.
				if(mysprite.GetComponent<SpriteRenderer>().color.a>0){
					mysprite.GetComponent<SpriteRenderer>().color=new Color(mysprite.GetComponent<SpriteRenderer>().color.r,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.g,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.b,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.a-Time.deltaTime/10);
				}
				Debug.Log("playing");
			}
			else{
				state=1;
				finishedsound=true;
				Debug.Log("done");
			}
		}
		// State 1 lasts until the state2 invoke runs. State2 sets state 2 and starts the
		// five-second countdown to endstep.
		if(state==1 && !IsInvoking("state2")){
			Debug.Log("im in 1");
			Invoke("state2",.01f);
		}
		Debug.Log ("my state is " +state);
		if(state==2){
			Debug.Log("yayayay");
			// Alpha rises by deltaTime/2 each frame, so fading from 0 back to 1 takes about two
			// seconds.
			if(mysprite.GetComponent<SpriteRenderer>().color.a<1f){
				mysprite.GetComponent<SpriteRenderer>().color=new Color(mysprite.GetComponent<SpriteRenderer>().color.r,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.g,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.b,
				                                                        mysprite.GetComponent<SpriteRenderer>().color.a+Time.deltaTime/2);
		}
	}
}
	
	void launch(){
		mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[10]);
		mymissile.SetActive (true);
		mymissile2.SetActive(true);
	}
	void state2(){
		state=2;
		Debug.Log ("hit inside state2");
		Invoke("endstep",5f);
	}

	void endstep(){
		GameObject.Find("SceneOrganizer").GetComponent<StartSceneOrganizer>().NextStep();
		
	}
}
