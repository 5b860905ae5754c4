/*
 * Plays the closing intro narration and then reveals the menu. One second after start it plays one
 * clip, and twelve seconds later a second clip. Ten seconds after that it activates the menu title
 * and makes a sprite fully opaque.
 */
using UnityEngine;

public class step4 : MonoBehaviour {
	public AudioSource mycamsound;
	public GameObject mycam;
	public GameObject mymenu;
	
	public GameObject myshit;


	void Start () {
		mycam = GameObject.FindGameObjectWithTag("MainCamera");
		mycamsound = mycam.GetComponent<AudioSource>();	
		Invoke("sound1",1f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void sound1(){
		mycam = GameObject.FindGameObjectWithTag("MainCamera");
		mycamsound = mycam.GetComponent<AudioSource>();
		mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[14]);
		Invoke("sound2",12f);
	}
	
	void sound2(){
		mycam = GameObject.FindGameObjectWithTag("MainCamera");
		mycamsound = mycam.GetComponent<AudioSource>();
		mycamsound.PlayOneShot(GameObject.Find("sounds").GetComponent<soundlist>().soundstuff[15]);
		Invoke ("enablemenu",10);
	}
	
	void enablemenu(){
		mymenu.transform.FindChild("Panel").FindChild("loltitle").gameObject.SetActive(true);
		// Color(1,1,1,1) is white at full alpha, so the sprite shows untinted and fully visible.
		myshit.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		
	}
}
