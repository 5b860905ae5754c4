/*
 * A country's resources and its card on the GUI. updatemydata writes the number of the country's
 * cities that are still active into the card's "data/city" text.
 */
using UnityEngine;
using UnityEngine.UI;

public class activecountry : MonoBehaviour {

	public int myresources;
	public GameObject mycard;

	public void updatemydata()
	{
		int cities = 0;
		foreach (Transform child in transform.parent)
		{
			if (child.name.Contains("city") && child.gameObject.activeSelf)
			{
				cities = cities + 1;
			}
		}
		mycard.transform.FindChild("data").FindChild("city").GetComponent<Text>().text = cities.ToString();
	}
}
