/*
 * Runs a computer-controlled country. A repeating timer adds resources scaled by the
 * GameController's enemypower, and Update counts down a random action timer that calls check when
 * it runs out. check picks a random rival city, prepnuke arms a free sibling silo with a new
 * missile, and launchnuke gives that missile its impact point. The fields targetcity, mycursilo,
 * mycurnuke and temp pass state between these calls, so they must run in that order within one
 * check.
 */
using UnityEngine;
using System.Collections.Generic;

public class aisystem : MonoBehaviour {

	public GameObject mytarget;
	bool iamarmed;
	public GameObject testmissile;
	GameObject mycurnuke;
	Transform targetcity;
	public GameObject newtarg;
	Vector3 mytargetpoint;
	public Transform mycursilo;
	public List<GameObject> targetlisting;
	GameObject temp;
	float myactiontime;
	public int myregenamount;
	public bool gameover;

	// Use this for initialization
	void Start () {
		gameover = false;
		myregenamount = 3;
		myactiontime = 5f;
		targetlisting = new List<GameObject>();
		mycursilo = null;
		targetcity = null;
		mycurnuke = null;
		iamarmed = false;
		// After a 5 second delay this adds enemypower * 3 every 3 seconds, so an enemypower of 2
		// gives 6 resources per tick.
		InvokeRepeating("airesource",5.0f,3f);
		myregenamount = 0;
	}
	
	// Update is called once per frame
	void Update () {

		myactiontime = myactiontime - Time.deltaTime;
		// Above 300 resources the timer is zeroed, so the country acts on this frame instead of
		// waiting.
		if(GetComponent<activecountry>().myresources>300)
		{
			myactiontime=0;
		}
		if (myactiontime <= 0)
		{
			check();
			// The next wait is 5 to 10 seconds.
			myactiontime =Random.Range(0f,5f)+5;
		}

	}

	void airesource()
	{
		GetComponent<activecountry>().myresources = GetComponent<activecountry>().myresources + GameObject.Find("GameManager").GetComponent<GameController>().enemypower * 3;
	}

	void check()
	{
		if(GameObject.Find("GameManager").GetComponent<GameController>().done)
		{
			return;
		}
		targetcity = null;
		// A launch needs 60 resources here, while prepnuke checks for 50 and spends 20.
		if(GetComponent<activecountry>().myresources>= 60)
		{
		targetcity = FindTarget()?.transform;
			if(targetcity== null)
			{
				return;
			}

			if (prepnuke())
			{
				launchnuke();
			}
		}
	}

	void OnDisable()
	{
		CancelInvoke ("airesource");
		CancelInvoke("check");
	}

	
	bool prepnuke()
	{
		mycursilo = null;
		foreach (Transform child in transform.parent) 
		{
			// The first sibling whose name contains "silo" and that is neither armed nor cooling
			// down is chosen. It is marked as cooling down at once, before the resource check
			// below.
			if(child.name.Contains("silo")&& child.GetComponent<silodata>().armed==false && child.GetComponent<silodata>().cooldown ==false)
			{
				mycursilo = child;
				mycursilo.GetComponent<silodata>().cooldown = true;
				break;
			}
		}
		
		if(mycursilo ==null || GetComponent<activecountry>().myresources<50)
		{
			return false;
		}
		
		else 
		{
			GetComponent<activecountry>().myresources = GetComponent<activecountry>().myresources-20;
			temp= Instantiate (testmissile) as GameObject;
			// The missile spawns at the silo's "msp" child and faces the silo.
			temp.transform.position = mycursilo.transform.FindChild("msp").position;
			temp.transform.LookAt(mycursilo.gameObject.transform);
			mycursilo.GetComponent<silodata>().mymissile = temp;
			mycursilo.GetComponent<silodata>().armed = true; 
			mycursilo.gameObject.GetComponent<silodata>().cooldown = true;
			iamarmed = true;
			mycurnuke = temp;
			return true;
		}
	}
	void launchnuke()
	{
		if(mycurnuke ==null)
		{
			return;
		}
		if(mytarget ==null || targetcity==null)
		{
			return;
		}
		
		GameObject tmp= Instantiate (newtarg) as GameObject;

		tmp.transform.position=targetcity.position;
		mytargetpoint = tmp.transform.position;
		
		if(mycursilo.GetComponent<silodata>().mymissile !=null)
		{
		mycursilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().touchdown = mytargetpoint;
		mycursilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().myimpactpoint = tmp;
		mycursilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().completelystupidshit = 1;

			// temp is the missile spawned by prepnuke. The target city's parent holds the
			// defending country's antimissiles list, which then tracks this missile.
			if (targetcity.parent.GetComponent<antimissiles>() && temp.name.Contains("miss"))
			{
				targetcity.parent.GetComponent<antimissiles>().mytargets.Add(temp);
			}
		}
	}

	GameObject FindTarget()
	{
		GameObject[] tmpcities = GameObject.FindGameObjectsWithTag("cityn");
		targetlisting.Clear();
		foreach (GameObject personalcity in tmpcities)
		{
			// Cities whose parent name contains this country's parent name count as its own and
			// are skipped.
			if(personalcity.activeSelf && !personalcity.transform.parent.name.Contains(transform.parent.gameObject.name))
			{
				targetlisting.Add(personalcity);
			}
		}

		int tmpint =0;

		tmpint=  Random.Range (0,targetlisting.Count);
		return targetlisting.Count > 0 ? targetlisting[tmpint] : null;
	}
}
