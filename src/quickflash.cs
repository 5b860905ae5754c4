/*
 * Pulses a white UI image's alpha between 1 and 0 without end, at 5 per second (1/0.2), so each
 * fade takes about 0.2 seconds.
 */
using UnityEngine;

public class quickflash : MonoBehaviour {

	bool flip;
	public float current;

	// Use this for initialization
	void Start () {
		current = 1;
		flip = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(flip){
			// Alpha falls until it is below zero, then flip switches to rising, and rising stops
			// just above 0.98.
			current = current -(Time.deltaTime/0.2f);
			GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,current);
			if (current < 0.0f){
				flip = false;
			}
		}
		else{
			current = current +(Time.deltaTime/0.2f);
			GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,current);
			if (current > 0.98f){
				flip = true;
			}
		}
	}
}
