/*
 * Ten seconds after starting, it spawns the "Detonator-MultiExample" prefab from Resources at this
 * object's position and destroys this object.
 */
using UnityEngine;

public class blowtobits : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("timetodie",10.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void timetodie()
	{
		Debug.Log ("i'm attached to " + gameObject.name);
		GameObject legodetonator = Instantiate(Resources.Load("Detonator-MultiExample")) 
			as GameObject;
		legodetonator.transform.position = transform.position;
		
		Destroy (gameObject);
	}
}
