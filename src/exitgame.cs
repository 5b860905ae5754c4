/*
 * gameexit quits the application; Application.Quit has no effect in the editor.
 */
using UnityEngine;

public class exitgame : MonoBehaviour {

	public void gameexit()
	{
		
		Application.Quit ();
	}
}
