/*
 * Keeps its GameObject alive across scene loads, starting from its first Start.
 */
using UnityEngine;

public class retainer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
