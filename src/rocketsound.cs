/*
 * On Start, plays one random clip on the main camera's audio source. Random.Range(1,3) gives 1 or
 * 2, so the clip is index 8 or 9 of the sounds object's soundlist.
 */
using UnityEngine;

public class rocketsound : MonoBehaviour {

	public AudioSource mycamsound;
	public GameObject mycam;
	int rand;

	// Use this for initialization
	void Start () {
		rand = Random.Range(1,3);
		mycam = GameObject.Find("MainCameraController").transform.FindChild("Main Camera").gameObject;
		mycamsound = mycam.GetComponent<AudioSource>();
		mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[(7 + rand)]);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroy(){

	}
}
