/*
 * Loads the "Detonator-Insanity 1" prefab from Resources and spawns it at this object's position
 * whenever a collider whose name contains "missi" enters its trigger.
 */
using UnityEngine;

public class idie : MonoBehaviour {
    public GameObject myboom;
	// Use this for initialization
	void Start () {
        myboom = Resources.Load("Detonator-Insanity 1") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other) {

     
        Debug.Log(" what?");
		if (other.name.Contains("missi") ) {
			GameObject boom = Instantiate(myboom) as GameObject;
			boom.transform.position = this.transform.position;
				}

    }
}
