/*
 * Runs the opening camera flight from space to Earth as a state machine stepped in Update. State 0
 * drifts toward startpoint until anglechange, invoked 12 seconds after Start, switches to state
 * 1's faster approach. States 2 to 5 hide the ships in myships, head for slowpoint while turning
 * to face earthshit, then close on stoppoint, each handing off at a distance threshold. State 6
 * calls fadeit on the poofcam component once, and state 7 holds.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityStandardAssets.ImageEffects;

public class mycameramover : MonoBehaviour
{

    public Transform Target;

    public float RotationSpeed;

    public List<GameObject> myships;


    private Quaternion _lookRotation;
    private Vector3 _direction;

    public GameObject slowpoint;


    public GameObject stoppoint;

    public GameObject startpoint;

    private int state;

    private float modify;

    /// <summary>
    /// Seconds since start. It doubles as the per-frame step for states 2 to 5, so the camera
    /// speeds up the longer the flight lasts.
    /// </summary>
    private float cameraspeed;

    public GameObject earthshit;

    // Use this for initialization
    void Start()
    {
        cameraspeed = 0f;
        state = 0;
        modify = 0f;
        Invoke("anglechange", 12f);
    }

    // Update is called once per frame
    void Update()
    {

        cameraspeed += Time.deltaTime;
        if (state == 0)
        {

            transform.position = Vector3.MoveTowards(transform.position, startpoint.transform.position, .05f);

        }

        // The states are checked in order within one Update, so a state set by an earlier branch
        // also runs its own branch in the same frame.
        if (state == 1)
        {

            // State 1 moves 2 units per frame and hands off within 10 units of startpoint.
            transform.position = Vector3.MoveTowards(transform.position, startpoint.transform.position, 2f);
            if (Vector3.Distance(transform.position, startpoint.transform.position) < 10f)
            {
                state = 2;
            }


        }

        if (state == 2)
        {

            // Runs every frame of state 2; deactivating ships that are already inactive changes
            // nothing.
            DisableSpace();
            transform.position = Vector3.MoveTowards(transform.position, slowpoint.transform.position, cameraspeed);

            //Rotate the camera towards the target
            transform.LookAt(slowpoint.transform);
            // State 2 looks straight at slowpoint. From state 3 on, the camera slerps toward
            // earthshit instead.
            if (Vector3.Distance(transform.position, slowpoint.transform.position) < 3500)
            {
                state = 3;
            }


        }
        if (state == 3)
        {


            transform.position = Vector3.MoveTowards(transform.position, slowpoint.transform.position, cameraspeed);
            _direction = (earthshit.transform.position - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);

            //rotate us over time according to speed until we are in the required rotation
            transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2f);

            if (Vector3.Distance(transform.position, slowpoint.transform.position) < 100)
            {
                state = 4;
            }


        }


        if (state == 4)
        {
            _direction = (earthshit.transform.position - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);

            //rotate us over time according to speed until we are in the required rotation
            transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2f);
            // State 4 doubles the step toward slowpoint but hands off on the distance to
            // earthshit, under 640.
            transform.position = Vector3.MoveTowards(transform.position, slowpoint.transform.position, cameraspeed * 2f);

            if (Vector3.Distance(transform.position, earthshit.transform.position) < 640)
            {
                state = 5;
            }
        }

        if (state == 5)
        {
            _direction = (earthshit.transform.position - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);

            //rotate us over time according to speed until we are in the required rotation
            transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 3f);


            // State 5 heads for stoppoint at five times cameraspeed with a faster turn, and ends
            // within 300 units of earthshit.
            transform.position = Vector3.MoveTowards(transform.position, stoppoint.transform.position, cameraspeed * 5f);

            if (Vector3.Distance(transform.position, earthshit.transform.position) < 300)
            {
                state = 6;
            }
        }
        // State 6 lasts one frame, so fadeit is called exactly once.
        if (state == 6)
        {
            fadecam();
            state = 7;
        }


        if (state == 7)
        {
        }

    }


    /// <summary>
    /// Invoked once from Start after 12 seconds to end the slow drift of state 0.
    /// </summary>
    void anglechange()
    {

        state = 1;
    }
    
    #region helpers

    void DisableSpace()
    {
        foreach (GameObject myon in myships)
        {
            myon.SetActive(false);
        }

    }

    /// <summary>
    /// Requires a poofcam component on the same object.
    /// </summary>
    void fadecam()
    {
        GetComponent<poofcam>().fadeit();


    }

    #endregion
}
