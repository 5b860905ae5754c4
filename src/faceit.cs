/*
 * Flies a collector craft around the world origin toward its destination. When it touches an
 * object tagged "resourcen" it destroys that object, adds 10 to its carried amount and turns back
 * toward myhome. Once it is within 0.3 units of home with its destination set to home, it adds the
 * carried amount to the player's country, refreshes the resource count on the GUI and destroys
 * itself. mydest or myhome must be set before the first Update.
 */
using UnityEngine;
using UnityEngine.UI;
public class faceit : MonoBehaviour {

	// Use this for initialization

	GameObject shit;
    public GameObject mydest;

    public GameObject myhome;

    private Vector3 direction;

    int resources;

    private GameObject ds;
    private Transform temptrans;

    private Transform temptrans2;

    private GameObject gamecontroller;
    // Use this for initialization
    void Start()
    {
        gamecontroller = GameObject.Find("GameManager");
        // Child c1 is aimed at the object found by name "shit", and its child c2 is aimed at the
        // destination, so both children must exist.
        temptrans = this.transform.FindChild("c1").FindChild("c2");
        temptrans2 = this.transform.FindChild("c1");
        resources = 0;


        shit = GameObject.Find("shit");

    }

    // Update is called once per frame


    void Update()
    {
        


        // A destroyed destination reads as null, so the craft falls back to home. direction keeps
        // last frame's axis for this one frame.
        if (mydest == null)
        {
            mydest = myhome;
        }
        else {
       direction = AngleDir(this.transform.position, mydest.transform.position, this.transform.up);
        }

        // Rotating about the origin keeps the craft at a fixed distance from the world center
        // while it swings 5 degrees per second toward the target.
        this.transform.RotateAround(new Vector3(0f, 0f, 0f), direction, Time.deltaTime * 5f);
        temptrans.LookAt(mydest.transform);

        temptrans2.LookAt(shit.transform);



        if (Vector3.Distance(this.transform.position, myhome.transform.position) < .3f && mydest == myhome) {
            // Home is re-read from GameController.mycountry at delivery, so the credit goes to
            // whichever country is the player's at that moment.
            myhome = gamecontroller.GetComponent<GameController>().mycountry;


            myhome.transform.FindChild("country").GetComponent<activecountry>().myresources = myhome.transform.FindChild("country").GetComponent<activecountry>().myresources + resources;
            GameObject.Find("GUI").transform.FindChild("Image").FindChild("resval").GetComponent<Text>().text = gamecontroller.GetComponent<GameController>().mycountry.transform.FindChild("country").GetComponent<activecountry>().myresources.ToString();
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Returns the cross product of the two positions, an axis perpendicular to both. Rotating
    /// around the origin about this axis carries fwd toward targetDir. Parallel positions give a
    /// zero vector.
    /// </summary>
    public Vector3 AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {

        
        return Vector3.Cross(fwd, targetDir);
    }

    void OnTriggerEnter(Collider other)
    {


        if (other.tag == ("resourcen"))
        {
            Destroy(other.gameObject);
            resources = resources + 10;
           mydest = myhome;
        }


    }
   

}
