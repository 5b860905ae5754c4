/*
 * Moves a cloud by a fixed 0.03 units per frame in one of four directions chosen at start: 0 is
 * +x, 1 is -x, 2 is +z and 3 is -z.
 */
using UnityEngine;

public class cloudmove : MonoBehaviour {

	public int dir;

	// Use this for initialization
	void Start () {
		// The integer form of Random.Range excludes its upper bound, so dir is 0 to 3.
		dir =Random.Range(0,4);
	}
	
	// Update is called once per frame
	void Update () {
		if(dir ==0)
		{
			transform.position = new Vector3(transform.position.x+0.03f, transform.position.y,transform.position.z);
		}

		if(dir ==1)
		{
			transform.position = new Vector3(transform.position.x-0.03f, transform.position.y,transform.position.z);
		}
		
		if(dir ==2)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z+0.03f);
		}
		
		if(dir ==3)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z-0.03f);
		}
	}
}
