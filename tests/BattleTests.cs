/*
 * The battle, played as Britain.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class BattleTests
{
	[Fact]
	public void TheBattleStartsAtTheChosenCountryAndTheCameraTurnsAndHomes()
	{
		Battle();
		Transform cam = Find("MainCameraController").transform;
		Vector3 home = cam.position;
		// Britain, the player's side, gets no antimissiles and no aisystem, unlike Russia.
		Assert.Equal(0, Vector3.Distance(home, Find("Britain/campos").transform.position), 3);
		Assert.Null(Get<antimissiles>("Britain"));
		Assert.Null(Get<aisystem>("Britain/country"));
		Assert.NotNull(Get<aisystem>("Russia/country"));
		// The camera must swing more than 10 units off home while staying 30 from the origin, and
		// HomeCamera must return it to home to three decimals.
		Do("axis Horizontal 1", "wait 1", "axis Horizontal 0", "axis Vertical -1", "wait 0.5", "axis Vertical 0");
		Assert.True(Vector3.Distance(home, cam.position) > 10);
		Assert.Equal(30, cam.position.magnitude, 1);
		Do("axis HomeCamera 1", "wait 0.1", "axis HomeCamera 0");
		Assert.Equal(0, Vector3.Distance(home, cam.position), 3);
	}

	[Fact]
	public void AHelicopterBringsTenResourcesHome()
	{
		Battle();
		Fire("resource3");
		Assert.Single(Named("Choppertop(Clone)"));
		Assert.True(Until(() => Named("Choppertop(Clone)").Count == 0, 20));
		Assert.Empty(Named("resource3"));
		// Sixty is the starting stock plus the ten in the title, so Britain starts on 50.
		Assert.Equal(60, Country("Britain").myresources);
		Assert.Equal("60", Text("GUI/Image/resval"));
	}

	[Fact]
	public void ThePlayerLocksAnEnemyCityArmsAndLaunches()
	{
		Battle();
		Do("click GUI/crosshair/inside centercross attackmode");
		targethair aim = Get<targethair>("GUI/crosshair");
		Fire("Russia/city1");
		Assert.True(aim.lockon);
		Assert.Equal(Find("Russia/city1"), aim.lockontarget);
		Assert.True(Shows("GUI/targeting/Left"));
		Do("click GUI/crosshair targethair Arm", "wait 0.5");
		// Arming takes resval from 50 to 30, a price of 20.
		Assert.Equal("30", Text("GUI/Image/resval"));
		rocketcontroller missile = Missiles().Find(m => Vector3.Distance(m.touchdown, Find("Russia/city1").transform.position) < 0.01f);
		Assert.Equal(missilestatus.launch, missile.currentstatus);
		Assert.Contains(missile.gameObject, Get<antimissiles>("Russia").mytargets);
		// Sixty frames of 1/120 s also make half a second, so an equal climb shows the missile's
		// speed does not depend on frame length.
		Vector3 from = missile.transform.position;
		Do("wait 0.5");
		float climb = Vector3.Distance(from, missile.transform.position);
		from = missile.transform.position;
		for (int i = 0; i < 60; i++) Engine.Frame(1 / 120f);
		Assert.Equal(climb, Vector3.Distance(from, missile.transform.position), 3);
		Assert.False(aim.lockon);
		Fire("Russia/city2");
		Assert.True(aim.lockon);
		Do("click GUI/crosshair targethair cancel");
		Assert.False(aim.lockon);
		Assert.False(Find("Russia/city2").GetComponent<ontarget>().lockedontarget);
	}

	[Fact]
	public void AMissileLeftInASiloJoinsTheTargetsListWhenItIsFired()
	{
		Battle();
		Quiet();
		Country("Britain").myresources = 500;
		((GameObject)Object.Instantiate(Find("Britain/silo"))).transform.parent = Find("Britain").transform;
		for (int i = 0; i < 10 && Missiles().Count < 2; i++) Do("click GUI/crosshair targethair Arm", "wait 0.5");
		List<rocketcontroller> loaded = Missiles();
		Assert.Equal(2, loaded.Count);
		Do("click GUI/crosshair/inside centercross attackmode");
		for (int i = 0; i < 10 && loaded.Exists(m => m.currentstatus == missilestatus.waiting); i++)
		{
			Fire("Russia/city1");
			Do("click GUI/crosshair targethair Arm", "wait 0.5");
		}
		foreach (rocketcontroller m in loaded)
		{
			Assert.Equal(missilestatus.launch, m.currentstatus);
			Assert.Contains(m.gameObject, Get<antimissiles>("Russia").mytargets);
		}
	}

	[Fact]
	public void OwnCitiesLockNothingAndArmNeedsMoreThanTwentyResources()
	{
		Battle();
		Do("click GUI/crosshair/inside centercross attackmode");
		targethair aim = Get<targethair>("GUI/crosshair");
		// With exactly 20 resources Arm does nothing, while 21 leaves 1, so arming needs more than
		// the price of 20.
		Fire("Britain/city1");
		Assert.False(aim.lockon);
		Fire("Russia/city1");
		Country("Britain").myresources = 20;
		Do("click GUI/crosshair targethair Arm", "wait 0.5");
		Assert.Equal(20, Country("Britain").myresources);
		Assert.Null(Get<silodata>("Britain/silo").mymissile);
		Country("Britain").myresources = 21;
		Do("click GUI/crosshair targethair Arm");
		Assert.Equal(1, Country("Britain").myresources);
	}

	[Fact]
	public void AStrikeRemovesACityShakesItsCardAndEliminatesACountryOnItsLastCity()
	{
		Battle();
		Quiet();
		// Switching off city2 and city3 leaves Brazil one city. seen records each status of the
		// followed missile once, in order of change, until it is destroyed.
		Find("Brazil/city2").SetActive(false);
		Find("Brazil/city3").SetActive(false);
		Do("click GUI/crosshair/inside centercross attackmode");
		Fire("Russia/city1");
		Do("click GUI/crosshair targethair Arm", "wait 0.5");
		Fire("Brazil/city1");
		Do("click GUI/crosshair targethair Arm", "wait 0.2");
		rocketcontroller missile = Missiles()[0];
		List<missilestatus> seen = new List<missilestatus>();
		Assert.True(Until(() =>
		{
			if (missile && (seen.Count == 0 || seen[seen.Count - 1] != missile.currentstatus)) seen.Add(missile.currentstatus);
			return !missile;
		}, 90));
		Assert.Equal(new[] { missilestatus.launch, missilestatus.transition, missilestatus.orbit, missilestatus.descent, missilestatus.impact, missilestatus.done }, seen);
		Assert.False(Shows("Russia/city1"));
		// Card4 is Russia's card: its three cities become two, and its red mark clears within 2.1
		// seconds.
		Assert.Equal("2", Text("GUI/cardchecker/Card4/data/city"));
		Assert.True(Shows("GUI/cardchecker/Card4/red"));
		Do("wait 2.1");
		Assert.False(Shows("GUI/cardchecker/Card4/red"));
		Assert.True(Until(() => !Shows("Brazil"), 30));
		Assert.Equal("Brazil has been eliminated", Text("GUI/BattleBegins/Text"));
		Assert.Equal("0", Text("GUI/cardchecker/Card2/data/city"));
		Assert.False(Shows("GUI/cardchecker/Card2"));
	}

	[Fact]
	public void AStrikeRemovesCitiesWithinAQuarterAndHurtsThoseWithinAHalf()
	{
		Battle();
		Quiet();
		// According to the test name, these positions put city2 within a quarter of the strike's
		// reach from city1 and city3 within a half. Card4 therefore drops from three to one.
		Find("Russia/city2").transform.localPosition = new Vector3(0.6f, 0.5f, 0);
		Find("Russia/city3").transform.localPosition = new Vector3(0.6f, -0.1f, 0);
		Do("click GUI/crosshair/inside centercross attackmode");
		Fire("Russia/city1");
		Do("click GUI/crosshair targethair Arm");
		Assert.True(Until(() => !Shows("Russia/city1"), 90));
		Assert.False(Shows("Russia/city2"));
		Assert.True(Shows("Russia/city3"));
		Assert.Equal(90, Get<citystat>("Russia/city3").cityhealth);
		Assert.Equal("1", Text("GUI/cardchecker/Card4/data/city"));
	}

	[Fact]
	public void TheComputerCountriesArmTheirSilosAndFireAtRivalCities()
	{
		Battle();
		Dictionary<rocketcontroller, Transform> launcher = new Dictionary<rocketcontroller, Transform>();
		// The condition always returns false, so Until only records the silo within 0.5 units of
		// each new missile. Each missile must target another country's city.
		Until(() =>
		{
			foreach (rocketcontroller m in Missiles())
				if (!launcher.ContainsKey(m))
					launcher[m] = Named("silo").Find(s => Vector3.Distance(s.transform.position, m.transform.position) < 0.5f).transform.parent;
			return false;
		}, 20);
		Assert.NotEmpty(launcher);
		foreach (KeyValuePair<rocketcontroller, Transform> p in launcher)
		{
			Assert.NotEqual(missilestatus.waiting, p.Key.currentstatus);
			GameObject city = new List<GameObject>(GameObject.FindGameObjectsWithTag("cityn")).Find(c => Vector3.Distance(c.transform.position, p.Key.touchdown) < 0.01f);
			Assert.NotEqual(p.Value.name, city.transform.parent.name);
		}
		Battle();
		Quiet("Russia", 70);
		CitiesOf("Russia");
		Do("wait 11");
		Assert.Equal(70, Country("Russia").myresources);
	}

	[Fact]
	public void AComputerCountrysBatteriesShootAnIncomingMissileDown()
	{
		Battle();
		Quiet("Russia");
		Do("click GUI/crosshair/inside centercross attackmode");
		Fire("Russia/city1");
		Do("click GUI/crosshair targethair Arm", "wait 5");
		rocketcontroller missile = Missiles()[0];
		// Russia goes from 50 to 30 once the missile is gone, so the shot-down cost it 20.
		Assert.Equal(50, Country("Russia").myresources);
		Assert.True(Until(() => !missile, 60));
		Assert.Equal(30, Country("Russia").myresources);
		Assert.True(Shows("Russia/city1"));
		Assert.Contains("sound: flak", Said());
	}

	[Fact]
	public void ThePlayersDefenceShootsAMissile()
	{
		Battle();
		Quiet("Russia", 70);
		CitiesOf("Britain");
		Do("click GUI/defensehair defensehair defensemode");
		// Six quarter-second hovers must lock on and turn the battery's Body. Card3, Britain's
		// card, must still count three cities.
		Assert.True(Until(() => Missiles().Count == 1 && Missiles()[0].currentstatus == missilestatus.orbit
			&& Vector3.Distance(Missiles()[0].transform.position, Find("Britain").transform.position) < 6, 60));
		rocketcontroller missile = Missiles()[0];
		Quaternion body = Find("Britain/patrio1/Body").transform.rotation;
		for (int i = 0; i < 6; i++) Do("mouse missile(Clone)", "wait 0.25");
		Assert.True(Get<defensehair>("GUI/defensehair").onmissile);
		Assert.NotEqual(body, Find("Britain/patrio1/Body").transform.rotation);
		Do("axis Fire1 1");
		for (int i = 0; i < 4; i++) Do("mouse missile(Clone)", "wait 0.25");
		Do("axis Fire1 0");
		Assert.True(!missile || missile.hh < 10);
		Assert.Equal("3", Text("GUI/cardchecker/Card3/data/city"));
	}

	[Fact]
	public void TheBattleEndsInAWinOrALossAndReturnsToTheIntro()
	{
		Battle();
		Do("wait 2");
		Assert.Equal("The Battle Begins", Text("GUI/BattleBegins/Text"));
		// Zeroing every card but Card3 wins, and zeroing Card3 alone loses. After a win, nothing
		// fires even with 400.
		for (int i = 1; i <= 10; i++)
			if (i != 3) Get<UnityEngine.UI.Text>("GUI/cardchecker/Card" + i + "/data/city").text = "0";
		Do("wait 1.1");
		Assert.Equal("You have won!", Text("GUI/BattleBegins/Text"));
		Assert.True(Manager.done);
		Country("Russia").myresources = 400;
		Do("wait 5");
		Assert.DoesNotContain("sound: nukelaunchnew", Said());
		Assert.True(Shows("Step1"));
		Battle();
		Get<UnityEngine.UI.Text>("GUI/cardchecker/Card3/data/city").text = "0";
		Do("wait 1.1");
		Assert.Equal("You have lost!", Text("GUI/BattleBegins/Text"));
		Do("wait 5");
		Assert.Contains("scene: nukementry", Said());
	}

	[Fact]
	public void TheComputerFiresFromSixtyResourcesForTwentyOncePerSiloCooldown()
	{
		Battle();
		// Nothing fires on 59. On 60 one missile goes for 20, and the cooldown holds a second back
		// for more than five seconds.
		Quiet("Russia", 59);
		Do("wait 11");
		Assert.Empty(Missiles());
		Country("Russia").myresources = 60;
		Assert.True(Until(() => Missiles().Count == 1, 11));
		Assert.Equal(40, Country("Russia").myresources);
		Assert.True(Get<silodata>("Russia/silo").cooldown);
		Country("Russia").myresources = 400;
		Do("wait 5");
		Assert.Single(Missiles());
		Assert.True(Until(() => Missiles().Count == 2, 6));
		Assert.Equal(380, Country("Russia").myresources);
	}
}
