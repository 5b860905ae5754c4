/*
 * Runs the player's defence crosshair. One second after start, lates collects the Body of each
 * "patrio" battery in the player's country. While defense is on, OnGUI raycasts from the mouse,
 * and a "detecto" hit sets onmissile. About every 1.2 seconds of hovering, it turns all batteries
 * toward the missile and keeps the nearest one. A Fire1 click then makes that battery's aimgun
 * shoot, at most once per firedelay.
 */
using UnityEngine;
using System.Collections.Generic; 

public class defensehair : MonoBehaviour {

	public bool defense;
	public bool lockon;
	Camera gui;
	Event curevent;
	bool flip;
	public bool targ;
	int range;
	float scalething;
	GameObject insidehair;
	LayerMask mymask;
	public bool onmissile;
	public AudioSource mycamsound;
	public GameObject mycam;
	public List<Transform> mypatriots;
	public GameObject antihelp;
	float lastplay1;
	float lastplay2;

	private Vector3 LookDirection;
	private Vector3 rocketCradleEulers;
	private float TargetAngle;
	public float TargetXAngle;
	public float RotationSpeed;
	public float DiffFromTargetAngle;
	public bool AimingAtTarget;
	public float BalisticAngle;
	float lockpos;
	Vector3 direction;
	Transform closesttrans;
	float a;
	float b;
	bool tmpfire;
	public float firedelay;
	public bool zapmissile;
	float raytimer;
	float actiontimer;

	public Texture2D zip;

	// Use this for initialization
	void Start () {
		actiontimer = 0.3f;
		raytimer = 0.2f;
		zapmissile = false;
		firedelay = 0f;
		tmpfire = false;
		direction =Vector3.up;
		lockpos = 0;
		mymask = 1<<8; 
		BalisticAngle = 0.0f;
		AimingAtTarget = false;
		RotationSpeed = 360.0f;
		DiffFromTargetAngle = 0.0f;
		rocketCradleEulers = Vector3.zero;
		TargetAngle = 0.0f;
		TargetXAngle = 0.0f;
		LookDirection = Vector3.zero;
		mycam = GameObject.Find ("MainCameraController").transform.FindChild ("Main Camera").gameObject;
		
		mycamsound  = mycam.GetComponent<AudioSource> ();
		onmissile = false;
		defense = false;
		lockon = false;
		flip = false;
		insidehair = transform.FindChild("inside").gameObject;
		gui = GameObject.Find ("MainCameraController").transform.FindChild ("Main Camera").gameObject.GetComponent<Camera>();
		mypatriots = new List<Transform>();
		// mypatriots stays empty until this delayed call fills it.
		Invoke ("lates",1.0f);
		
	}

	void lates()
	{
		foreach(Transform child in GameObject.Find ("GameManager").GetComponent<GameController>().mycountry.transform)
		{
			if(child.name.Contains("patrio"))
			{
				mypatriots.Add(child.FindChild ("Body"));
			}
		}
	}

	void OnGUI()
	{
		curevent= Event.current;
		// firedelay is set to 1 after each shot and counts down here.
		firedelay = firedelay - Time.deltaTime;

		if(defense)
		{
			
			Ray ray;
			RaycastHit hit;
			Vector3 myposit = Input.mousePosition;
			ray = mycam.GetComponent<Camera>().ScreenPointToRay(myposit);

			if (Physics.Raycast (ray, out hit, 1000))
			{

				if(hit.transform.name.Contains("detecto"))
				{
					onmissile = true;
					lastplay2 = lastplay2 + Time.deltaTime;

					if (Input.GetAxisRaw ("Fire1") >0.0f && actiontimer < 0)
					{
						tmpfire = true;
						actiontimer = 0.3f;
					}

					// lastplay2 grows only while the mouse is over a missile, so batteries turn
					// toward it after about 1.19 seconds of hovering and then every 1.19 seconds
					// after that.
					if(lastplay2> 1.19f)
					{
						lastplay2 =0f;
						if(onmissile )
						{
								closesttrans = mypatriots[0];
							foreach(Transform patriot in mypatriots)
							{
									// Each battery's distance to the missile's parent is compared
									// with the best so far; for example, batteries 12 and 9 units
									// away leave the 9-unit one in closesttrans.
									if(Vector3.Distance(closesttrans.position, hit.transform.parent.position)> Vector3.Distance(patriot.position,hit.transform.parent.position))
									{
										closesttrans = patriot;
									}
									patriot.GetComponent<myshitrot>().setmyrot(hit.transform.parent);
									patriot.FindChild("Guns").GetComponent<myshitrot>().setmyrot(hit.transform.parent);
							}
						}

						

					}
				}
				else
				{
					onmissile = false;
				}

				// A shot needs a pending click, an expired firedelay and a chosen battery whose
				// name contains "Bod". The click flag is cleared afterwards whether or not a shot
				// was made.
				if(tmpfire && firedelay < 0 && closesttrans !=null && closesttrans.name.Contains("Bod"))
				{
					Debug.Log ("wtf chuck");
					closesttrans.FindChild("Guns").GetComponent<aimgun>().diedie(hit.transform.parent);
					firedelay = 1;
				}
				tmpfire = false;
			}
			// The crosshair follows the mouse in screen space unless it is locked on.
			if(!lockon)
			{
				transform.position = Input.mousePosition;
			}

		}
	}

	public Vector3 AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up) {
		// Returns the cross product of fwd and targetDir, which is perpendicular to both.
		return Vector3.Cross(fwd, targetDir);
	}

	/// <summary>
	/// Called by the defence button: turns the defence mode on or off.
	/// </summary>
	public void defensemode()
	{
		defense = !defense;
	}

	void AimPatriots()
	{


	}

	// Update is called once per frame
	void Update () {

		if ((defense || transform.parent.FindChild("crosshair").FindChild("inside").GetComponent<centercross>().firing)
			&& transform.parent.FindChild("crosshair").GetComponent<targethair>().lockon == false)
		{
			Cursor.visible = false;
		}
		else
		{
			Cursor.visible = true;
		}
		actiontimer = actiontimer - Time.deltaTime;

		// This is the same pulse as the attack crosshair: range moves between -12 and 11, and the
		// inner crosshair scales by range/10.
		if(onmissile && defense)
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


		if(defense && ! onmissile)
		{

			lastplay1 = lastplay1 + Time.deltaTime;
			if(lastplay1 >0.81f)
			{
				lastplay1 =0f;
			}
		}


		insidehair.transform.localScale = new Vector3 (scalething,scalething,1);
	}
}
