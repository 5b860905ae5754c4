/*
 * Each frame turns the object 2 degrees around its parent's position about an axis picked at
 * random, giving a jittery tumble.
 */
using UnityEngine;

public class fliparound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.RotateAround(transform.parent.position, randomthing(), 2f);
       

	
	}


    Vector3 randomthing() {

        Vector3 direction = new Vector3(0f, 0f, 0f);

        // The integer Random.Range excludes its upper bound, so pick runs from 0 to 5. Value 0
        // matches no case and returns the zero vector.
        int pick = Random.Range(0, 6);

        if (pick == 1)
        {
            direction = Vector3.up;
        }
        if (pick == 2)
        {
            direction = Vector3.down;
        }

        if (pick == 3)
        {
            direction = Vector3.right;
        }

        if (pick == 4)
        {
            direction = Vector3.right;
        }
        if (pick == 5)
        {
            direction = Vector3.left;
        }


        return direction;

    }
}
