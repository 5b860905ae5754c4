/*
 * Shows story lines one at a time on the Step1 canvas text. The first appears one second after
 * start and the next one every eight seconds, stopping after five entries.
 */
using UnityEngine;
using System.Collections.Generic;
public class textscroller : MonoBehaviour {
	public List<string> mystory;
	int currenttext;
	public GameObject mydisplay;

	void Start () {
		mydisplay = GameObject.Find("Step1").transform.FindChild("Canvas").FindChild("Text").gameObject;
		currenttext=0;
		InvokeRepeating("nexttext",1,8);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void nexttext(){
		if(currenttext<5){
			mydisplay.GetComponent<UnityEngine.UI.Text>().text=mystory[currenttext];
			currenttext++;
		}
	}
	
	void fadecam(){

		GetComponent<poofcam>().fadeit();
		
	}
}
