/*
 * Five seconds after starting, it makes this object a child of myshit.
 */
using UnityEngine;

public class attachmis : MonoBehaviour {

	public GameObject myshit;

	// Use this for initialization
	void Start () {
		Invoke ("follow", 5.0f);
	}


	void follow()
	{
		gameObject.transform.SetParent(myshit.transform);
	}

}
