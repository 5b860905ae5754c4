/*
 * Holds a city's owner, health and blast prefab. blastme gives each direct child a kinematic,
 * gravity-free Rigidbody and a BoxCollider, then plays the "blownup" animation. Redout destroys
 * the city one frame after it starts.
 */
using UnityEngine;
using System.Collections;

public class citystat : MonoBehaviour {

	public GameObject CountryOwner;
	public int cityhealth;
	public GameObject blast;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	public void blastme()
	{
		foreach (Transform child in transform) 
		{
			child.gameObject.AddComponent<Rigidbody>();
			child.gameObject.AddComponent<BoxCollider>();
			child.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			child.gameObject.GetComponent<Rigidbody>().useGravity = false;
		}
		GetComponent<Animation>().Play("blownup");
	}
	
	IEnumerator Redout()
	{
		yield return null;
		Destroy (gameObject);
	}

}
