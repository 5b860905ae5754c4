/*
 * Holds nine object references set in the inspector; its Start and Update do nothing.
 */
using UnityEngine;

public class spinit : MonoBehaviour {

	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public GameObject five;
	public GameObject six;
	public GameObject seven;
	public GameObject eight;
	public GameObject nine;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
