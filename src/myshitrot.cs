/*
 * Aims a part at a given transform while locking it to one axis. Objects whose name contains "Bod"
 * keep only their local yaw; others keep only their local pitch. setmyrot does the aiming, and
 * Start only decides which kind this object is.
 */
using UnityEngine;

public class myshitrot : MonoBehaviour {

	// Use this for initialization
    private float myspin;

    public Transform mytarg;

    private bool imabody;
	void Start () {

        imabody = false;
        if (transform.name.Contains("Bod")) {
            imabody = true;
        }
        myspin=0f;
	
	}
	
	// Update is called once per frame
	void Update () {

	}


    public void setmyrot(Transform target) {

        transform.LookAt(target);

        if (imabody)
        {
            transform.localEulerAngles= new Vector3(0f, transform.localEulerAngles.y, 0f);
        }
        else
        {

            transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,0f,0f);
        }



    }
}
