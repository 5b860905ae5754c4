/*
 * A battery's guns. diedie turns them to the target and places a blast on it; the blast's blam
 * then damages the missile.
 */
using UnityEngine;

public class aimgun : MonoBehaviour {

	public GameObject blast;

	public void diedie(Transform target)
	{
		GetComponent<myshitrot>().setmyrot(target);
		GameObject shot = Instantiate(blast) as GameObject;
		shot.transform.position = target.position;
	}
}
