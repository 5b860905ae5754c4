/*
 * Raises the application's target frame rate to 5000 when the object starts; Update does nothing.
 */
using UnityEngine;


public class factionstat : MonoBehaviour
{

    GameObject worldcam;
    float enchecker;

    GameObject[] countries;



    // Use this for initialization
    void Start()
    {




        Application.targetFrameRate = 5000;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
