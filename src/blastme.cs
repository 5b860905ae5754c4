/*
 * Destroys its object three minutes after it starts.
 */
using UnityEngine;

public class blastme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("idie", 180.0f);
	
	}
	void idie()
	{
		Destroy (gameObject);
	}


}
