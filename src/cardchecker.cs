/*
 * Every second from one second after start, cardcheck looks through the "Card" children for those
 * whose city text reads "0": the player loses when their own card does, and wins when every
 * other card does.
 * playerloses and winner end the battle and write the result into the BattleBegins text. Five
 * seconds later, switchout destroys MainMenu and loads the "nukementry" scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class cardchecker : MonoBehaviour {

	public List<GameObject> mycountries;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("cardcheck", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void cardcheck()
	{
			GameObject mycard = GameObject.Find ("GameManager").GetComponent<GameController>().mycountry.transform.FindChild("country").GetComponent<activecountry>().mycard;
			int rivals = 0;
			foreach(Transform card in transform)
			{
				if (card.name.Contains("Card") && card.FindChild("data").FindChild("city").GetComponent<Text>().text == "0")
				{
					if (card.gameObject == mycard)
					{
						playerloses();
						return;
					}
				}
				else if (card.name.Contains("Card") && card.gameObject != mycard)
				{
					rivals++;
				}
			}
			if (rivals == 0)
			{
				winner();
			}

	}

	void playerloses()
	{
		GameObject.Find ("GameManager").GetComponent<GameController>().done = true;
		CancelInvoke ("cardcheck");
		GameObject.Find ("GUI").transform.FindChild ("BattleBegins").FindChild("Text").GetComponent<Text>().text = "You have lost!";
		Invoke ("switchout",5.0f);

	}

	void winner()
	{
		GameObject.Find ("GameManager").GetComponent<GameController>().done = true;
		CancelInvoke ("cardcheck");
		GameObject.Find ("GUI").transform.FindChild ("BattleBegins").FindChild("Text").GetComponent<Text>().text = "You have won!";
		Invoke ("switchout",5.0f);

	}

	void switchout()
	{
		Destroy (GameObject.Find ("MainMenu").gameObject);
		Application.LoadLevel("nukementry");

	}
}
