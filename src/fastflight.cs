/*
 * Flies an object in from a random far pose back to the local position and rotation it had at
 * start. Start records that pose, then scatters the object up to 1900 units out, only an eighth of
 * that in height, with random angles. Update spins and eases it in for the first 2.5 seconds, then
 * eases position and rotation home three times faster.
 */
using UnityEngine;

public class fastflight : MonoBehaviour {

    // Use this for initialization
    private Vector3 mystartspot;

    private Quaternion mystartrot;

    private float mychange;

    private float currot;
	void Start () {

        mychange = 0f;

        currot = 30f;
        mystartrot = transform.localRotation;
        mystartspot = transform.localPosition;
        transform.localPosition = new Vector3(randomize(), randomize() / 8, randomize());
        transform.localRotation = Quaternion.Euler(new Vector3(randomize(), randomize(), randomize()));
	
	}
	
	// Update is called once per frame
	void Update () {

        mychange = mychange + Time.deltaTime;



        if (mychange < 2.5f)
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, mystartspot, Time.deltaTime); 
            // currot grows by 30 every frame, so the y value passed to Euler keeps rising and the
            // object spins while the timer is under 2.5.
            transform.localRotation = Quaternion.Euler(new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + currot, transform.localEulerAngles.z));
            currot = currot + 30;
        }
        else {
            // A lerp factor of deltaTime*3 closes that fraction of the remaining gap each frame,
            // so the approach slows as it nears the start pose.
            transform.localPosition = Vector3.Lerp(transform.localPosition, mystartspot, Time.deltaTime*3);

            transform.localRotation = Quaternion.Lerp(transform.localRotation, mystartrot, Time.deltaTime*3);

        }
	
	}


    /// <summary>
    /// Returns a float from 1 to 1900 via Random.Range.
    /// </summary>
    float randomize() {

        return Random.Range(1f, 1900f);
    }
}
