/*
 * Master audio controls: mute switches the global listener volume to zero and back to the saved
 * level, volume copies the VSlider child's value into the global volume, and musiconoff toggles
 * muting of the startmusic source.
 */
using UnityEngine;

public class soundmaster : MonoBehaviour {


	public bool muted;
	public float soundV;
	public AudioClip shit;
	public float previousvol;
	public AudioSource somethin;
	public bool mysound;

	// Use this for initialization
	void Start () {
		somethin = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		muted = false;
		soundV = 1.0f;
		AudioListener.volume = soundV;
		mysound = true;
		previousvol = 1.0f;
	}

	// Update is called once per frame
	void Update () {

	}

	public void mute(){
		if(!muted){
			previousvol = AudioListener.volume;
			AudioListener.volume = 0.0f;
			muted = true;
		}else{
			muted = false;
			AudioListener.volume = previousvol;
		}
	}

	public void volume(float incoming){
		soundV = transform.FindChild("VSlider").GetComponent<UnityEngine.UI.Slider>().value;
		AudioListener.volume = soundV;
	}

	public void musiconoff(){
		// mysound starts true, so the first call unmutes the music and later calls alternate.
		if(mysound){
			GameObject.Find("startmusic").GetComponent<AudioSource>().mute = false;
			mysound = false;
		}else{
			GameObject.Find("startmusic").GetComponent<AudioSource>().mute = true;
			mysound = true;
		}
	}

	public void ambientonof(){

	}
}
