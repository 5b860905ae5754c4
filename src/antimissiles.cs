/*
 * Defends a country against incoming missiles. Once a second it takes the missiles in mytargets,
 * which attackers add, and finds the one nearest the country's resourcepoint. It then finds the
 * "patrio" battery nearest that missile. If that battery is within 7 units, it spends 10 of the
 * country's resources and tells the battery's aimgun to shoot.
 */
using UnityEngine;
using System.Collections.Generic;

public class antimissiles : MonoBehaviour {

	public List<GameObject> mytargets;
	public List<GameObject> myguns;

	// Use this for initialization
	void Start () {
		foreach (Transform child in transform)
		{
			if(child.name.Contains("patrio"))
			{
				myguns.Add(child.gameObject);
			}
		}
		InvokeRepeating("missilechecker",1f,1f);
	}

	void missilechecker()
	{
		// Destroyed missiles compare equal to null in Unity and are removed here.
		for(int i = mytargets.Count-1; i >= 0; i--)
		{
			if(mytargets[i] == null)
			{
				mytargets.Remove(mytargets[i]);
			}
		}

		// The defence fires only while the country can cover the 10-resource cost of a shot.
		if(mytargets.Count > 0 && transform.FindChild("country").GetComponent<activecountry>().myresources > 10)
		{
			GameObject closestmissile = null;
			// The search starts from the first missile's distance; the fallback of 100 only
			// applies when that entry is null.
			float closestdistance = 100f;
			closestmissile = mytargets[0];
			if(mytargets[0] != null)
			{
				closestdistance = Vector3.Distance(transform.FindChild("resourcepoint").transform.position, mytargets[0].transform.position);
			}

			foreach(GameObject missile in mytargets)
			{
				if(missile == null)
				{
					continue;
				}
				float missiledistance = Vector3.Distance(transform.FindChild("resourcepoint").transform.position, missile.transform.position);
				if(missiledistance < closestdistance)
				{
					closestmissile = missile;
					closestdistance = missiledistance;
				}
			}

			GameObject closestgun = null;
			closestgun = myguns[0];
			if(closestmissile == null)
			{
				return;
			}

			float gundistance = Vector3.Distance(closestmissile.transform.position, myguns[0].transform.position);
			foreach(GameObject gun in myguns)
			{
				float curgundistance = Vector3.Distance(closestmissile.transform.position, gun.transform.position);
				if(curgundistance < gundistance)
				{
					closestgun = gun;
					gundistance = curgundistance;
				}
			}

			// For example, a missile 5 units from its nearest battery is shot at, while one 8
			// units away waits for a later tick.
			if(Vector3.Distance(closestmissile.transform.position, closestgun.transform.position) < 7f)
			{
				transform.FindChild("country").GetComponent<activecountry>().myresources = transform.FindChild("country").GetComponent<activecountry>().myresources - 10;
				closestgun.transform.FindChild("Body").FindChild("Guns").GetComponent<aimgun>().diedie(closestmissile.transform);
			}
		}
	}
}
