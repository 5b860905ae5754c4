/*
 * Sets the alpha of a UI Text to opaque or transparent. flashit runs once, one second after Start,
 * and flips ff to record which way it went.
 */
using UnityEngine;
using UnityEngine.UI;
public class flashing : MonoBehaviour {

	// Use this for initialization
    private bool ff;
	void Start () {
        ff = false;
        Invoke("flashit", 1f);
	
	}

    void flashit() {
         Color temp = GetComponent<Text>().color;
        if (ff)
        {
            GetComponent<Text>().color = new Color(temp.r, temp.g, temp.b, 0);
            ff = false;
        }
        else {
            GetComponent<Text>().color = new Color(temp.r, temp.g, temp.b, 255);
            ff = true;
        }



    }

}
