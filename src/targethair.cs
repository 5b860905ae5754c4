/*
 * Handles target lock and missile firing. While the inner cross reports firing, the crosshair
 * follows the mouse, and a click on an enemy city snaps the targeter to that city and locks it.
 * Arm picks a random silo of the player's country and loads a missile for 20 resources if the silo
 * has none. It then schedules launch, which marks the impact point and calls fire to send the
 * missile. Cancel and fire both clear the lock and hide the targeter's hint parts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class targethair : MonoBehaviour {

		public Texture zip;
		Event curevent;
		Camera maincam;
		GameObject mytargeter;
		public bool lockon;
		public GameObject lockontarget;
		GameObject soundlist;
		AudioClip currentclip;
		GameObject maincamsound;

		//UI Objects:
		GameObject infowindow;
		
		
		GameObject mycanvas;
		public GameObject testmissile;
		public LayerMask countrymask;
		GameObject gamecontroller;
		public LayerMask targetmask;
		public GameObject newtarget;
		public GameObject myspot;
		public Vector3 mytargetpoint;
		public  List<GameObject> mysilos;
		public GameObject mycurrentsilo;
		public GameObject mycurrenttrajectory;
		Camera gui;
		public GameObject fucked;

		/// <summary>
		/// Set by Arm when the chosen silo has or gets a missile. Launch does nothing while this is
		/// false.
		/// </summary>
		bool armed=false;
		GameObject temp;
		/// <summary>
		/// Cooldown in seconds between accepted clicks. Update counts it down, and each handled
		/// click resets it to 0.3.
		/// </summary>
		public float actiontimer;
		void Start () {
			actiontimer=.3f;
			mysilos = new List<GameObject>();
			armed=false;
			gamecontroller = GameObject.Find("GameManager");
			mycanvas = GameObject.Find("GUI");
			soundlist = GameObject.Find("sounds");
			lockon=false;
			maincamsound = GameObject.FindGameObjectWithTag("MainCamera");
			mytargeter = GameObject.FindGameObjectWithTag("targeting");
			mytargeter.transform.FindChild("Left").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Right").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Arm").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(false);
			maincam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
			gui = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		}

		void Update() {
			
			actiontimer-=Time.deltaTime;
		}
		
		void OnGUI() {
			curevent = Event.current;
			if(transform.FindChild("inside").GetComponent<centercross>().firing ){
				if(!lockon){
					transform.position = Input.mousePosition;
				}
				// Needs Fire1 held, no current lock and an expired cooldown. The timer resets
				// after any such click, hit or miss, so clicks are acted on at most every 0.3
				// seconds.
				if((Input.GetAxisRaw("Fire1")>0) && !lockon && actiontimer <0){
					Ray ray;
					RaycastHit rcast;
					Vector3 pos =Input.mousePosition;
					pos.z = 0f;
					ray = maincam.ScreenPointToRay(pos);
					if(Physics.Raycast(ray, out rcast, 50, targetmask)){
						
						if(rcast.transform.tag == "cityn"){

							// Cities are children of a country object. Clicking a city under the
							// player's own country leaves the lock unchanged.
							if(rcast.transform.parent.gameObject== gamecontroller.GetComponent<GameController>().mycountry ){
								//also if city belongs to player 
							}
							else{
								// The targeter is positioned in screen pixels, so the city's world
								// position is converted to screen space before it is moved.
								Vector3 mpos = Camera.main.WorldToScreenPoint(rcast.transform.position);
								mpos.z = 0f;
								mytargeter.transform.position = mpos;
								// This is always true here because the click branch requires no
								// lock, so the lock sound plays once per new lock.
								if(!lockon){ 
									maincamsound.GetComponent<AudioSource>().PlayOneShot(soundlist.GetComponent<soundlist>().soundstuff[6]);
									
									
									lockon=true;
									
								}
								mytargeter.transform.FindChild("Left").gameObject.SetActive(true);
								mytargeter.transform.FindChild("Right").gameObject.SetActive(true);
								lockontarget=rcast.transform.gameObject;
								lockontarget.GetComponent<ontarget>().lockedontarget=true;
								ActTargInf(lockontarget);
							}




						}
						else{
						}
					}
					else{
					}
					actiontimer =.3f;
				}
				else{
					
				}
			}
		}
		
		public void ActTargInf(GameObject myt){		
			
			
		}
		public void DeactTargInf(){
			
		}
		
		public void Arm(){
			bool exists=false;
			// mysilos is rebuilt from the country's children whose names contain silo, and it is
			// cleared at the end, so entries do not build up between calls.
			foreach(Transform child in gamecontroller.GetComponent<GameController>().mycountry.transform){
				if(child.name.Contains("silo")){
					mysilos.Add(child.gameObject);
				}
			}
			// Integer Random.Range excludes the upper bound, so x is a valid index whenever at
			// least one silo exists. For example, 3 silos give 0, 1 or 2.
			int x =Random.Range(0,mysilos.Count);
			// More than 20 is required, so a country with exactly 20 resources cannot arm.
			if(gamecontroller.GetComponent<GameController>().mycountry.transform.FindChild("country").GetComponent<activecountry>().myresources>20){
				
				// An unarmed, empty silo gets a new missile at its msp point, facing the silo, and
				// the resource label is updated. A silo already holding a missile is reused at no
				// cost. Any other silo does nothing.
				if(mysilos[x].GetComponent<silodata>().armed==false && mysilos[x].GetComponent<silodata>().mymissile ==null){
					temp = Instantiate(testmissile)as GameObject;
					
					gamecontroller.GetComponent<GameController>().mycountry.transform.FindChild("country").GetComponent<activecountry>().myresources -= 20;
					GameObject.Find("GUI").transform.FindChild("Image").FindChild("resval").GetComponent<Text>().text = gamecontroller.GetComponent<GameController>().mycountry.transform.FindChild("country").GetComponent<activecountry>().myresources.ToString();
					temp.transform.position = mysilos[x].transform.FindChild("msp").position;
					temp.transform.LookAt(mysilos[x].transform);
					mysilos[x].GetComponent<silodata>().mymissile= temp;
					mysilos[x].GetComponent<silodata>().armed=true;
					mycurrentsilo = mysilos[x].gameObject;
					exists=true;
					armed=true;
					Invoke("launch",.1f);
				}
				else if(mysilos[x].GetComponent<silodata>().armed && mysilos[x].GetComponent<silodata>().mymissile!=null){
					mycurrentsilo=mysilos[x].gameObject;
					exists=true;
					armed=true;
					Invoke("launch",.1f);
				}
				else{
				}
			}
			mysilos.Clear();
		}
		
		public void cancel(){
			lockon=false;
			if(lockontarget ==null){
			}
			else{
				lockontarget.GetComponent<ontarget>().lockedontarget=false;	
			}
			lockontarget=null;
			mytargeter.transform.FindChild("Left").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Right").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(false);
			transform.FindChild("inside").GetComponent<centercross>().ontarget =false;
	}
		/// <summary>
		/// Spawns the impact marker at the locked city and adds the loaded missile to that city's
		/// country antimissiles targets. It then fires.
		/// </summary>
		public void launch(){
			if(armed){
			fucked = Instantiate(newtarget) as GameObject;
			fucked.transform.position=lockontarget.transform.position;
			
				lockontarget.transform.parent.GetComponent<antimissiles>().mytargets.Add(mycurrentsilo.GetComponent<silodata>().mymissile);
				mytargetpoint = fucked.transform.position;
				fire();
			}
		}
		
	void fire(){
			if(mycurrentsilo ==null){
			}
			else if(mycurrentsilo.GetComponent<silodata>().mymissile ==null){
				//if the silo doesnt have an armed silo
			}
			else{
				// The missile gets its touchdown point and impact marker, then switches to launch
				// status, which hands control to rocketcontroller.
				mycurrentsilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().touchdown = mytargetpoint;
				mycurrentsilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().bullshit();
			mycurrentsilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().myimpactpoint=fucked;
			mycurrentsilo.GetComponent<silodata>().mymissile.GetComponent<rocketcontroller>().currentstatus = missilestatus.launch;
			}
			// The lock and the hints are cleared whether or not a missile was found, so the player
			// must lock a target again.
			lockontarget=null;

			mytargeter.transform.FindChild("Left").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Right").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(false);
			transform.FindChild("inside").GetComponent<centercross>().ontarget =false;
			lockon=false;
			
			mytargeter.transform.FindChild("Arm").gameObject.SetActive(false);
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(false);
		}	
		
		public void enablearmtip(){
			mytargeter.transform.FindChild("Arm").gameObject.SetActive(true);
		}
		
		public void enablelaunchtip(){
			
		}
		
		public void enablecanceltip(){
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(true);
		}
		
		public void disablearmtip(){
			mytargeter.transform.FindChild("Arm").gameObject.SetActive(false);
			
		}
		
		public void disablelaunchtip(){
			
		}
		
		public void disablecanceltip(){
			mytargeter.transform.FindChild("Cancel").gameObject.SetActive(false);
		}
		
		
		
		
		
	}
