/*
 * A blast effect that plays one sound from the camera and grows by 0.1 on each axis every 0.05
 * seconds until its x scale reaches 3, then destroys itself. A missile that enters its trigger
 * loses 6 from its rocketcontroller hh value 0.3 seconds later, and the blast is destroyed when
 * that damage lands.
 */
using UnityEngine;

public class blam : MonoBehaviour { 

	public AudioSource mycamsound;
	public GameObject mycam;
	bool alreadyhit;
	bool madesound;
	Collider missile;

	// Use this for initialization
	void Start () {
		madesound = false;
		alreadyhit = false;
		mycam=GameObject.FindGameObjectWithTag ("MainCamera");
		

		mycamsound  = mycam.GetComponent<AudioSource> ();
		InvokeRepeating("changeme",0.05f,0.05f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void changeme()
	{
		if(!madesound)
		{
			mycamsound.PlayOneShot(GameObject.Find ("sounds").GetComponent<soundlist>().soundstuff[13]);
			madesound = true;
		}

		if(transform.localScale.x < 3.0f)
		{
			transform.localScale = new Vector3(transform.localScale.x+0.1f,transform.localScale.y+0.1f,transform.localScale.z+0.1f);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.name.Contains("missi"))
		{
			Invoke ("boom",0.3f);
			missile = other;
		}
	}

	void boom()
	{
		if(!alreadyhit)
		{
			if(missile == null)
			{
				return;
			}
		missile.transform.GetComponent<rocketcontroller>().hh = missile.transform.GetComponent<rocketcontroller>().hh-6;
			Destroy(gameObject);
		}
	}

}
