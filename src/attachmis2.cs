/*
 * Moves this object up by 0.2 units every frame, so its speed depends on frame rate.
 */
using UnityEngine;

public class attachmis2 : MonoBehaviour {

	public GameObject myshit;
	void Start () {
	}
	void Update () {
		transform.position = new Vector3 (transform.position.x,transform.position.y+0.2f,transform.position.z);
	}
	
	
}
