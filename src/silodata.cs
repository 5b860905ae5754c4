/*
 * Tracks one silo's missile and cooldown. The missile is released and armed is cleared once the
 * missile leaves waiting. Once cooldown is set, it clears itself after 10 seconds and the timer
 * resets.
 */
using UnityEngine;

public class silodata : MonoBehaviour {

	public GameObject mymissile;
	public bool armed;
	public bool cooldown;
	float timer;
	// Use this for initialization
	void Start () {
		timer = 10.0f;
		cooldown = false;
		armed = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(mymissile != null){
			if (mymissile.GetComponent<rocketcontroller>().currentstatus != missilestatus.waiting){
				mymissile = null;
				armed = false;
			}
		}
		if(cooldown == true){
			timer = timer - Time.deltaTime;
			if(timer < 0.0f){
				cooldown = false;
				timer = 10.0f;
			}
		}
	}
}
