/*
 * Moves an object forward from where it spawns and plays entry 10 of the soundlist once when it
 * appears. Its speed rises by 0.005 units per frame, every frame.
 */
using UnityEngine;

public class onlaunch : MonoBehaviour {

    // Use this for initializatio
    public AudioSource mycamsound;

    public GameObject mycam;

    private float speed;
	void Start () {

        mycam = GameObject.FindGameObjectWithTag("soundcam");
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.Translate(Vector3.forward * speed);

        speed = speed + .005f; ;
	}

    void Awake()
    {
        // Speed starts at 0.005 and the step grows linearly, so after 100 frames the object moves
        // about 0.505 units per frame.
        speed = .005f;
        mycam = GameObject.FindGameObjectWithTag("soundcam");
        mycamsound = mycam.GetComponent<AudioSource>();
        mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[10]);


    }
}
