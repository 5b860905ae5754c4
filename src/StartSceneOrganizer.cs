/*
 * Runs the intro's steps in order. NextStep hides the step that shows and shows the next one.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartSceneOrganizer : MonoBehaviour {

	public List<GameObject> steps;

	public void NextStep()
	{
		for (int i = 0; i < steps.Count - 1; i++)
		{
			if (steps[i].activeSelf)
			{
				steps[i].SetActive(false);
				steps[i + 1].SetActive(true);
				return;
			}
		}
	}
}
