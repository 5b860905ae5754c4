/*
 * One second after start, cardcheck looks through the "Card" children for any whose city text
 * reads "0". playerloses and winner write the result into the BattleBegins text. Five seconds
 * later, switchout destroys MainMenu and loads the "nukementry" scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class cardchecker : MonoBehaviour {

	public List<GameObject> mycountries;

	// Use this for initialization
	void Start () {
		Invoke ("cardcheck", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void cardcheck()
	{
			foreach(Transform myshitcity in transform)
			{
				if (myshitcity.name.Contains("Card") && myshitcity.FindChild("data").FindChild("city").GetComponent<Text>().text == "0")
				{
				}
				
			}

	}

	void playerloses()
	{
		GameObject.Find ("GUI").transform.FindChild ("BattleBegins").FindChild("text").GetComponent<Text>().text = "You have lost!";
		Invoke ("switchout",5.0f);

	}

	void winner()
	{
		GameObject.Find ("GUI").transform.FindChild ("BattleBegins").FindChild("text").GetComponent<Text>().text = "You have won!";
		Invoke ("switchout",5.0f);

	}

	void switchout()
	{
		Destroy (GameObject.Find ("MainMenu").gameObject);
		Application.LoadLevel("nukementry");

	}
}
