/*
 * Handles ten country buttons on the main menu. hereN and goneN show and hide the hover highlight
 * selectors[N-1], but only while nothing is selected. pickN toggles one shared selection, writing
 * N-1 to menucontrol's selectedcountry, or -1 when clearing. Any pick while a selection exists
 * clears it, whichever button was pressed, so choosing another country takes two clicks.
 */
using UnityEngine;
using System.Collections.Generic;

public class selectcountry : MonoBehaviour {

	/// <summary>
	/// Must hold at least ten highlight objects in button order; a shorter list makes the
	/// higher-numbered methods throw.
	/// </summary>
	public List <GameObject> selectors;
	/// <summary>
	/// Found by name in Start, so MainMenu must exist before any pick method runs.
	/// </summary>
	GameObject mymenu;
	/// <summary>
	/// One flag for all ten buttons; while it is set, hover highlights stay as they are.
	/// </summary>
	bool selected;
	// Use this for initialization
	void Start () {
		mymenu = GameObject.Find("MainMenu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hover enter for button 1; ignored once a country is chosen.
	/// </summary>
	public void here1(){
		if(!selected){
			selectors[0].SetActive(true);
		}
	}
	public void here2(){
		if(!selected){
			selectors[1].SetActive(true);
		}
	}
	public void here3(){
		if(!selected){
			selectors[2].SetActive(true);
		}
	}
	public void here4(){
		if(!selected){
			selectors[3].SetActive(true);
		}
	}
	public void here5(){
		if(!selected){
			selectors[4].SetActive(true);
		}
	}
	public void here6(){
		if(!selected){
			selectors[5].SetActive(true);
		}
	}
	public void here7(){
		if(!selected){
			selectors[6].SetActive(true);
		}
	}
	public void here8(){
		if(!selected){
			selectors[7].SetActive(true);
		}
	}
	public void here9(){
		if(!selected){
			selectors[8].SetActive(true);
		}
	}
	public void here10(){
		if(!selected){
			selectors[9].SetActive(true);
		}
	}

	/// <summary>
	/// Hover exit; blocked while selected, so the picked country's highlight stays on.
	/// </summary>
	public void gone1(){
		if(!selected){
			selectors[0].SetActive(false);
		}
	}
	public void gone2(){
		if(!selected){
			selectors[1].SetActive(false);
		}
	}
	public void gone3(){
		if(!selected){
			selectors[2].SetActive(false);
		}
	}
	public void gone4(){
		if(!selected){
			selectors[3].SetActive(false);
		}
	}
	public void gone5(){
		if(!selected){
			selectors[4].SetActive(false);
		}
	}
	public void gone6(){
		if(!selected){
			selectors[5].SetActive(false);
		}
	}
	public void gone7(){
		if(!selected){
			selectors[6].SetActive(false);
		}
	}
	public void gone8(){
		if(!selected){
			selectors[7].SetActive(false);
		}
	}
	public void gone9(){
		if(!selected){
			selectors[8].SetActive(false);
		}
	}
	public void gone10(){
		if(!selected){
			selectors[9].SetActive(false);
		}
	}

	/// <summary>
	/// Always lights the highlight first. Example: pick1 sets 0 and locks; a following pick3 lights
	/// highlight 3 but only clears the selection to -1, and both highlights stay on until their
	/// gone methods run.
	/// </summary>
	public void pick1(){
		selectors[0].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 0;
			selected = true;

		}
	}

	public void pick2(){
		selectors[1].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 1;
			selected = true;
			
		}
	}

	public void pick3(){
		selectors[2].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 2;
			selected = true;
			
		}
	}

	public void pick4(){
		selectors[3].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			// Same toggle as pick1; the flag is set before the index here, which changes nothing,
			// since both happen in one call.
			selected = true;
			mymenu.GetComponent<menucontrol>().selectedcountry = 3;
			
		}
	}

	public void pick5(){
		selectors[4].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 4;
			selected = true;
			
		}
	}

	public void pick6(){
		selectors[5].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			selected = true;
			mymenu.GetComponent<menucontrol>().selectedcountry = 5;
			
		}
	}

	public void pick7(){
		selectors[6].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 6;
			selected = true;
			
		}
	}

	public void pick8(){
		selectors[7].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 7;
			selected = true;
			
		}
	}

	public void pick9(){
		selectors[8].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 8;
			selected = true;
			
		}
	}

	/// <summary>
	/// Last button: index 9, the tenth selector.
	/// </summary>
	public void pick10(){
		selectors[9].SetActive(true);
		if (selected){
			mymenu.GetComponent<menucontrol>().selectedcountry = -1;
			selected = false;
		}
		else{
			mymenu.GetComponent<menucontrol>().selectedcountry = 9;
			selected = true;
			
		}
	}
}
