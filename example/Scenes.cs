/*
 * The game's two scenes, built in code in place of Unity's scene and prefab files: just the objects
 * that the scripts look up, with the inspector values that the scripts read and never set. Art and
 * sound are blank placeholders. The globe has radius 10; the ten countries sit on it in the order
 * of the menu's country buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The index is shared: country i becomes Card(i+1), the country object and resource(i+1) in
	/// Battle, and GameController picks the player's country by the same index.
	/// </summary>
	public static readonly string[] countries = { "Canada", "Brazil", "Britain", "Russia", "China", "India", "Egypt", "Japan", "Mexico", "Australia" };

	/// <summary>
	/// Position and rotation are local to the parent, and scale is left at its default.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	/// <summary>
	/// Engine.Load runs the builder with building set and wakes the roots only afterwards, so
	/// values set here are in place before any Awake runs.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	static GameObject Label(GameObject parent, string name, string text)
	{
		GameObject go = Make(name, parent);
		Add<Text>(go, t => t.text = text);
		return go;
	}

	static GameObject Slide(GameObject parent, string name, float value, string label = null, string text = null)
	{
		GameObject go = Make(name, parent);
		Add<Slider>(go, s => s.value = value);
		if (label != null) Label(go, label, text);
		return go;
	}

	/// <summary>
	/// Length defaults to one second, and an AudioSource reports isPlaying for that long after
	/// Play.
	/// </summary>
	static AudioClip Clip(string name, float length = 1) { return new AudioClip(name, length); }

	static GameObject Sounds(params string[] names)
	{
		GameObject sounds = Make("sounds");
		// The list keeps the order of the names. narration lasts 12 s and every other clip 1 s.
		Add<soundlist>(sounds, s => s.soundstuff = new List<AudioClip>(Array.ConvertAll(names, n => Clip(n, n == "narration" ? 12 : 1))));
		return sounds;
	}

	/// <summary>
	/// Two ways to hide. scaled keeps the object active, so its scripts run and Find reaches it,
	/// but sets its scale to zero, which Game's show list skips. Otherwise the object is
	/// deactivated.
	/// </summary>
	static GameObject Hidden(GameObject go, bool scaled = false)
	{
		if (scaled) go.transform.localScale = Vector3.zero;
		else go.SetActive(false);
		return go;
	}

	// "nukementry": the intro's four steps and the main menu.
	public static void Intro()
	{
		// At z -30 with no rotation, the camera looks along +z toward the origin. The MainCamera
		// tag is how Camera.main finds it.
		GameObject cam = Make("Main Camera", null, 0, 0, -30);
		cam.tag = "MainCamera";
		Add<Camera>(cam);
		Add<AudioSource>(cam);
		Add<AudioListener>(cam);
		Add<AudioSource>(Make("soundcam", cam)).tag = "soundcam";
		GameObject sounds = Sounds("alarm", "siren", "radio", "static", "wind", "engine", "lock", "hover", "hover2", "click", "launch", "fire", "impact", "narration", "story1", "story2");
		Add<sounds>(sounds, s => s.audiosounds.Add(Clip("click")));
		Add<AudioSource>(Make("soundsource", sounds)).tag = "soundsource";
		// Muted, so playing the music prints no sound line.
		Add<AudioSource>(Make("startmusic"), a => { a.clip = Clip("music", 120); a.mute = true; });
		// Both are built, then taken out of the scene by Engine.Prefab and kept under their names
		// for Resources.Load.
		foreach (string n in new[] { "Detonator-MultiExample", "Detonator-Insanity 1" })
		{
			GameObject d = Make(n);
			Add<Detonator>(d);
			Add<lifetime>(d);
			Engine.resources[n] = Engine.Prefab(d);
		}
		// This one explosion prefab is handed to both nuketimer and firetarg below.
		GameObject boom = (GameObject)Engine.resources["Detonator-MultiExample"];
		Engine.resources["Branch3"] = new Material { name = "Branch3" };

		GameObject menu = Make("MainMenu");
		Add<retainer>(menu);
		GameObject title = Hidden(Label(Make("Panel", menu), "loltitle", "NUCLEAR"));
		GameObject main = Hidden(Make("Main", menu));
		Add<exitgame>(Make("Exit", main));
		Add<mysound2>(Make("UI", menu));
		GameObject help = Label(menu, "Help", "Arrows turn the camera, H brings it home, M opens the menu");
		GameObject escape = Label(menu, "Escape", "Press M for the menu");
		GameObject backdrop = Hidden(Make("Backdrop", menu));
		// Sound, Video and Game are hidden by zero scale, while Main, Backdrop and the title Panel
		// are deactivated.
		GameObject sound = Hidden(Make("Sound", menu), true);
		Add<soundmaster>(sound);
		Slide(sound, "VSlider", 1);
		GameObject video = Hidden(Make("Video", menu), true);
		GameObject game = Hidden(Make("Game", menu), true);
		// A slider with a label gets a Text child showing its starting value, as count shows 1
		// under party.
		GameObject party = Slide(game, "party", 1, "count", "1");
		GameObject difficulty = Slide(game, "difficulty", 1, "difdat", "Normal");
		GameObject map = Slide(game, "map", 1, "mapdat", "Small");
		GameObject enemies = Slide(game, "enemies", 9);
		GameObject enemytext = Label(game, "enemytext", "9");
		GameObject hardness = Slide(game, "hardness", 3);
		GameObject hardtext = Label(game, "hardtext", "Normal");
		List<GameObject> slots = new List<GameObject>();
		// slot1 is deactivated, while slot2 to slot4 are shrunk to zero scale.
		for (int i = 1; i <= 4; i++) slots.Add(Hidden(Make("slot" + i, game), i > 1));
		GameObject select = Make("CountrySelect", menu);
		List<GameObject> selectors = new List<GameObject>();
		// One deactivated selector per country, in the order of countries. CountrySelect itself is
		// deactivated after selectcountry gets the list.
		foreach (string n in countries) selectors.Add(Hidden(Make(n, select)));
		Add<selectcountry>(select, s => s.selectors = selectors);
		Hidden(select);
		Add<menucontrol>(menu, m =>
		{
			m.vmenu = video; m.smenu = sound; m.gamemenu = game; m.mainmenu = main;
			m.partyslider = party; m.difficultslider = difficulty; m.mapslider = map;
			m.lolmenu = backdrop; m.nstuff = slots; m.enemyslider = enemies; m.enemytxt = enemytext;
			m.myclick = Clip("click"); m.hardslider = hardness; m.hardtext = hardtext;
			m.escapemenu = escape; m.helpmenu = help;
		});

		GameObject step1 = Make("Step1");
		// The intro camera starts at z -5030. Its waypoints below lie on the z axis at -5000, -550
		// and -250, closing on the Earth at the origin.
		GameObject camera = Make("Camera", step1, 0, 0, -5030);
		Make("Screen_01", camera);
		// Fully transparent at start (alpha 0).
		Add<SpriteRenderer>(Make("New Sprite", camera), s => s.color = new Color(1, 1, 1, 0));
		GameObject canvas = Make("Canvas", step1);
		Label(canvas, "Text", "");
		// Add returns the Image, and its object also gets quickflash.
		Add<quickflash>(Add<Image>(Make("flash", canvas)).gameObject);
		Add<flashing>(Label(canvas, "blink", "INCOMING"));
		GameObject movie = Make("movie", canvas);
		Add<CanvasRenderer>(movie);
		Add<playmov>(movie, p => { p.booya = new MovieTexture { name = "news" }; p.shit = new Material { name = "screen" }; });
		GameObject earth = Make("Earth", step1);
		Add<rotateit>(earth, r => r.rate = 0.1f);
		Make("shit", earth);
		// The clouds sit 200 in front of the Earth, between the stop point at -250 and the globe.
		Add<cloudmove>(Make("Clouds", earth, 0, 0, -200));
		GameObject bombs = Make("bombs", step1);
		// b1 to b3 sit at x 100, 200 and 300, each 150 in front of the Earth.
		for (int i = 1; i <= 3; i++) Make("b" + i, bombs, 100 * i, 0, -150);
		Add<nuketimer>(bombs, n => { n.nuketype = boom; n.nukelist = new List<GameObject>(); });
		// At z -4900 the fleet is 100 ahead of the start point and 130 ahead of the camera.
		GameObject fleet = Make("fleet", step1, 0, 0, -4900);
		GameObject ship = Make("ship", fleet);
		Add<fastflight>(ship);
		Add<moveme1>(ship);
		Add<spinthis>(Make("radar", ship));
		Add<attachmis>(Make("escort", fleet, 5, 0, 0), a => a.myshit = ship);
		Add<attachmis2>(Make("flare", fleet, 0, -5, 0));
		Add<fliparound>(Make("wreck", fleet, 10, 0, 0));
		GameObject station = Make("station", fleet, -10, 0, 0);
		Add<spinit>(Make("spinit", station));
		Add<spinme>(station);
		Add<rotateit2>(Make("ring", fleet));
		Make("sd", fleet).tag = "sd";
		Add<jfire>(Make("jet", fleet, 0, 5, 0));
		// enemy is 30 ahead of the fleet, at z -4870. The shell under gunship takes its transform
		// as the target.
		GameObject enemy = Make("enemy", fleet, 0, 0, 30);
		Add<firetarg>(Make("shell", Make("gunship", fleet)), f => { f.mytarget = enemy.transform; f.myblast = boom; });
		Add<blowtobits>(Make("debris", fleet));
		Add<hitsphere>(Make("spheres", step1));
		Add<werj>(Make("grid", step1));
		Add<factionstat>(Make("stats", step1));
		Add<soundsys>(Make("noise", step1), s => { s.one = Clip("explosion"); s.two = Clip("windblast"); });
		Add<mycameramover>(camera, m =>
		{
			m.startpoint = Make("startpoint", step1, 0, 0, -5000);
			m.slowpoint = Make("slowpoint", step1, 0, 0, -550);
			m.stoppoint = Make("stoppoint", step1, 0, 0, -250);
			m.earthshit = earth;
			m.myships = new List<GameObject> { fleet };
		});
		Add<textscroller>(camera, t => t.mystory = new List<string>
		{
			"Ten nations share one small planet.", "Each one builds silos, batteries and helicopters.",
			"Each one trusts none of the others.", "One morning the radars light up.", "Nobody knows who fired first."
		});
		Add<poofcam>(camera);

		GameObject step2 = Make("Step2");
		// Both missiles sit at x -1 and 1, either side of the target's centre line, and are
		// deactivated at start.
		GameObject missile1 = Make("missile1", step2, -1, 0, 0), missile2 = Make("missile2", step2, 1, 0, 0);
		foreach (GameObject m in new[] { missile1, missile2 })
		{
			Add<BoxCollider>(m);
			Add<onlaunch>(m);
			Hidden(m);
		}
		GameObject target = Make("target", step2, 0, 0, 6);
		// Size 4 by 4 by 2 gives half extents 2, 2 and 1. Against a missile's unit box (half 0.5),
		// the trigger test overlaps when |dx| ≤ 2.5, |dy| ≤ 2.5 and |dz| ≤ 1.5, so a missile at x
		// ±1, y 0 meets it from z 4.5 to 7.5.
		Add<BoxCollider>(target, b => b.size = new Vector3(4, 4, 2));
		Add<idie>(target);
		GameObject sprite = Make("Sprite", step2);
		Add<SpriteRenderer>(sprite);
		Add<step2>(step2, s => { s.mymissile = missile1; s.mymissile2 = missile2; s.mysprite = sprite; });
		GameObject step3 = Make("Step3");
		Add<step3>(step3);
		GameObject step4 = Make("Step4");
		GameObject logo = Make("Logo", step4);
		Add<SpriteRenderer>(logo, s => s.color = new Color(1, 1, 1, 0));
		Add<step4>(step4, s => { s.mymenu = menu; s.myshit = logo; });
		GameObject organizer = Make("SceneOrganizer");
		// Step1 shows and steps 2 to 4 are deactivated. That is the state NextStep needs, as it
		// looks for the active step and shows the one after it.
		Add<StartSceneOrganizer>(organizer, s => s.steps = new List<GameObject> { step1, Hidden(step2), Hidden(step3), Hidden(step4) });
		Add<endsteps>(organizer, e => e.mymen = title);
		Add<playmen>(Label(null, "Skip", "Press Escape to skip"));
	}

	// "Nuclear": the globe, the ten countries and the battle's GUI.
	public static void Battle()
	{
		// Also sixteen names. At the positions where the intro has hover2, click and narration,
		// this list has boom1, boom2 and flak.
		Sounds("alarm", "siren", "radio", "static", "wind", "engine", "lock", "hover", "boom1", "boom2", "launch", "fire", "impact", "flak", "story1", "story2");
		GameObject planet = Make("Planet");
		Make("shit");
		foreach (string n in new[] { "nukelaunchnew", "nukehit", "incomingmissile" }) Engine.resources[n] = Clip(n, 3);
		GameObject targbox = Make("targbox");
		targbox.tag = "hitpoint";
		// At scale 0.2 its unit box has half extents 0.1.
		targbox.transform.localScale = Vector3.one * 0.2f;
		Add<BoxCollider>(targbox);
		Add<MeshRenderer>(targbox);
		Add<MeshFilter>(targbox);
		Add<blastme>(targbox);
		Engine.resources["targbox"] = Engine.Prefab(targbox);
		foreach (string n in new[] { "nukeit", "nukeit2" })
		{
			GameObject b = Make(n);
			Add<rocketsound>(b);
			Add<lifetime>(b);
			Engine.resources[n] = Engine.Prefab(b);
		}
		GameObject chopper = Make("Choppertop");
		chopper.transform.localScale = Vector3.one * 0.2f;
		Add<BoxCollider>(chopper);
		Add<faceit>(chopper);
		Make("c2", Make("c1", chopper));
		Engine.resources["Choppertop"] = Engine.Prefab(chopper);
		GameObject missile = Make("missile");
		// At scale 0.02 the missile's box is 0.02 across. This prefab is not registered as a
		// resource; scripts reach it only through targethair and aisystem.
		missile.transform.localScale = Vector3.one * 0.02f;
		Add<BoxCollider>(missile);
		Add<rocketcontroller>(missile);
		GameObject body = Make("GameObject", missile);
		Make("RocketTrailRenderer", body);
		Make("RocketSmoke01", body);
		GameObject detector = Make("detector", missile);
		detector.layer = 8;
		Add<BoxCollider>(detector);
		Engine.Prefab(missile);
		GameObject blast = Make("blast");
		// A size of 0.5 at scale 1 gives half extents 0.25.
		Add<BoxCollider>(blast, b => b.size = Vector3.one * 0.5f);
		Add<blam>(blast);
		Engine.Prefab(blast);

		GameObject controller = Make("MainCameraController", null, 0, 0, -30);
		// The camera is a child of the controller, so moving or turning the controller carries it
		// along.
		GameObject cam = Make("Main Camera", controller);
		cam.tag = "MainCamera";
		Add<Camera>(cam);
		Add<AudioSource>(cam);
		Add<AudioListener>(cam);
		GameObject gui = Make("GUI");
		Label(Make("Image", gui), "resval", "50");
		Add<fadeonstart>(Label(Make("BattleBegins", gui), "Text", ""));
		GameObject crosshair = Make("crosshair", gui);
		// These masks pick layers 9 and 10, which are set on the cities and resource points below.
		// Physics.Raycast tests a box only when its layer's bit is set.
		Add<centercross>(Make("inside", crosshair), c => { c.mymask = 1 << 9; c.mymask2 = 1 << 10; });
		Add<targethair>(crosshair, t => { t.testmissile = missile; t.newtarget = targbox; t.targetmask = 1 << 9; });
		GameObject defense = Make("defensehair", gui);
		Make("inside", defense);
		Add<defensehair>(defense);
		GameObject targeting = Make("targeting", gui);
		targeting.tag = "targeting";
		foreach (string n in new[] { "Left", "Right", "Arm", "Cancel" }) Make(n, targeting);
		GameObject cards = Make("cardchecker", gui);
		Add<cardchecker>(cards);

		List<GameObject> roots = new List<GameObject>(), positions = new List<GameObject>();
		for (int i = 0; i < 10; i++)
		{
			// Latitude alternates +20 and -20 degrees and longitude steps 36 degrees, so the ten
			// countries ring the globe. For i = 0 the point is (0, 3.42, -9.40), facing the
			// camera. For i = 5 it is at longitude 180 on the far side, at (0, -3.42, 9.40).
			float lat = (i % 2 == 0 ? 20 : -20) * Mathf.Deg2Rad, lon = i * 36 * Mathf.Deg2Rad;
			// The vector has length 10 for any angles, since cos²lat·(sin²lon + cos²lon) + sin²lat
			// = 1.
			Vector3 p = new Vector3(Mathf.Cos(lat) * Mathf.Sin(lon), Mathf.Sin(lat), -Mathf.Cos(lat) * Mathf.Cos(lon)) * 10;
			// Cards step 75 apart, from x 60 to x 735, at y 40.
			GameObject card = Make("Card" + (i + 1), cards, 60 + 75 * i, 40, 0);
			Label(card, "name", countries[i]);
			// Starts at 3, the number of city children that activecountry.updatemydata counts and
			// writes here.
			Label(Make("data", card), "city", "3");
			GameObject red = Make("red", card);
			Add<Image>(red);
			Add<shaker>(red);
			Hidden(red);

			GameObject country = Make(countries[i]);
			country.transform.position = p;
			// LookRotation(p) points the country's +z outward from the centre. Local x and y
			// offsets then lie across the surface, and campos, 20 along local z, sits 30 from the
			// centre.
			country.transform.rotation = Quaternion.LookRotation(p);
			Add<MeshRenderer>(country, r => r.enabled = false);
			Add<MeshRenderer>(Make("text", country), r => r.enabled = false);
			GameObject hit = Make("hit", Make("label", country));
			hit.transform.localScale = Vector3.one * 0.2f;
			Add<BoxCollider>(hit);
			Add<detecthit>(hit);
			// City c takes x from spots[c] and y from spots[c + 3]: city1 at (0.6, 0.3), city2 at
			// (0, 0) and city3 at (-0.6, -0.6).
			float[] spots = { 0.6f, 0, -0.6f, 0.3f, 0, -0.6f };
			for (int c = 0; c < 3; c++)
			{
				GameObject city = Make("city" + (c + 1), country, spots[c], spots[c + 3], 0);
				city.tag = "cityn";
				city.layer = 9;
				city.transform.localScale = Vector3.one * 0.1f;
				Add<BoxCollider>(city);
				// country is declared inside the loop body, so each lambda captures its own
				// country.
				Add<citystat>(city, s => { s.CountryOwner = country; s.cityhealth = 100; });
				Add<ontarget>(city);
			}
			GameObject silo = Make("silo", country, 0, 0.6f, 0);
			Add<silodata>(silo);
			// msp sits 0.2 below the silo, toward the globe's centre.
			Make("msp", silo, 0, 0, -0.2f);
			for (int b = 1; b <= 2; b++)
			{
				// patrio1 is placed at (1.2, 0.8) and patrio2 at (-1.2, -0.8) on the country's
				// surface.
				GameObject battery = Make("patrio" + b, country, b == 1 ? 1.2f : -1.2f, b == 1 ? 0.8f : -0.8f, 0);
				// Body and its Guns child both get myshitrot. aimgun.diedie calls the one on Guns.
				GameObject guns = Make("Guns", Add<myshitrot>(Make("Body", battery)).gameObject);
				Add<myshitrot>(guns);
				Add<aimgun>(guns, a => a.blast = blast);
			}
			Make("resourcepoint", country);
			GameObject me = Make("country", country);
			// Each country starts with 50 resources, the same figure that GUI/Image/resval shows.
			Add<activecountry>(me, a => { a.myresources = 50; a.mycard = card; });
			Add<aisystem>(me, a => { a.mytarget = planet; a.testmissile = missile; a.newtarg = targbox; });
			Add<antimissiles>(country, a => { a.mytargets = new List<GameObject>(); a.myguns = new List<GameObject>(); });
			positions.Add(Make("campos", country, 0, 0, 20));
			roots.Add(country);

			GameObject resource = Make("resource" + (i + 1));
			// The axis Cross(p, up) is at right angles to both p and the vertical. Rotating about
			// it moves the point 20 degrees along its meridian and keeps it at radius 10.
			resource.transform.position = Quaternion.AngleAxis(20, Vector3.Cross(p, Vector3.up)) * p;
			resource.transform.localScale = Vector3.one * 0.3f;
			// This tag and layer 10 are what centercross's second mask selects.
			resource.tag = "resourcen";
			resource.layer = 10;
			Add<BoxCollider>(resource);
			Add<checkit>(resource);
		}
		// positions follow the same order as roots and countries.
		Add<camerarotation>(controller, c => c.camerapositions = positions);
		GameObject spot = Make("spot", null, 0, 12, 0);
		Add<rotatecheck>(Make("satellite", null, 12, 0, 0));
		GameObject manager = Make("GameManager");
		Add<GameController>(manager, g => { g.countries = roots; g.myspot = spot; });
		Add<nothing>(manager);
		Add<citymanager>(manager);
	}
}
