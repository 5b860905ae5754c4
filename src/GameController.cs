/*
 * Holds the battle's shared state on the GameManager object. Awake takes the player's country
 * from countries at the index chosen in MainMenu, and the computer's strength from its hardness.
 * done is set once the battle is over.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

	public List<GameObject> countries;
	public GameObject mycountry;
	public int enemypower;
	public bool done;
	public GameObject myspot;

	void Awake () {
		mycountry = countries[GameObject.Find("MainMenu").GetComponent<menucontrol>().selectedcountry];
		enemypower = GameObject.Find("MainMenu").GetComponent<menucontrol>().ouch;
	}
}
