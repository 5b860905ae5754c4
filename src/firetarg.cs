/*
 * Fires a projectile from its parent toward mytarget on a random repeating timer. blast plays a
 * launch sound and sets state 1. Update then moves the object 3 units per frame toward the target.
 * Within 1 unit it plays an impact sound, spawns myblast there, snaps back to its parent and
 * returns to state 0. The clips are entries 11 and 12 of the soundlist on the object named
 * "sounds".
 */
using UnityEngine;

public class firetarg : MonoBehaviour {

    // Use this for initialization
    private Vector3 myorigin;

    public Transform mytarget;

    public GameObject myblast;
    public AudioSource mycamsound;

    public GameObject mycam;

    private int state;
	void Start () {


        mycam = GameObject.FindGameObjectWithTag("MainCamera");
        mycamsound = mycam.GetComponent<AudioSource>();


        myorigin = transform.position;

        state = 0;

        
        // The first shot comes after 0.1 to 2 seconds and then repeats every 2 to 6 seconds. Both
        // values are drawn once here, so each instance keeps a fixed interval.
        InvokeRepeating("blast", Random.Range(.1f, 2f), Random.Range(2f, 6f));



	
	}
	
	// Update is called once per frame
	void Update () {

        if (state == 0) {

        }

        if (state == 1) {

           
            // The step is 3 units per frame and is not scaled by deltaTime.
            transform.position = Vector3.MoveTowards(transform.position, mytarget.position, 3f);

            if (Vector3.Distance(transform.position, mytarget.position) < 1f) {
                mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[12]);
                GameObject myshit=Instantiate(myblast) as GameObject;
                myshit.transform.position = this.transform.position;



                transform.position = transform.parent.position;
                state = 0;
            }
        }

	}


    void blast() {

        mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[11]);
        state = 1;

    }


    /// <summary>
    /// Cancelling on both disable and destroy stops the repeating blast calls once the object is
    /// off.
    /// </summary>
    void OnDisable() {
        CancelInvoke("blast");
    }
    void OnDestroy() {
        CancelInvoke("blast");
    }
}
