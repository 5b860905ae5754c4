/*
 * Jitters its parent in a three-frame cycle: for two frames the parent is pushed 1 to 20 units
 * right and up, with z forced to 0 and the image toggled, then it snaps back to temppos. doit
 * hides this object after 2 seconds. sigh instead slides temppos steadily downward so the parent
 * drifts away, and afterward deactivates the parent.
 */
using UnityEngine;
using System.Collections;

public class shaker : MonoBehaviour {

	Vector3 temppos;
	int move3;

	// Use this for initialization
	void Start () {
		move3 = 0;
		temppos = transform.parent.position;
	}
	
	// Update is called once per frame
	void Update () {
		++move3;
		if(move3 <3){
			transform.parent.position = new Vector3(transform.parent.position.x + Random.Range(1f,20f),transform.parent.position.y+ Random.Range(1f,20f),0);
		
			GetComponent<UnityEngine.UI.Image>().enabled = !GetComponent<UnityEngine.UI.Image>().enabled;
		}
		else{

			transform.parent.position = temppos;
			move3 = 0;

		}
	}

	void OnDisable(){
		transform.parent.position = temppos;
	}

	public void doit(){
		StartCoroutine("shakeme");
	}

	public void sigh(){
		StartCoroutine("end");
	}

	IEnumerator shakeme(){
		yield return new WaitForSeconds(2.0f);
		gameObject.SetActive(false);
	}
	IEnumerator end(){
		int startout = 0;
		int x = 0;
		while (x < 5000){
			startout = startout + 1;
			// Each step drops temppos by one fiftieth more than the last; after 10 steps it is 1.1
			// units lower in total.
			temppos = new Vector3(temppos.x,(temppos.y - (startout/50f)),0);
			yield return new WaitForSeconds(0.001f);
			x = x + 1;
		}
		StopCoroutine("end");
		transform.parent.gameObject.SetActive(false);

	}
}
