/*
 * Gives the CanvasRenderer the material and movie texture at Start and starts the movie playing
 * once.
 */
using UnityEngine;

public class playmov : MonoBehaviour {

	// Use this for initialization



	public MovieTexture booya;

	public Material shit;


	void Start () {


		GetComponent<CanvasRenderer> ().SetMaterial (shit, booya);

		booya.Play();


		

	}

}
