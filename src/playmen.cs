/*
 * Scales its own object to zero when Escape is pressed; nothing here scales it back up.
 */
using UnityEngine;
using UnityEngine.UI;


public class playmen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	


	}

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            this.transform.localScale = new Vector3(0, 0, 0);
                
        } 

	}




   
}
