// The start: does the engine's part that these machines lack. It builds a scene's objects,
// starts its scripts, sets the touches of each frame and steps the scripts.
//   dotnet run --project example -- SCENE [STEP ...]
// A STEP is a number of frames with no finger down, or one frame's touches: "began 100 200; ended 5 6".
using System;
using System.Globalization;
using UnityEngine;

public static class Example {
	static readonly string[] Scenes = { "MainMenu", "KittyFoodPiano", "RedDot", "Real Mouse Level" };
	static readonly string[] Icons = { "FishIcon", "MouseIcon", "JumboMouseIcon", "JumboFishIcon", "LaserIcon", "KeyIcon", "Credits", "Exit" };

	public static void Main (string[] args) {
		Start (args [0]);
		for (int i = 1; i < args.Length; i++) {
			int idle;
			bool isIdle = int.TryParse (args [i], out idle);
			for (int k = 0; k < (isIdle ? idle : 1) && !Engine.QuitCalled; k++)
				Step (isIdle ? new Touch[0] : Touches (args [i]));
		}
		foreach (GameObject o in Engine.Objects)
			Console.WriteLine (o.name + " " + o.transform.position + " " + o.transform.rotation + " " + o.transform.localScale);
	}

	// Ends the scene that runs, builds the named one, then gives its scripts OnEnable and Start.
	public static void Start (string scene) {
		Engine.Clear ();
		Build (scene);
		Engine.Send ("OnEnable");
		Engine.Send ("Start");
	}

	// One frame with one fixed step.
	public static void Step (params Touch[] touches) {
		Frame (1, touches);
	}

	// One frame, as in the engine: its fixed steps (none when frames come faster than the fixed
	// rate, several when slower), then Update; a LoadLevel that names one of the scenes starts it
	// for the next frame.
	public static void Frame (int fixedSteps, params Touch[] touches) {
		Input.touches = touches;
		for (int k = 0; k < fixedSteps; k++)
			Engine.Send ("FixedUpdate");
		Engine.Send ("Update");
		string level = Engine.LevelToLoad;
		Engine.LevelToLoad = null;
		if (Array.IndexOf (Scenes, level) >= 0)
			Start (level);
	}

	static Touch[] Touches (string step) {
		string[] parts = step.Split (';');
		Touch[] touches = new Touch[parts.Length];
		for (int i = 0; i < parts.Length; i++) {
			string[] words = parts [i].Split (' ', StringSplitOptions.RemoveEmptyEntries);
			touches [i].phase = Enum.Parse<TouchPhase> (words [0], true);
			touches [i].position = new Vector2 (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
		}
		return touches;
	}

	// Positions are in world units, 60 screen pixels each, with (0, 0) at the screen's centre.
	static void Build (string scene) {
		GameObject camera = Make ("Main Camera", 0, 0, 0);
		camera.AddComponent<Camera> ();
		if (scene == "MainMenu") {
			camera.AddComponent<AudioSource> ().clip = Clip ("Click");
			camera.AddComponent<AdMobPlugin> ();
			camera.AddComponent<MainMenuControllerScript> ();
			for (int i = 0; i < Icons.Length; i++)
				Make (Icons [i], i % 4 * 4 - 6, i < 4 ? 2 : -2, 2).transform.localScale = new Vector2 (0.15f, 0.15f);
		} else if (scene == "KittyFoodPiano") {
			camera.AddComponent<MusicControllerScript> ();
			for (int i = 1; i <= 4; i++)
				Make ("Pad" + i, i * 4 - 10, 0, 3).AddComponent<AudioSource> ().clip = Clip ("Note" + i);
			Make ("Back", -9, 5, 2).tag = "Button";
		} else if (scene == "RedDot") {
			camera.name = "ToMenuCamera";
			camera.AddComponent<ToMainMenuLaserScript> ();
			Make ("Dot", 0, 0, 0).AddComponent<LaserBehaviourScript> ();
			Make ("Back", -9, 5, 2).tag = "Button";
		} else if (scene == "Real Mouse Level") {
			Make ("Mouse", 3, -2, 0).AddComponent<RandomSqueekerScript> ().HumanSqueak = Clip ("HumanSqueak");
		} else {
			throw new ArgumentException ("SCENE is one of: " + string.Join (", ", Scenes));
		}
	}

	// An object at (x, y); a size above 0 gives it a box collider of that size.
	static GameObject Make (string name, float x, float y, float size) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y);
		if (size > 0)
			o.AddComponent<Collider2D> ().size = new Vector2 (size, size);
		return o;
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}
}
