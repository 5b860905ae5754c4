/*
 * Every two seconds, spawns a Detonator explosion at the next child of this object, cycling
 * through the children in order.
 */
using UnityEngine;
using System.Collections.Generic;

public class nuketimer : MonoBehaviour {

	// Use this for initialization

    public List<GameObject> nukelist;

    private int currentnuke;

    public GameObject nuketype;
	void Start () {



        currentnuke = 0;

        // Children are appended to nukelist, so entries already in the list stay ahead of them.
        foreach (Transform child in transform)
        {
            nukelist.Add(child.gameObject);
        }

        startnuke();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void startnuke() {


        InvokeRepeating("setoffnukes", 2f, 2f);
    }

    void setoffnukes() {

        // currentnuke is incremented before use, so the first blast is at index 1 and index 0
        // comes only after wrapping. With three children the order is 1, 2, 0, 1.
        currentnuke++;
        if (currentnuke > nukelist.Count - 1)
        {
            currentnuke = 0;
        }

        GameObject boom = Instantiate(nuketype) as GameObject;


        boom.transform.position = nukelist[currentnuke].transform.position;
        boom.transform.rotation = nukelist[currentnuke].transform.rotation;
        boom.GetComponent<Detonator>().size = 1f;

        boom.GetComponent<Detonator>().autoCreateHeatwave = false;
    
    
    
    }
}
