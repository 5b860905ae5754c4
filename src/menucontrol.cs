/*
 * Drives the pre-battle menus. The "Menuthing" axis toggles the main menu and the "Help" axis
 * toggles the help panel. UI button callbacks open and close the sound, video and game-setup
 * panels by scaling them to 3 or 1 and to 0. Each flag such as soundmenu, vidmenu or gmenu is true
 * while its panel is closed, so one method both opens and closes it. Slider callbacks store party
 * size, map size, difficulty, enemy count and hardness in fields and update labels. hitplay loads
 * the "Nuclear" scene once a country index of 0 or more is selected.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class menucontrol : MonoBehaviour {

	public GameObject vmenu;
	public GameObject smenu;
	public GameObject gamemenu;
	public GameObject mainmenu;
	public GameObject partyslider;
	public GameObject difficultslider;
	public GameObject mapslider;
	public GameObject lolcam;
	public GameObject lolmenu;
	/// <summary>
	/// Starts at -2, and hitplay proceeds only when it is above -1.
	/// </summary>
	public int selectedcountry;
        

    /// <summary>
    /// True while the main menu is shown. Each panel toggle sets it opposite to the panel's own
    /// state, so the two are never shown together.
    /// </summary>
    public bool main;
    public bool soundmenu;
	public bool vidmenu;
	public bool gmenu;

    /// <summary>
    /// Party member UI slots. partysize shows the first partynum of them, so the list must be at
    /// least as long as the party slider's maximum.
    /// </summary>
    public List<GameObject> nstuff;

	private int partynum;

	private int mapdat;

	private int diff;

    public int totalenemy;

    public GameObject enemyslider;

    public GameObject enemytxt;
	public AudioSource something;
	public AudioClip myclick;

    public GameObject hardslider;
    public GameObject hardtext;
    /// <summary>
    /// Counts down every frame. A slider click plays only when it is below zero and then resets to
    /// 0.3, so dragging a slider clicks at most about three times a second.
    /// </summary>
    float soundtimer;
    public GameObject escapemenu;

    public GameObject helpmenu;
	// Use this for initialization


    public int ouch;

    /// <summary>
    /// Starts true, so the first Help press runs the hide branch.
    /// </summary>
    bool help;

    /// <summary>
    /// Shared cooldown for both key toggles. GetAxisRaw stays positive while a key is held, and
    /// resetting this to 0.3 limits each toggle to one flip per 0.3 seconds instead of one per
    /// frame.
    /// </summary>
    float actiontimer;

	void Start () {
        actiontimer = .3f;
        help = true;

		selectedcountry = -2;
        ouch = 3;
        soundtimer = 0.3f;
    lolcam = GameObject.Find("Main Camera");
	something =	lolcam.GetComponent<AudioSource>();
	partynum = 1;
	diff = 1;
	mapdat = 1;
        main = false;
		// The panel flags start true, meaning closed, so the first button press on each panel
		// opens it.
		soundmenu = true;
		vidmenu = true;
		gmenu = true;
        totalenemy = 9;

    
	}

	// Update is called once per frame
	void Update () {

        actiontimer = actiontimer - Time.deltaTime;
        soundtimer = soundtimer - Time.deltaTime;

        if (Input.GetAxisRaw("Menuthing") > 0f && actiontimer < 0)
        {
            // Opening the main menu hides the escape menu and shows lolmenu and the cursor;
            // closing reverses each of these steps.
            if (!main)
            {

                Debug.Log("hit this");
                mainmenu.gameObject.SetActive(true);
                mainmenu.transform.localScale = new Vector3(3, 3, 3);
                escapemenu.SetActive(false);
                lolmenu.SetActive(true);
                actiontimer = .3f;
                Cursor.visible = true;
                main = true;

            }
            else
            {
                Cursor.visible = false;
                mainmenu.gameObject.SetActive(false);
                mainmenu.transform.localScale = new Vector3(0, 0, 0);
                lolmenu.SetActive(false);
                escapemenu.SetActive(true);
                actiontimer = .3f;
                main = false;
            }
        }

        if (Input.GetAxisRaw("Help") > 0f && actiontimer < 0)
        {
            if (!help)
            {
                helpmenu.SetActive(true);
                help = true;
                actiontimer = .3f;

            }
            else {

                helpmenu.SetActive(false);
                help = false;
                actiontimer = .3f;
            }
        }
	}


    /// <summary>
    /// Called by the hardness slider. It stores the value in ouch, which defaults to 3 in Start,
    /// and plays the click if the cooldown has run out. Only 1 to 5 have labels, from Easy to
    /// Impossible; any other value leaves hardtext unchanged.
    /// </summary>
    public void hardness() {

        ouch = (int)hardslider.GetComponent<Slider>().value;

        if (soundtimer < 0f)
        {
            soundtimer = 0.3f;
            something.clip = myclick;
            something.Play();
        }

        if(ouch== 1){
            hardtext.GetComponent<Text>().text = "Easy";
        }
        if (ouch ==2) {
            hardtext.GetComponent<Text>().text = "Somewhat Easy";
        }
        if (ouch == 3) {

            hardtext.GetComponent<Text>().text = "Normal";

        }

        if (ouch == 4) {

            hardtext.GetComponent<Text>().text = "Hard";
        }
        if (ouch == 5) {

            hardtext.GetComponent<Text>().text = "Impossible";
        }
    }





    /// <summary>
    /// Called by the enemy slider. It stores the count in totalenemy, shows it in enemytxt and
    /// plays the rate-limited click.
    /// </summary>
    public void numberofenemies() {

        totalenemy = (int)enemyslider.GetComponent<Slider>().value;
        Debug.Log("mybad = "+totalenemy);
        enemytxt.GetComponent<Text>().text = totalenemy.ToString();
        if (soundtimer < 0f)
        {
            soundtimer = 0.3f;
            something.clip = myclick;
            something.Play();
        }

		
    }

    /// <summary>
    /// Toggles the sound panel against the main menu. While soundmenu is true (closed), it scales
    /// smenu to 3 and hides the main menu; otherwise it does the reverse. closesound runs the same
    /// logic on the same flag.
    /// </summary>
    public void soundsys()
    {
        if (!soundmenu)
        {
            smenu.transform.localScale = new Vector3(0, 0, 0);
            mainmenu.transform.localScale = new Vector3(3, 3, 3);
            main = true;
            soundmenu = true;

        }
        else
        {
            smenu.transform.localScale = new Vector3(3, 3, 3);
            mainmenu.transform.localScale = new Vector3(0, 0, 0);
            main = false;
            soundmenu = false;
        }
    }
	/// <summary>
	/// Same toggle for the video panel, keyed on vidmenu.
	/// </summary>
	public void videosys()
	{
		if (!vidmenu)
		{
				
			vmenu.transform.localScale = new Vector3(0, 0, 0);	
				vidmenu = true;
				mainmenu.transform.localScale = new Vector3(3, 3, 3);
				main = true;
		}
		else
		{
			vmenu.transform.localScale = new Vector3(3, 3, 3);
				vidmenu = false;
				mainmenu.transform.localScale = new Vector3(0, 0, 0);
				main = false;
		}
	}

	/// <summary>
	/// Toggles the game-setup panel, showing it at scale 1. It also shows or hides the
	/// CountrySelect child of the object named MainMenu.
	/// </summary>
	public void playit()
	{
		if (!gmenu)
		{
				

			GameObject.Find("MainMenu").transform.FindChild("CountrySelect").gameObject.SetActive(false);
			gamemenu.transform.localScale = new Vector3(0, 0, 0);	
            gmenu = true;
				mainmenu.transform.localScale = new Vector3(3, 3, 3);
				main = true;
		}
		else
		{
			GameObject.Find("MainMenu").transform.FindChild("CountrySelect").gameObject.SetActive(true);
			gamemenu.transform.localScale = new Vector3(1, 1, 1);
				gmenu = false;
				mainmenu.transform.localScale = new Vector3(0, 0, 0);
				main = false;
		}
	}




    public void closesound()
    {
        if (!soundmenu)
        {
            smenu.transform.localScale = new Vector3(0, 0, 0);
            mainmenu.transform.localScale = new Vector3(3, 3, 3);
            main = true;
            soundmenu = true;

        }
        else
        {
            smenu.transform.localScale = new Vector3(3, 3, 3);
            mainmenu.transform.localScale = new Vector3(0, 0, 0);
            main = false;
            soundmenu = false;
        }
    }

	/// <summary>
	/// Flips only the main menu's scale and main, leaving the other panels as they are.
	/// </summary>
	public void exitmymen()
	{
        
		if (!main)
		{
			mainmenu.transform.localScale = new Vector3(3, 3, 3);
			main = true;
		}
		else
		{
			mainmenu.transform.localScale = new Vector3(0, 0, 0);
			main = false;
		}

	}


	/// <summary>
	/// Hides every slot in nstuff, then shows the first partynum. A value of 3, for example,
	/// reveals nstuff[0] to nstuff[2] at scale (1.31, 1, 1).
	/// </summary>
	public void partysize()
	{

		partynum = (int)partyslider.GetComponent<Slider>().value;
		partyslider.transform.FindChild("count").GetComponent<Text>().text = partynum.ToString ();
		foreach(GameObject o in nstuff) {
			o.transform.localScale = new Vector3(0f,0f,0f);
			
		}

		for(int i =0;i<=partynum-1;i++) {
				
				nstuff[i].transform.localScale = new Vector3(1.31f,1f,1f);
				
			}








	}


	/// <summary>
	/// Reads the map slider as 1 to 4 into mapdat and writes Small, Medium, Large or Huge to the
	/// child named mapdat.
	/// </summary>
	public void mapsize()
	{


		mapdat = (int)mapslider.GetComponent<Slider>().value;
		
		
		if (mapdat == 1)
		{
			
			
			mapslider.transform.FindChild ("mapdat").GetComponent<Text> ().text = "Small";
		}
		
		
		if (mapdat == 2)
		{
			mapslider.transform.FindChild ("mapdat").GetComponent<Text> ().text = "Medium";
		}
		
		if (mapdat == 3) {
			mapslider.transform.FindChild ("mapdat").GetComponent<Text> ().text = "Large";
		}
		if (mapdat == 4) {
			mapslider.transform.FindChild ("mapdat").GetComponent<Text> ().text = "Huge";
		}
	}



	/// <summary>
	/// Reads the difficulty slider as 1 to 3 into diff and writes Normal, Hard or HardCore to the
	/// child named difdat.
	/// </summary>
	public void difficulty()
	{
		
		diff = (int)difficultslider.GetComponent<Slider>().value;
		
		
		if (diff == 1)
		{
			
			
			difficultslider.transform.FindChild ("difdat").GetComponent<Text> ().text = "Normal";
		}
		
		
		if (diff == 2)
		{
			
			
			difficultslider.transform.FindChild ("difdat").GetComponent<Text> ().text = "Hard";
		}
		
		
		if (diff == 3) {
			
			
			
			difficultslider.transform.FindChild ("difdat").GetComponent<Text> ().text = "HardCore";
		}
		





	}



	/// <summary>
	/// Same toggle as playit, but without touching CountrySelect.
	/// </summary>
	public void closeparty()
	{
		if (!gmenu)
		{

			
			gamemenu.transform.localScale = new Vector3(0, 0, 0);	
            gmenu = true;
            mainmenu.transform.localScale = new Vector3(3, 3, 3);
            main = true;
		}
		else
		{			
				gamemenu.transform.localScale = new Vector3(1, 1, 1);
				gmenu = false;
            mainmenu.transform.localScale = new Vector3(0, 0, 0);
                    main = false;
		}
	}



	/// <summary>
	/// Does nothing until selectedcountry is 0 or more. Then it destroys the object named Step4,
	/// hides the setup UI and title, and loads the Nuclear scene.
	/// </summary>
	public void hitplay() {

		if(selectedcountry >-1) {
		Destroy(GameObject.Find("Step4"));
		gameObject.transform.FindChild("CountrySelect").gameObject.SetActive(false);
		gamemenu.transform.localScale = new Vector3(0, 0, 0);	

        GameObject.Find("MainMenu").transform.FindChild("Panel").FindChild("loltitle").localScale = new Vector3(0,0,0);



			


		Application.LoadLevel("Nuclear");

			
	}

	}


}
