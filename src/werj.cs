using UnityEngine;

/// <summary>
/// Loads the Branch3 material from Resources at start and assigns it to a Projector it creates.
/// </summary>
public class werj : MonoBehaviour {

	Projector projector;
	public Material stuff;
	// Use this for initialization
	void Start () {
		projector = gameObject.AddComponent<Projector>();
		stuff = Resources.Load("Branch3") as Material;
		projector.material = stuff;


		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
