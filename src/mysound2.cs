/*
 * Plays UI click and hover sounds through the main camera's AudioSource, at most one every half
 * second. sigh is the gate: Update reopens it each time fukinsoundtimer runs out. clickyclick or
 * hover closes it after playing entry 9 or 8 of the soundlist on the "sounds" object.
 */
using UnityEngine;

public class mysound2 : MonoBehaviour {

	// Use this for initialization
    public AudioClip mygsound;
    public AudioClip hoversound;
    public AudioSource mycamsound;

    public GameObject mycam;

    public float fukinsoundtimer;

    public bool sigh;
	void Start () {


        mycam = GameObject.FindGameObjectWithTag("MainCamera");
        mycamsound = mycam.GetComponent<AudioSource>();
        fukinsoundtimer = .5f;
        sigh = true;
	}
	
	// Update is called once per frame
	void Update () {

        fukinsoundtimer = fukinsoundtimer - Time.deltaTime;

        if (fukinsoundtimer < .0f) {
            sigh = true;
            fukinsoundtimer = .5f;
        }

	}


    public void clickyclick() {
        if (sigh)
        {
            // If the camera has no AudioSource, playback is skipped but the gate still closes.
            if (mycamsound)
            {
                mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[9]);
            }


            sigh = false;
        }
    }




    public void hover() {

        if (sigh) {
            if (mycamsound) {
                mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[8]);




            }
            sigh = false;
        }
    }
}
