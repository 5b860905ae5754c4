/*
 * Drives one missile through the states waiting, launch, transition, orbit, descent, impact and
 * done. Launch climbs for 8 seconds. Transition picks a rotation axis toward the impact point.
 * Orbit swings the missile around the world origin behind the invisible marker ds until it is
 * within 5 units of the target. Descent homes onto touchdown. A hitpoint trigger starts impact,
 * which spawns a blast, damages or removes nearby cities and updates their country cards. Launch
 * starts through bullshit directly, or through a flag set by fuckinlaunch and read on the next
 * Update.
 */
using UnityEngine;

public class rocketcontroller : MonoBehaviour {

	/// <summary>
	/// Invisible look target for the missile's model: created in Start 3 units ahead, moved onto
	/// the missile at transition, then orbited ahead of it.
	/// </summary>
	private GameObject ds;
	/// <summary>
	/// Seconds spent in launch; once past 8 the missile moves to transition.
	/// </summary>
	private float timesincelaunch;
	private GameObject crap;
	private GameObject controller;
	public missilestatus currentstatus;
	public GameObject mylaunchpoint;
	public GameObject mydescentpoint;
	public GameObject myimpactpoint;
	public GameObject mytraj;
	public Vector3 touchdown;
	private Vector3 direction;
	private Vector3 lastpoint;
	public float adjustment;
	public Quaternion saverot;
	/// <summary>
	/// Orbit rate of ds in degrees per second: set to 8 at transition and eased down to about 3,
	/// the missile's own rate, so ds pulls ahead and then keeps a steady lead.
	/// </summary>
	private float dsrate;
	private GameObject nukehit;
	private GameObject nukehit2;
	public AudioClip launch;
	private GameObject maincamsound;
	private bool launchsound;
	public AudioClip incomingm;
	private bool incomingsound;
	public AudioClip nukeboom;
	private bool nukealready;
	private GameObject targetthing;

	// Use this for initialization
	void Start () {
		// When hh is zero or below, Update spawns a blast at the missile and destroys it.
		hh = 10;
		blast = null;
		targetthing  = GameObject.FindGameObjectWithTag("targeting");
		nukealready = false;
		incomingsound = false;
		launchsound = false;
		maincamsound = GameObject.FindGameObjectWithTag("MainCamera");
		launch = Resources.Load("nukelaunchnew") as AudioClip;
		nukeboom = Resources.Load("nukehit") as AudioClip;
		incomingm = Resources.Load("incomingmissile") as AudioClip;
		// A copy of the targbox prefab, stripped of its tag and mesh so it acts only as a position
		// to look at.
		ds = Instantiate(Resources.Load("targbox")) as GameObject;
		ds.tag = "Untagged";
		Destroy(ds.GetComponent<MeshRenderer>());
		Destroy(ds.GetComponent<MeshFilter>());
		ds.transform.position = transform.position + transform.forward * 3.0f;
		nukehit = Resources.Load("nukeit") as GameObject;
		nukehit2 = Resources.Load("nukeit2") as GameObject;
		timesincelaunch = 0.0f;
		currentstatus = missilestatus.waiting;
		crap = GameObject.Find("shit");
		controller = GameObject.Find("GameManager");
	}

	// Update is called once per frame
	void Update () {
		// A pending request from fuckinlaunch is applied here and cleared, so it starts launch
		// only once.
		if(completelystupidshit == 1){
			currentstatus = missilestatus.launch;
			completelystupidshit = 0;
		}
		// Self-detonation; nukealready makes the boom sound play only once.
		if(hh <= 0){
			if(!nukealready){
				maincamsound.GetComponent<AudioSource>().PlayOneShot(nukeboom);
				nukealready = true;
			}
			// Random.Range(0,2) returns 0 or 1, so the two blast prefabs are picked 50/50.
			int pick = Random.Range(0,2);
			if (pick == 1){
				blast = Instantiate(nukehit2) as GameObject;
			}
			else{
				blast = Instantiate(nukehit) as GameObject;
			}
			blast.transform.position = this.transform.position;
			Destroy(gameObject);
		}
		if (currentstatus != missilestatus.waiting){
			switch(currentstatus){
			case missilestatus.launch:
				if(!launchsound){maincamsound.GetComponent<AudioSource>().PlayOneShot(launch);}
				launchsound = true;
				timesincelaunch = timesincelaunch + Time.deltaTime;
				// Moves 0.36 units per second along its own forward axis; at 60 fps that is 0.006
				// units per frame.
				transform.Translate(Vector3.forward * Time.deltaTime * 0.36f);
				//switch to next stage if stuff happens
				if(timesincelaunch > 8.0f){
					currentstatus = missilestatus.transition;
				}
				break;

			case missilestatus.transition:
				// Trail and smoke are hidden for the switch to orbit; delaytrail turns the trail
				// back on 3 seconds later.
				transform.FindChild("GameObject").FindChild("RocketTrailRenderer").gameObject.SetActive(false);
				transform.FindChild("GameObject").FindChild("RocketSmoke01").gameObject.SetActive(false);
				touchdown = myimpactpoint.transform.position;
				// The cross product of the position and target vectors is perpendicular to both,
				// so rotating about it around the origin carries the missile along the great
				// circle toward the target.
				direction = AngleDir(transform.position,touchdown,transform.up);
				transform.FindChild("detector").GetComponent<BoxCollider>().size = new Vector3(200f,200f,200f);
				currentstatus = missilestatus.orbit;
				saverot = transform.rotation;
				ds.transform.position = transform.position;
				dsrate = 8.0f;
				Invoke("delaytrail",3.0f);
				break;
			case missilestatus.orbit:
				// Example: ds starts at 8 degrees per second and loses 1 per second, reaching
				// about 3 after 5 seconds, while the missile always turns at 3.
				if(dsrate > 3.0f){
					dsrate = dsrate - Time.deltaTime;
				}
				ds.transform.RotateAround(new Vector3(0,0,0),direction,Time.deltaTime*dsrate);
				transform.RotateAround(new Vector3(0,0,0),direction,Time.deltaTime*3.0f);
				//set rot
				transform.FindChild("GameObject").LookAt(ds.transform.position);
				timesincelaunch = 0.0f;
				// Within 5 units of the impact point, the trail is hidden and dive switches the
				// missile to descent one second later.
				if( Vector3.Distance(transform.position,myimpactpoint.transform.position) < 5.0f){
					transform.FindChild("GameObject").FindChild("RocketTrailRenderer").gameObject.SetActive(false);
					Invoke("dive",1.0f);
				}
				break;
			case missilestatus.descent:
				if(!incomingsound){
					maincamsound.GetComponent<AudioSource>().PlayOneShot(incomingm);
					incomingsound = true;
				}
				// thrust turns the smoke back on after a second.
				Invoke("thrust", 1.0f);
				timesincelaunch = timesincelaunch + Time.deltaTime;
				adjustment = Mathf.Clamp(adjustment +Time.deltaTime, 0.01f,1.0f);
				ds.transform.position = touchdown;
				// MoveTowards caps each step at deltaTime/(5 - adjustment); adjustment grows from
				// 0.01 to 1 in a second, so that is 0.2 rising to 0.25 units per second toward
				// touchdown.
				transform.position = Vector3.MoveTowards(transform.position,touchdown,Time.deltaTime/(5.0f - adjustment));
				Vector3 newdir = (touchdown - transform.position);
				Quaternion lookrotation = Quaternion.LookRotation(newdir);
				// Slerp clamps its factor to 1, and deltaTime*100 reaches 1 at frame times of 0.01
				// s or more, so the missile faces touchdown almost at once.
				transform.rotation = Quaternion.Slerp(transform.rotation,lookrotation, Time.deltaTime * 100.0f);
				transform.FindChild("GameObject").LookAt(ds.transform.position);
				transform.Translate(Vector3.forward*Time.deltaTime * 0.36f);
				break;
			case missilestatus.impact:
				// Impact runs once, because it ends by setting done, and done destroys the missile
				// on the next frame.
				if(!nukealready){
					maincamsound.GetComponent<AudioSource>().PlayOneShot(nukeboom);
					nukealready = true;
				}
				int pick = Random.Range(0,2);
				if (pick == 1){
					blast = Instantiate(nukehit2) as GameObject;
				}
				else{
					blast = Instantiate(nukehit) as GameObject;
				}
				// With no impact point the whole root object is destroyed; otherwise the blast is
				// placed on the impact point.
				if(myimpactpoint == null){
					Destroy(transform.root.gameObject);
				}
				else{
					blast.transform.position = myimpactpoint.transform.position;
				}
				// Every city collider within 0.5 units loses 10 health.
				Collider[] hitColliders = Physics.OverlapSphere(blast.transform.position, 0.5f);

				foreach (Collider cup in hitColliders) {
					if(cup.tag == "cityn"){
						cup.gameObject.GetComponent<citystat>().cityhealth = cup.gameObject.GetComponent<citystat>().cityhealth - 10 ;
					}
				}

				// Cities within the tighter 0.25 radius are removed outright. How they are removed
				// depends on how many active city children their country still has, a count that
				// includes the hit city itself.
				Collider[] hitColliders2 = Physics.OverlapSphere(blast.transform.position, 0.25f);
				foreach (Collider cup in hitColliders2) {
					int activecities = 0;
					if(cup.tag == "cityn" && cup.gameObject.activeSelf){
						activecities = 0;
						foreach(Transform ck in cup.transform.parent){
							if(ck.name.Contains("city") && ck.gameObject.activeSelf){
								activecities = activecities + 1;
							}
						}
						// More than one city left: this city is zeroed and hidden, and the card's
						// red overlay is shown and shaken by doit, which hides it after 2 seconds.
						// Then the country data is refreshed.
						if(activecities > 1){
							cup.gameObject.GetComponent<citystat>().cityhealth = 0;
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().mycard.transform.FindChild("red").gameObject.SetActive(true);
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().mycard.transform.FindChild("red").GetComponent<shaker>().doit();
							cup.gameObject.SetActive(false);
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().updatemydata();
						}
						else if(activecities == 1){
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().mycard.transform.FindChild("red").gameObject.SetActive(true);
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().mycard.transform.FindChild("red").GetComponent<shaker>().sigh ();
							cup.gameObject.SetActive(false);
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().updatemydata();
							cup.transform.parent.gameObject.SetActive(false);
							GameObject.Find("GUI").transform.FindChild("BattleBegins").FindChild("Text").GetComponent<UnityEngine.UI.Text>().text = cup.transform.parent.gameObject.name + " has been eliminated";
							Color textcolor = GameObject.Find("GUI").transform.FindChild("BattleBegins").FindChild("Text").GetComponent<UnityEngine.UI.Text>().color;
							GameObject.Find("GUI").transform.FindChild("BattleBegins").FindChild("Text").GetComponent<UnityEngine.UI.Text>().color = new Color(textcolor.r,textcolor.g,textcolor.b,255);
							GameObject.Find("GUI").transform.FindChild("BattleBegins").FindChild("Text").gameObject.SetActive(true);
							cup.transform.parent.FindChild("country").GetComponent<activecountry>().mycard.SetActive(false);
						}
					}
				}

				// The blast faces the object named shit and is then tipped 90 degrees about x.
				blast.transform.LookAt(GameObject.Find("shit").transform);
				blast.transform.Rotate(new Vector3(90.0f,0,0));
				// The impact point is destroyed along with ds, so each target is used up by its
				// own impact.
				Destroy(myimpactpoint);
				Destroy(ds);
				currentstatus = missilestatus.done;
				break;

			case missilestatus.done:
				Destroy(gameObject);
				break;
			default:

				break;
			}
		}
	}

	void delaytrail(){
		transform.FindChild("GameObject").FindChild("RocketTrailRenderer").gameObject.SetActive(true);
	}

	void dive(){
		currentstatus = missilestatus.descent;
	}

	void thrust(){
		transform.FindChild("GameObject").FindChild("RocketSmoke01").gameObject.SetActive(true);
	}

	/// <summary>
	/// Returns the missile to the rotation saved when it entered transition.
	/// </summary>
	public void fixme(){
		transform.rotation = saverot;
	}

	/// <summary>
	/// Starts launch at once and resets adjustment, the descent speed term, to 0.
	/// </summary>
	public void bullshit(){
		adjustment = 0;
		currentstatus = missilestatus.launch;
	}

	/// <summary>
	/// Returns fwd × targetDir; up has no effect on the result.
	/// </summary>
	public Vector3 AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
	{
		return Vector3.Cross(fwd, targetDir);
	}
	private GameObject blast;

	/// <summary>
	/// Entering a trigger tagged hitpoint switches to impact, which runs on the next Update.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag == "hitpoint" ){
			currentstatus = missilestatus.impact;
		}
	}
	public int hh;
	public int completelystupidshit;

	/// <summary>
	/// Only sets the flag and logs its value; the state change happens in the next Update.
	/// </summary>
	public void fuckinlaunch(){
		completelystupidshit = 1;
		Debug.Log("had to call this stupidshit"+completelystupidshit);
	}

}
