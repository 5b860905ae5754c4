/*
 * Shows "The Battle Begins" on a UI Text and fades its alpha from 1 to 0 over four seconds, then
 * removes this component so the fade stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadeonstart : MonoBehaviour {

	// Use this for initialization

    private float fading;
	void Start () {

        GetComponent<Text>().text = "The Battle Begins";
	
	}

    void OnEnable() {
        fading = 1f;
    }
	// Update is called once per frame
	void Update () {

        // Subtracting deltaTime/4 drains alpha 1 in four seconds; OnEnable runs before Start and
        // resets fading to 1.
        fading = fading - Time.deltaTime / 4;
        GetComponent<Text>().color = new Color(GetComponent<Text>().color.r, GetComponent<Text>().color.g, GetComponent<Text>().color.b, fading);

        if (fading < .0f) {
            Destroy(GetComponent<fadeonstart>());

        }


	}
}
