/*
 * Pressing A starts a scripted move. For three seconds the object slides right by 1/30 unit per
 * frame. After that it keeps rotating one degree per frame about its forward axis. Start looks up
 * the object tagged "sd" as mytarg.
 */
using UnityEngine;

public class jfire : MonoBehaviour
{

    public Transform mytarg;

    bool fire;

    float timetoturn = 3f;

    float timetoturnback = 3f;
    // Use this for initialization
    void Start()
    {
        mytarg = GameObject.FindGameObjectWithTag("sd").transform;
        fire = false;

    }

    // Update is called once per frame
    void Update()
    {

        // Each press only sets fire again. timetoturn is never reset, so later presses do not
        // restart the slide.
        if (Input.GetKeyDown(KeyCode.A))
        {
            Debug.Log("fire");
            MarkPath();
            fire = true;
        }







        if (fire)
        {
            timetoturn -= Time.deltaTime;


            if (timetoturn > 0)
            {


                transform.Translate(Vector3.right / 30);

            }
            else
            {
                transform.Rotate(Vector3.forward);




            }




        }
    }



    void MarkPath()
    {

  
    }
}
