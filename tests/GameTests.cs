// The game's features, each played as a player plays it: through the start's scenes and commands (example/)
// and the stand-in's frame loop. The scripts, Time and PlayerPrefs hold static state: the tests of this one class run one
// at a time, and each sets the state that it checks.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Each test gets its own writer, because a new instance is made for every test.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		Console.SetOut (output);
		Host.Start ();
		// The constructor's own load lines are dropped, so Said starts from what the test does.
		output.GetStringBuilder ().Clear ();
	}

	/// <summary>
	/// Each command acts like one line of standard input.
	/// </summary>
	static void Play (params string[] commands)
	{
		foreach (var command in commands)
			Host.Command (command);
	}

	/// <summary>
	/// Single throws unless exactly one object in the scene has the name.
	/// </summary>
	static bool Active (string name)
	{
		return Engine.objects.Single (o => o.name == name).activeInHierarchy;
	}

	// The lines printed since the last call.
	string[] Said ()
	{
		// Clearing the buffer makes the next call return only lines printed after this one.
		var lines = output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder ().Clear ();
		return lines;
	}

	string[] Ads ()
	{
		// Like Said, this clears all output, including the lines it filters out.
		return Said ().Where (line => line.StartsWith ("ads: ")).ToArray ();
	}

	// gameplay's delayC, delayF and delayP alike: the advertisement panel, after 1 s the full-screen ad, then the
	// advertisement panel hidden, the bottom banner, timeScale 0.01 and the given panel.
	void AdThenPanel (string panel)
	{
		// At half a second the ad is still pending; Said drops the earlier lines so Ads sees only
		// what follows.
		Play ("wait 0.5");
		Assert.True (Active ("advertisementpannel"));
		Assert.False (Active (panel));
		Said ();
		Play ("wait 1.5");
		Assert.Equal (new[] { "ads: Show_Admob_Unity", "ads: ShowBanner_BottomLeft" }, Ads ());
		Assert.False (Active ("advertisementpannel"));
		Assert.True (Active (panel));
		Assert.Equal (0.01f, Time.timeScale);
	}

	[Fact]
	public void Loading_ShowsBothBannersThenOpensTheMainMenuAfterNineSeconds ()
	{
		// The load runs again so that its lines print after the constructor cleared them.
		Host.Start ();
		Assert.Equal (new[] { "loaded loading", "ads: ShowBanner_TopLeft", "ads: ShowBanner_BottomLeft" }, Said ());
		// 8.9 s is 534 frames and 0.1 s adds 6, giving 540 frames, which is nine seconds.
		Play ("wait 8.9");
		Assert.Equal ("loading", Engine.loadedScene);
		Play ("wait 0.1");
		Assert.Equal (new[] { "ads: HideAdmobBanner_BottomLeft", "loaded mainmenu" }, Said ());
	}

	[Fact]
	public void LoadingText_ShowsAfterFivePointFourSeconds ()
	{
		// 5.3 s is 318 frames and 0.1 s adds 6, giving 324 frames, which is 5.4 s.
		Play ("wait 5.3");
		Assert.False (Active ("text"));
		Play ("wait 0.1");
		Assert.True (Active ("text"));
	}

	[Fact]
	public void Spinner_TurnsAHundredDegreesASecondAboutZ ()
	{
		Play ("wait 1");
		var angles = Engine.objects.Single (o => o.name == "rotation").transform.eulerAngles;
		// The range allows for float rounding over 60 summed steps; x + y being zero shows that
		// only z turned.
		Assert.InRange (angles.z, 99.9f, 100.1f);
		Assert.Equal (0f, angles.x + angles.y);
	}

	[Fact]
	public void MoreGames_EachButtonOpensItsOwnStorePage ()
	{
		// The tap commands reach the icons script's public methods, each printing an "open" line.
		Play ("scene mainmenu", "tap GAME1", "tap GAME2", "tap GAME3", "tap GAME4");
		Assert.Equal (new[] {
			"loaded mainmenu",
			"open https://play.google.com/store/apps/details?id=com.example.game1",
			"open https://play.google.com/store/apps/details?id=com.example.game2",
			"open https://play.google.com/store/apps/details?id=com.example.game3",
			"open https://play.google.com/store/apps/details?id=com.example.game4&hl=en",
		}, Said ());
	}

	[Fact]
	public void LevelLocks_OpenForCompletedLevelsOnlyAndTheChoiceIsCleared ()
	{
		// These values are written to the prefs file and last across runs, so l5 is set to 0 to
		// undo any earlier value.
		PlayerPrefs.SetInt ("l4", 1);
		PlayerPrefs.SetInt ("l5", 0);
		// The flag is set before the load to show that the scene clears the previous choice.
		levelselection.lvl9 = true;
		Play ("scene levelselection");
		Assert.False (Active ("lock5"));
		Assert.True (Active ("lock6"));
		Assert.False (Active ("loading"));
		Assert.False (levelselection.lvl9);
	}

	[Fact]
	public void ChooseALevel_ShowsTheAdThenLoadsGameplayWithThatLevel ()
	{
		Play ("scene levelselection");
		// References are taken before gameplay loads, because once the scene changes Active would
		// search the new scene's objects.
		var panel = Engine.objects.Single (o => o.name == "advertisementpannel");
		var loading = Engine.objects.Single (o => o.name == "loading");
		Play ("tap level12");
		Assert.True (panel.activeInHierarchy);
		Assert.Equal (new[] { "ads: ShowAdmobInterstitial" }, Ads ());
		// Three frames are too early; six more frames pass the delay, by which time gameplay has
		// loaded.
		Play ("wait 0.05");
		Assert.True (panel.activeInHierarchy);
		Play ("wait 0.1");
		Assert.False (panel.activeInHierarchy);
		Assert.True (loading.activeInHierarchy);
		Assert.Equal ("ads: ShowBanner_BottomLeft", Ads () [0]);
		Assert.Equal ("gameplay", Engine.loadedScene);
		Assert.True (levelselection.lvl12);
	}

	[Fact]
	public void Back_LoadsCarSelection ()
	{
		Play ("scene levelselection", "tap back");
		Assert.Equal ("carselection", Engine.loadedScene);
	}

	[Fact]
	public void ChooseACar_SetsThatCarAloneAndLoadsLevelSelection ()
	{
		// c1 starts true to show that choosing car2 clears it.
		Car.c1 = true;
		Play ("scene carselection", "tap car2");
		Assert.Equal ("levelselection", Engine.loadedScene);
		Assert.Equal ((false, true, false), (Car.c1, Car.c2, Car.c3));
	}

	[Theory]
	[InlineData ("car1", 5, "level5 scene1 pcar1")]
	[InlineData ("car2", 14, "level14 scene1meterial scene2 pcar2")]
	[InlineData ("car3", 20, "level20 scene2 pcar3")]
	[InlineData ("car1", 25, "level25 scene3 pcar1")]
	[InlineData ("car2", 29, "level29 scene4 pcar2")]
	public void PlayALevel_ShowsTheChosenCarLevelAndEnvironmentAlone (string car, int level, string shown)
	{
		// 0.2 s passes the level tap's ad delay, so gameplay has loaded; names are compared in
		// creation order, active objects only.
		Play ("scene carselection", "tap " + car, "tap level" + level, "wait 0.2");
		var names = Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.name);
		Assert.Equal (shown, string.Join (" ", names.Where (name => name.StartsWith ("level") || name.StartsWith ("scene") || name.StartsWith ("pcar"))));
	}

	[Fact]
	public void LevelComplete_ShowsTheAdThenTheCompletePanelAndOpensTheNextLock ()
	{
		// l12 is reset so the check below shows that completing the level set it.
		PlayerPrefs.SetInt ("l12", 0);
		// The wait reaches gameplay first, and the flag is set only after that.
		Play ("scene levelselection", "tap level12", "wait 0.2", "complete");
		AdThenPanel ("completepannel");
		Assert.Equal (1, PlayerPrefs.GetInt ("l12"));
		// "next" loads levelselection, where l12 = 1 opens lock13.
		Play ("tap next");
		Assert.False (Active ("lock13"));
	}

	[Fact]
	public void LevelFailed_OnlyTheBoundaryFailsThenTheAdAndFailPanelShow ()
	{
		// A "wall" hit shows nothing after 2 s, unlike the "boundry" tag below.
		Play ("scene gameplay", "hit wall", "wait 2");
		Assert.False (Active ("advertisementpannel"));
		Assert.False (Active ("failpannel"));
		Play ("hit boundry");
		AdThenPanel ("failpannel");
	}

	[Fact]
	public void PauseAndResume_PausePanelAfterTheAdThenTheGameGoesOn ()
	{
		Play ("scene gameplay", "tap pause");
		AdThenPanel ("pausepanel");
		// Resume restores timeScale to 1, hides the panel and hides the bottom banner.
		Play ("tap resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Active ("pausepanel"));
		Assert.Equal (new[] { "ads: HideAdmobBanner_BottomLeft" }, Ads ());
	}

	[Fact]
	public void Restart_LoadsGameplayAgainWithTheSameLevelAndCar ()
	{
		Play ("scene carselection", "tap car3", "tap level3", "wait 0.2", "tap restart");
		// Counting loaded lines shows that "restart" loaded gameplay a second time; level and car
		// are kept in static fields.
		Assert.Equal (2, Said ().Count (line => line == "loaded gameplay"));
		Assert.True (Active ("level3"));
		Assert.True (Active ("pcar3"));
	}

	[Fact]
	public void Home_LoadsTheLoadingScene ()
	{
		// The pending load runs in the tap's own frame.
		Play ("scene gameplay", "tap home");
		Assert.Equal ("loading", Engine.loadedScene);
	}

	[Fact]
	public void Next_LoadsLevelSelection ()
	{
		Play ("scene gameplay", "tap next");
		Assert.Equal ("levelselection", Engine.loadedScene);
	}
}
