/*
 * Logs a message when the mouse enters this object's collider.
 */
using UnityEngine;

public class checkit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter()
	{
		Debug.Log ("wooha");
	}

}
