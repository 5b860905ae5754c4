/*
 * Drives the player's attack crosshair and helicopter orders. While firing, OnGUI raycasts from
 * the mouse and sets ontarget when a "cityn" object is under the cursor. Otherwise, a Fire1 press
 * on a "resourcen" object spawns a Choppertop at the player's resourcepoint, sent to that resource
 * and told where home is. Update hides the cursor while aiming and makes the crosshair pulse while
 * it is on a target.
 */
using UnityEngine;

public class centercross : MonoBehaviour {
	public Texture2D zip;
	
	
	public bool ontarget;
	public bool firing;
	public bool flip;
	public int range;
	Camera gui;
	public float scalething;
	Event curevent;
	public LayerMask mymask;
	public LayerMask mymask2;

	public GameObject makechopper;
	public GameObject mycountry;
	public AudioSource mycamsound;
	public GameObject mycam;

	GameObject	mymenu;
	public float actiontimer;

	// Use this for initialization
	void Start () {
		actiontimer = 0.3f;
		mymenu = GameObject.Find ("MainMenu");
				// The player's country is the GameController entry at the index chosen in
				// MainMenu.
				mycountry = GameObject.Find("GameManager").GetComponent<GameController>().countries[mymenu.GetComponent<menucontrol>().selectedcountry];

		mycam=GameObject.Find ("MainCameraController").transform.FindChild ("Main Camera").gameObject;

		mycamsound  = mycam.GetComponent<AudioSource> ();
		ontarget = false;
		firing = false;
		flip = false;
		range = 1;
		scalething = 1;
	
		makechopper = Resources.Load("Choppertop") as GameObject;
		gui = GameObject.Find ("MainCameraController").transform.FindChild ("Main Camera").gameObject.GetComponent<Camera>();
	}
	void OnGUI()
	{

		curevent= Event.current;
		if(firing)
		{
			Ray ray;
			RaycastHit hit;
			Vector3 myposit = Input.mousePosition;
			ray = gui.ScreenPointToRay(myposit);
			if (Physics.Raycast (ray, out hit, 50,mymask))
		{

				if(hit.transform.tag == "cityn")
				{
					ontarget = true;
				}
				else
				{
					ontarget = false;
				}
			}
			else
			{
				ontarget = false;
			}
		}
		else if(!firing && Input.GetAxisRaw("Fire1") >0.0f && actiontimer < 0)
		{
			Ray ray;
			RaycastHit hit;
			Vector3 myposit = Input.mousePosition;
			ray = gui.ScreenPointToRay(myposit);
			if (Physics.Raycast (ray, out hit, 50,mymask2))
			{
				if(hit.transform.tag == "resourcen")
				{
					GameObject tmp = Instantiate (makechopper) as GameObject;

					tmp.transform.position = mycountry.transform.FindChild("resourcepoint").transform.position;
					tmp.GetComponent<faceit>().mydest = hit.transform.gameObject;
					tmp.GetComponent<faceit>().myhome = mycountry.transform.FindChild("resourcepoint").gameObject;
					
				}
				
			}
			// The 0.3 second timer spaces out orders, since OnGUI runs for several events per
			// frame while Fire1 is held.
			actiontimer = 0.3f;
		}
		
		
	}

	/// <summary>
	/// Called by the attack button: turns the attack mode on or off.
	/// </summary>
	public void attackmode()
	{
		firing = !firing;
	}

	// Update is called once per frame
	void Update () {
		// The cursor is hidden while either crosshair mode is active, unless targethair has locked
		// on.
		if((firing || transform.parent.parent.FindChild("defensehair").GetComponent<defensehair>().defense)
			&& transform.parent.GetComponent<targethair>().lockon == false)
		{
			Cursor.visible = false;
		}
		else
		{
			Cursor.visible = true;
		}
		actiontimer = actiontimer - Time.deltaTime;
		// range moves between -12 and 11 and back, so the scale swings from -1.2 to 1.1 and the
		// crosshair flips through zero; for example, range 5 gives scale 0.5.
		if(ontarget && firing)
		{
			if (flip)
			{
				range++;
				if (range >10)
				{
					flip = !flip;
				}
			}
			else
			{
				if (range <-10)
				{
					flip = !flip;
				}
					range--;
			}
			
			scalething = range/10f;
		}
		else
		{
				scalething = 1f; 
		}


		transform.localScale = new Vector3 (scalething,scalething,1);
	}
}
