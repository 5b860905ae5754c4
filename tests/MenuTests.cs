/*
 * The intro and the main menu.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Every test first calls Play.Start, which restarts the game, sends console output to a fresh
/// writer and seeds Random with 1. The assembly turns off parallel tests because this state is
/// static and shared.
/// </summary>
public class MenuTests
{
	[Fact]
	public void IntroRunsThroughItsStepsToTheMenuTitle()
	{
		Start();
		Do("wait 1.1");
		Assert.Equal("Ten nations share one small planet.", Text("Step1/Canvas/Text"));
		Assert.Equal("Branch3", Get<Projector>("Step1/grid").material.name);
		Transform ship = Find("Step1/fleet/ship").transform;
		// The ship is turned by hand here. After 0.1 s its x angle must still be 40 to one
		// decimal, so no frame in between may reset it.
		ship.localRotation = Quaternion.Euler(40, 0, 0);
		Do("wait 0.1");
		Assert.Equal(40, ship.localEulerAngles.x, 1);
		// The waits add up: 1.1 + 0.1 + 27 = 28.2 s, by which time Step1 has been replaced by
		// Step2.
		Do("wait 27");
		Assert.False(Shows("Step1"));
		Assert.True(Shows("Step2"));
		// This brings the total to 45.2 s, when Step3 must show and its detonator clone must
		// exist.
		Do("wait 17");
		Assert.True(Shows("Step3"));
		Assert.NotEmpty(Named("Detonator-Insanity 1(Clone)"));
		Do("wait 10");
		Assert.True(Shows("Step4"));
		Assert.False(Shows("MainMenu/Panel/loltitle"));
		// Step4 appears at 55.2 s while the title is still hidden; at 78.2 s the title shows and
		// the logo is fully opaque.
		Do("wait 23");
		Assert.True(Shows("MainMenu/Panel/loltitle"));
		Assert.Equal(1, Get<SpriteRenderer>("Step4/Logo").color.a);
		string said = Said();
		Assert.Contains("sound: narration", said);
		// Splitting on a text that occurs n times gives n + 1 pieces, so exactly three launch
		// sounds give 4 − 1 = 3.
		Assert.Equal(3, said.Split("sound: launch").Length - 1);
		Assert.Contains("sound: story2", said);
	}

	[Fact]
	public void TheNarrationStepAdvancesOnceAtAHighFrameRate()
	{
		Start();
		// Until plays frames until Step2 shows, giving up after 40 s; the assert fails if it never
		// appears.
		Assert.True(Until(() => Shows("Step2"), 40));
		Do("wait 11");
		// 1750 frames of 1/250 s make 7 s. With the 11 s wait, that is 18 s after Step2 showed,
		// just past the 17 s the step took in the first test.
		for (int i = 0; i < 1750; i++) Engine.Frame(1 / 250f);
		Assert.True(Shows("Step3"));
	}

	[Fact]
	public void EscapeSkipsTheIntroToTheMenu()
	{
		Start();
		// Escape comes after one second of the intro. Step1 must then be hidden, Step4 and the
		// title shown, and the Skip object scaled to zero width.
		Do("wait 1", "key escape");
		Assert.False(Shows("Step1"));
		Assert.True(Shows("Step4"));
		Assert.True(Shows("MainMenu/Panel/loltitle"));
		Assert.Equal(Vector3.zero.x, Find("Skip").transform.localScale.x);
	}

	[Fact]
	public void MenuthingAndHelpToggleTheMainMenuAndTheHelpPanel()
	{
		Start();
		// Each toggle is a press of the axis followed by a release a tenth of a second later. The
		// short waits between toggles keep the presses apart.
		Do("wait 0.5", "axis Menuthing 1", "wait 0.1", "axis Menuthing 0");
		Assert.True(Shows("MainMenu/Main"));
		// A panel scaled to 3 counts as open and one scaled to 0 as closed; the Game panel below
		// opens at 1 instead.
		Assert.Equal(3, Find("MainMenu/Main").transform.localScale.x);
		Assert.False(Shows("MainMenu/Escape"));
		Assert.True(Shows("MainMenu/Backdrop"));
		Do("wait 0.3", "axis Menuthing 1", "wait 0.1", "axis Menuthing 0");
		Assert.False(Shows("MainMenu/Main"));
		Assert.True(Shows("MainMenu/Escape"));
		// The first Help press leaves the Help panel hidden and the second shows it.
		Do("wait 0.3", "axis Help 1", "wait 0.1", "axis Help 0");
		Assert.False(Shows("MainMenu/Help"));
		Do("wait 0.3", "axis Help 1", "wait 0.1", "axis Help 0");
		Assert.True(Shows("MainMenu/Help"));
	}

	[Fact]
	public void TheSoundVideoAndGamePanelsOpenAndClose()
	{
		Start();
		menucontrol menu = Get<menucontrol>("MainMenu");
		Do("click MainMenu menucontrol soundsys");
		Assert.Equal(3, Find("MainMenu/Sound").transform.localScale.x);
		Assert.Equal(0, Find("MainMenu/Main").transform.localScale.x);
		Do("click MainMenu menucontrol closesound");
		Assert.Equal(0, Find("MainMenu/Sound").transform.localScale.x);
		Assert.True(menu.main);
		Do("click MainMenu menucontrol videosys");
		Assert.Equal(3, Find("MainMenu/Video").transform.localScale.x);
		// Clicking videosys a second time closes the video panel it opened.
		Do("click MainMenu menucontrol videosys");
		Assert.Equal(0, Find("MainMenu/Video").transform.localScale.x);
		Do("click MainMenu menucontrol playit");
		Assert.Equal(1, Find("MainMenu/Game").transform.localScale.x);
		Assert.True(Shows("MainMenu/CountrySelect"));
		// Closing the game panel brings the main panel back to scale 3.
		Do("click MainMenu menucontrol closeparty");
		Assert.Equal(0, Find("MainMenu/Game").transform.localScale.x);
		Assert.Equal(3, Find("MainMenu/Main").transform.localScale.x);
		Do("click MainMenu menucontrol exitmymen");
		Assert.Equal(0, Find("MainMenu/Main").transform.localScale.x);
	}

	[Fact]
	public void TheGameSetupSlidersSetTheirValuesAndLabels()
	{
		Start();
		// Each slider is moved first, and then the click handler reads it and writes the label.
		// Hardness 5 gives "Impossible" and is stored in ouch.
		Do("wait 0.5", "slide MainMenu/Game/hardness 5", "click MainMenu menucontrol hardness");
		Assert.Equal("Impossible", Text("MainMenu/Game/hardtext"));
		Assert.Equal(5, Get<menucontrol>("MainMenu").ouch);
		Assert.Contains("sound: click", Said());
		Do("slide MainMenu/Game/enemies 4", "click MainMenu menucontrol numberofenemies");
		Assert.Equal("4", Text("MainMenu/Game/enemytext"));
		Do("slide MainMenu/Game/party 3", "click MainMenu menucontrol partysize");
		Assert.Equal("3", Text("MainMenu/Game/party/count"));
		// With a party of 3, slot3 shows at scale 1.31 and slot4 is hidden at scale 0.
		Assert.Equal(1.31f, Find("MainMenu/Game/slot3").transform.localScale.x);
		Assert.Equal(0, Find("MainMenu/Game/slot4").transform.localScale.x);
		Do("slide MainMenu/Game/map 4", "click MainMenu menucontrol mapsize");
		Assert.Equal("Huge", Text("MainMenu/Game/map/mapdat"));
		Do("slide MainMenu/Game/difficulty 3", "click MainMenu menucontrol difficulty");
		Assert.Equal("HardCore", Text("MainMenu/Game/difficulty/difdat"));
	}

	[Fact]
	public void SliderValuesOutsideTheirRangeLeaveTheLabels()
	{
		Start();
		// Hardness 7 is still stored in ouch, but the label keeps "Normal". Likewise, map 0 leaves
		// "Small".
		Do("slide MainMenu/Game/hardness 7", "click MainMenu menucontrol hardness");
		Assert.Equal("Normal", Text("MainMenu/Game/hardtext"));
		Assert.Equal(7, Get<menucontrol>("MainMenu").ouch);
		Do("slide MainMenu/Game/map 0", "click MainMenu menucontrol mapsize");
		Assert.Equal("Small", Text("MainMenu/Game/map/mapdat"));
	}

	[Fact]
	public void TheCountryButtonsHighlightPickAndUnpick()
	{
		Start();
		menucontrol menu = Get<menucontrol>("MainMenu");
		// here3 shows the Britain object and gone3 hides it again.
		Do("click MainMenu menucontrol playit", "click MainMenu/CountrySelect selectcountry here3");
		Assert.True(Shows("MainMenu/CountrySelect/Britain"));
		Do("click MainMenu/CountrySelect selectcountry gone3");
		Assert.False(Shows("MainMenu/CountrySelect/Britain"));
		// After pick3, gone3 no longer hides Britain, and selectedcountry holds 2.
		Do("click MainMenu/CountrySelect selectcountry pick3", "click MainMenu/CountrySelect selectcountry gone3");
		Assert.Equal(2, menu.selectedcountry);
		Assert.True(Shows("MainMenu/CountrySelect/Britain"));
		Do("click MainMenu/CountrySelect selectcountry here5");
		Assert.False(Shows("MainMenu/CountrySelect/China"));
		// After here5 the China object stays hidden, and pick5 leaves selectedcountry at -1.
		Do("click MainMenu/CountrySelect selectcountry pick5");
		Assert.Equal(-1, menu.selectedcountry);
	}

	[Fact]
	public void PlayLoadsTheBattleWithTheChosenCountryAndNothingWithNone()
	{
		Start();
		// hitplay with no country picked loads no scene.
		Do("wait 0.5", "click MainMenu menucontrol hitplay", "wait 0.1");
		Assert.DoesNotContain("scene: Nuclear", Said());
		// With Britain picked, hitplay loads Nuclear, sets the enemy power to 3 and hides the
		// country list.
		Do("click MainMenu menucontrol playit", "click MainMenu/CountrySelect selectcountry pick3", "click MainMenu menucontrol hitplay", "wait 0.1");
		Assert.Contains("scene: Nuclear", Said());
		Assert.Equal("Britain", Manager.mycountry.name);
		Assert.Equal(3, Manager.enemypower);
		Assert.False(Shows("MainMenu/CountrySelect"));
	}

	[Fact]
	public void SoundSettingsUiSoundsAndExit()
	{
		Start();
		Do("wait 0.6", "click MainMenu/Sound soundmaster mute");
		Assert.Equal(0, AudioListener.volume);
		// This call throws away the output so far, so the next check sees only what the muted
		// click printed.
		Said();
		Do("click MainMenu/UI mysound2 clickyclick", "wait 0.6");
		Assert.DoesNotContain("sound:", Said());
		Do("click MainMenu/Sound soundmaster mute", "slide MainMenu/Sound/VSlider 0.4", "click MainMenu/Sound soundmaster volume 0.4");
		Assert.Equal(0.4f, AudioListener.volume);
		Do("click MainMenu/Sound soundmaster musiconoff");
		Assert.False(Get<AudioSource>("startmusic").mute);
		Do("click MainMenu/Sound soundmaster musiconoff");
		Assert.True(Get<AudioSource>("startmusic").mute);
		// A hover straight after a click makes no hover2 sound; after a 0.6 s wait the same hover
		// does.
		Do("click MainMenu/UI mysound2 clickyclick", "click MainMenu/UI mysound2 hover");
		string said = Said();
		Assert.Contains("sound: click", said);
		Assert.DoesNotContain("sound: hover2", said);
		Do("wait 0.6", "click MainMenu/UI mysound2 hover");
		Assert.Contains("sound: hover2", Said());
		Do("click sounds sounds firesound");
		Assert.Contains("sound: click", Said());
		// The Exit button is reached through the menu opened by the Menuthing press, and it sets
		// Engine.quit.
		Do("wait 0.5", "axis Menuthing 1", "wait 0.1", "click MainMenu/Main/Exit exitgame gameexit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheSceneryDoesWhatItsScriptsSay()
	{
		Start();
		Do("wait 0.1");
		Vector3 flare = Find("Step1/fleet/flare").transform.position, clouds = Find("Step1/Earth/Clouds").transform.position;
		float ship = Find("Step1/fleet/ship").transform.localPosition.magnitude, jet = Find("Step1/fleet/jet").transform.position.x;
		// The expected values count 61 frames across the key press and the one-second wait. Per
		// frame, the flare rises 0.2, the clouds move 0.03 and the jet moves 1/30, each checked to
		// one decimal.
		Do("key a", "wait 1");
		Assert.Equal(flare.y + 0.2f * 61, Find("Step1/fleet/flare").transform.position.y, 1);
		Assert.Equal(0.03f * 61, Vector3.Distance(clouds, Find("Step1/Earth/Clouds").transform.position), 1);
		Assert.True(Find("Step1/fleet/ship").transform.localPosition.magnitude < ship);
		Assert.Equal(jet + 61 / 30f, Find("Step1/fleet/jet").transform.position.x, 1);
		// The wreck must sit 10 units from its parent, to two decimals.
		Assert.Equal(10, Find("Step1/fleet/wreck").transform.localPosition.magnitude, 2);
		Assert.Equal(100, Named("Sphere").Count);
		Assert.Equal(5000, Application.targetFrameRate);
		Assert.True(Get<playmov>("Step1/Canvas/movie").booya.isPlaying);
		Assert.Equal(255, Get<UnityEngine.UI.Text>("Step1/Canvas/blink").color.a);
		Assert.NotEqual(1, Get<UnityEngine.UI.Image>("Step1/Canvas/flash").color.a);
		Do("wait 1");
		// The check uses the first MultiExample detonator, spawned by two seconds in, which must
		// sit at bomb b2.
		Detonator boom = Named("Detonator-MultiExample(Clone)")[0].GetComponent<Detonator>();
		Assert.Equal(1, boom.size);
		Assert.False(boom.autoCreateHeatwave);
		Assert.Equal(Find("Step1/bombs/b2").transform.position, boom.transform.position);
		Do("wait 3");
		Assert.True(Shows("Step1/fleet/ship/escort"));
		Do("wait 5");
		// Ten seconds in, no object named debris remains.
		Assert.Empty(Named("debris"));
		string said = Said();
		Assert.Contains("sound: explosion", said);
		Assert.Contains("sound: fire", said);
	}
}
