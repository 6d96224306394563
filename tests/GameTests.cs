// One test a job, each through a scene that example/ builds and steps.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time, as the assembly attribute above sets, because Engine keeps the live
/// objects, the printed lines and the level to load in static fields that every test shares.
/// </summary>
public class GameTests {
	static Touch Finger (TouchPhase phase, float x, float y) {
		return new Touch { phase = phase, position = new Vector2 (x, y) };
	}

	/// <summary>
	/// Lines is cleared after Start, so each test's expected lines leave out what the scene prints
	/// while starting, such as the menu's AdMob calls.
	/// </summary>
	static void Begin (string scene) {
		Example.Start (scene);
		Engine.Lines.Clear ();
	}

	[Fact]
	public void MenuIconsOpenTheirLevels () {
		// Exit, the eighth icon, is left out here because it quits instead of loading a level;
		// levels holds the name that the icon at the same index is expected to load.
		string[] icons = { "FishIcon", "MouseIcon", "JumboMouseIcon", "JumboFishIcon", "LaserIcon", "KeyIcon", "Credits" };
		string[] levels = { "MouseLevel", "Real Mouse Level", "JumboMice", "JumboFish", "RedDot", "KittyFoodPiano", "Credits" };
		for (int i = 0; i < icons.Length; i++) {
			Begin ("MainMenu");
			Transform icon = GameObject.Find (icons [i]).transform;
			// Screen point of the icon's centre, at 60 pixels a world unit from (640, 360):
			// FishIcon at world (-6, 2) gives (280, 480), and KeyIcon at (-2, -2) gives (520,
			// 240).
			float x = 280 + i % 4 * 240, y = i < 4 ? 480 : 240;
			// Frames with no, one and two fixed steps: each touch is handled once.
			Example.Frame (i % 3, Finger (TouchPhase.Began, x, y));
			// The pressed icon is expected to shrink from 0.15 to 0.13 until the finger lifts.
			Assert.Equal (0.13f, icon.localScale.x);
			Example.Frame (i % 3, Finger (TouchPhase.Ended, x, y));
			Assert.Equal (0.15f, icon.localScale.x);
			// The click is expected at the camera's (0, 0, 0), and the launch is expected after
			// the release.
			Assert.Equal (new[] { "Sound Click at (0.00, 0.00, 0.00)", "AdMob HideBanner", "LoadLevel " + levels [i] }, Engine.Lines);
			// Of these levels only KittyFoodPiano builds Pad1; MouseLevel, JumboMice, JumboFish
			// and Credits are not among Example's scenes, so the menu stays live for them.
			Assert.Equal (icons [i] == "KeyIcon", GameObject.Find ("Pad1") != null);
		}
	}

	[Fact]
	public void MenuDragRestoresTheIconAndOnlyTheReleasePointLaunches () {
		Begin ("MainMenu");
		// (640, 360) is world (0, 0), between the icons, so no click is expected; ending on
		// FishIcon after the drag still launches MouseLevel.
		Example.Step (Finger (TouchPhase.Began, 640, 360));
		Example.Step (Finger (TouchPhase.Moved, 280, 480));
		Example.Step (Finger (TouchPhase.Ended, 280, 480));
		Assert.Equal (new[] { "AdMob HideBanner", "LoadLevel MouseLevel" }, Engine.Lines);
		Begin ("MainMenu");
		Example.Step (Finger (TouchPhase.Began, 280, 480));
		// (400, 400) is world (-4, 0.67), outside FishIcon's 2-unit box around (-6, 2), so
		// dragging off is expected to restore its scale.
		Example.Step (Finger (TouchPhase.Moved, 400, 400));
		Assert.Equal (0.15f, GameObject.Find ("FishIcon").transform.localScale.x);
		Example.Step (Finger (TouchPhase.Ended, 640, 360));
		Assert.Equal (new[] { "Sound Click at (0.00, 0.00, 0.00)" }, Engine.Lines);
	}

	[Fact]
	public void ExitQuits () {
		Begin ("MainMenu");
		// (1000, 240) is world (6, -2), where Exit sits as the eighth icon.
		Example.Step (Finger (TouchPhase.Began, 1000, 240));
		Example.Step (Finger (TouchPhase.Ended, 1000, 240));
		Assert.Equal ("Quit", Engine.Lines [Engine.Lines.Count - 1]);
	}

	[Fact]
	public void MenuShowsTheBannerAndTheInterstitialOnlyWhileEnabled () {
		// Cleared before Start, unlike Begin, so the menu's start-up AdMob calls are caught in
		// order; the stub raises InterstitialLoaded inside RequestInterstitial, so
		// ShowInterstitial follows at once.
		Engine.Lines.Clear ();
		Example.Start ("MainMenu");
		Assert.Equal (new[] { "AdMob CreateBanner YOUR_AD_UNIT_ID SmartBanner True YOUR_INTERSTITIAL_ID False", "AdMob RequestAd",
			"AdMob ShowBanner", "AdMob RequestInterstitial", "AdMob ShowInterstitial" }, Engine.Lines);
		AdMobPlugin admob = GameObject.Find ("Main Camera").GetComponent<AdMobPlugin> ();
		Begin ("RedDot");
		// The old menu's plugin raises InterstitialLoaded again; only its own line is expected, so
		// nothing answers with ShowInterstitial once the menu has been disabled.
		admob.RequestInterstitial ();
		Assert.Equal (new[] { "AdMob RequestInterstitial" }, Engine.Lines);
	}

	[Fact]
	public void PianoPadPlaysTheClipUnderTheNewestTouch () {
		Begin ("KittyFoodPiano");
		// Pads sit at x -6, -2, 2 and 6 with 3-unit boxes; (280, 360) is world (-6, 0), Pad1,
		// expected to play once though the frame has two fixed steps.
		Example.Frame (2, Finger (TouchPhase.Began, 280, 360));
		// (640, 600) is world (0, 4), above every pad, so nothing is expected to play.
		Example.Step (Finger (TouchPhase.Began, 640, 600));
		// Pad1's touch only moves, and the new touch at world (2, 0) is expected to play Pad3 even
		// with no fixed step.
		Example.Frame (0, Finger (TouchPhase.Moved, 280, 360), Finger (TouchPhase.Began, 760, 360));
		Assert.Equal (new[] { "Sound Note1 at (-6.00, 0.00, 0.00)", "Sound Note3 at (2.00, 0.00, 0.00)" }, Engine.Lines);
	}

	[Fact]
	public void PianoBackReturnsToTheMenuOnlyForASingleTouch () {
		Begin ("KittyFoodPiano");
		// (100, 660) is world (-9, 5), the Back button; with a second finger down the menu is not
		// expected to load.
		Example.Step (Finger (TouchPhase.Moved, 280, 360), Finger (TouchPhase.Began, 100, 660));
		Assert.Empty (Engine.Lines);
		Example.Step (Finger (TouchPhase.Began, 100, 660));
		Assert.Equal ("LoadLevel MainMenu", Engine.Lines [0]);
		// Frame starts the loaded scene right after Update, so the menu's icons are already live.
		Assert.NotNull (GameObject.Find ("FishIcon"));
	}

	[Fact]
	public void LaserDotMovesAndTurnsTowardsARandomTarget () {
		Begin ("RedDot");
		LaserBehaviourScript dot = GameObject.Find ("Dot").GetComponent<LaserBehaviourScript> ();
		Example.Step ();
		Assert.InRange (dot.Xpos, -10, 10);
		Assert.InRange (dot.Ypos, -6, 6);
		Vector3 p = dot.transform.position;
		// One step moves the dot 0.1 from the origin, speed 5 times deltaTime 0.02, and the next
		// assert checks that it went straight towards its target.
		Assert.Equal (0.1, Math.Sqrt (p.x * p.x + p.y * p.y), 4);
		Assert.Equal (Math.Sqrt (dot.Xpos * dot.Xpos + dot.Ypos * dot.Ypos) - 0.1, Math.Sqrt (Math.Pow (dot.Xpos - p.x, 2) + Math.Pow (dot.Ypos - p.y, 2)), 4);
		// Heading from the dot to its target in radians; for a turn about z, 2·atan2(z, w) of the
		// rotation gives its angle, expected after one more step to be a tenth of this heading.
		double target = Math.Atan2 (dot.Ypos - p.y, dot.Xpos - p.x);
		Example.Step ();
		Quaternion q = dot.transform.rotation;
		Assert.Equal (0.1 * target, 2 * Math.Atan2 (q.z, q.w), 4);
	}

	[Fact]
	public void LaserDotTakesANewTargetOnArrivalAndTheControllersSpeed () {
		Begin ("RedDot");
		LaserBehaviourScript dot = GameObject.Find ("Dot").GetComponent<LaserBehaviourScript> ();
		Example.Step ();
		// A target 0.05 ahead is within the 0.1 step, so MoveTowards lands on it exactly, and the
		// following step is expected to pick a new target.
		dot.Xpos = dot.transform.position.x + 0.05f;
		dot.Ypos = dot.transform.position.y;
		Example.Step ();
		Assert.Equal (dot.Xpos, dot.transform.position.x);
		float reached = dot.Xpos;
		Example.Step ();
		Assert.NotEqual (reached, dot.Xpos);
		// Raising the camera script's MoveSpeed to 10 is expected to make the next step 10 × 0.02
		// = 0.2 towards a target 5 ahead.
		GameObject.Find ("ToMenuCamera").GetComponent<ToMainMenuLaserScript> ().MoveSpeed = 10;
		dot.Xpos = dot.transform.position.x + 5;
		dot.Ypos = dot.transform.position.y;
		float x = dot.transform.position.x;
		Example.Step ();
		Assert.Equal (x + 0.2f, dot.transform.position.x, 4);
	}

	[Fact]
	public void RedDotBackReturnsToTheMenu () {
		Begin ("RedDot");
		// With no fixed step the Back touch is still expected to load the menu, from Update alone.
		Example.Frame (0, Finger (TouchPhase.Began, 100, 660));
		Assert.Equal ("LoadLevel MainMenu", Engine.Lines [0]);
		Assert.NotNull (GameObject.Find ("FishIcon"));
	}

	[Fact]
	public void MouseSqueaksAboveNinetyFiveAndRedrawsEveryTwentyNineSteps () {
		Begin ("Real Mouse Level");
		RandomSqueekerScript mouse = GameObject.Find ("Mouse").GetComponent<RandomSqueekerScript> ();
		// Above 95 the mouse is expected to squeak at its position (3, -2, 0), and Num to read 1
		// afterwards.
		mouse.Num = 96;
		Example.Step ();
		Assert.Equal (new[] { "Sound HumanSqueak at (3.00, -2.00, 0.00)" }, Engine.Lines);
		Assert.Equal (1, mouse.Num);
		// -1 lies outside the 0..100 expected of a draw, so it shows when a redraw happens: it
		// holds through steps 2 to 28, and the 29th step draws a new value.
		mouse.Num = -1;
		for (int i = 2; i < 29; i++)
			Example.Step ();
		Assert.Equal (-1, mouse.Num);
		Example.Step ();
		Assert.InRange (mouse.Num, 0, 100);
	}
}
