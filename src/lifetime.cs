/*
 * Destroys its whole GameObject seven seconds after Start, giving spawned effects a fixed
 * lifetime.
 */
using UnityEngine;

public class lifetime : MonoBehaviour {

	// Use this for initialization
	void Start () {


        Invoke("blowmeup", 7f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void blowmeup() {
        Destroy(this.gameObject);
    }
}
