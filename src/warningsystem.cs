using UnityEngine;

/// <summary>
/// Component with a trigger-enter callback on its collider; it keeps no state.
/// </summary>
public class warningsystem : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnTriggerEnter(Collider other)
	{


	}

}
