/*
 * Removes only this component, not its GameObject, ten seconds after Start.
 */
using UnityEngine;

public class nothing : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("killme", 10f);
	}
	
    void killme() {
        Destroy(GetComponent<nothing>());


    }
}
