// Plays the Unity player's part: loads the scenes that Scenes builds, runs their frames, turns taps into the engine's
// calls, and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	/// <summary>
	/// Objects already sent Awake and Start in the current scene; Load empties it so each scene's
	/// objects wake once.
	/// </summary>
	static readonly HashSet<GameObject> started = new HashSet<GameObject> ();

	public static string scene { get; private set; }

	public static void Load (string name) {
		GameObject.all.Clear ();
		started.Clear ();
		// Both names are set equal so that Frame can spot a LoadLevel call, which changes only
		// loadedLevelName.
		Application.loadedLevelName = scene = name;
		Scenes.Build (name);
		Wake ();
	}

	public static void Frame () {
		// Objects made or activated since the last frame get Awake and Start before any Update.
		Wake ();
		// FixedUpdate goes to every active object before Update goes to any.
		foreach (string method in new[] { "FixedUpdate", "Update" }) {
			// The scene is copied into a list at the start of each message's pass, so objects
			// created during it get that message from the next pass on; activeInHierarchy is
			// checked as the loop reaches each object, so one switched off earlier in the pass is
			// skipped.
			foreach (GameObject gameObject in GameObject.all.ToList ().Where (g => g.activeInHierarchy)) {
				gameObject.SendMessage (method);
			}
		}
		// the old scene is gone; the new one runs its first frame
		if (Application.loadedLevelName != scene) {
			// Load clears the old scene and Frame runs the new one's first frame; a load asked for
			// in that frame recurses again.
			Load (Application.loadedLevelName);
			Frame ();
		}
	}

	// Awake then Start on the active objects not started yet, and on those that their Start makes
	static void Wake () {
		List<GameObject> fresh;
		// Start can create or activate objects, so passes repeat until none is new; within a pass
		// every new object gets Awake before any gets Start.
		while ((fresh = GameObject.all.Where (g => g.activeInHierarchy && !started.Contains (g)).ToList ()).Count > 0) {
			started.UnionWith (fresh);
			fresh.ForEach (g => g.SendMessage ("Awake"));
			fresh.ForEach (g => g.SendMessage ("Start"));
		}
	}

	// the n-th active object of that name
	public static GameObject Get (string name, int n = 1) => GameObject.all.Where (g => g.name == name && g.activeInHierarchy).ElementAtOrDefault (n - 1);

	public static void Click (string name, int n = 1) {
		GameObject target = Get (name, n);
		// An object with an enabled collider gets the mouse pair; one whose collider is disabled
		// falls through to the Button check, and a missing object, or one with neither, only
		// prints a line.
		if (target?.GetComponent<Collider2D> ()?.enabled == true) {
			target.SendMessage ("OnMouseDown");
			target.SendMessage ("OnMouseUp");
		} else if (target?.GetComponent<Button> () != null) {
			target.GetComponent<Button> ().onClick.Invoke ();
		} else {
			Console.WriteLine (name + " takes no tap here");
		}
		// A frame runs after every tap, answered or not, so any scene load the tap asked for
		// happens here.
		Frame ();
	}

	public static string Screen () {
		var lines = new List<string> { "== " + scene + " ==" };
		foreach (GameObject g in GameObject.all.Where (g => g.activeInHierarchy)) {
			string shown = "";
			shown += g.GetComponent<TextMesh> () == null ? "" : " \"" + g.GetComponent<TextMesh> ().text + "\"";
			shown += g.GetComponent<Text> () == null ? "" : " \"" + g.GetComponent<Text> ().text + "\"";
			shown += g.GetComponent<Image> () == null ? "" : " image" + (g.GetComponent<Image> ().sprite == null ? "" : " " + g.GetComponent<Image> ().sprite.name);
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			shown += sprite == null ? "" : string.Format (" colour {0:0.##} {1:0.##} {2:0.##} {3:0.##}", sprite.color.r, sprite.color.g, sprite.color.b, sprite.color.a);
			// A missing Renderer makes the comparison null, which is not above 0, so nothing is
			// added.
			shown += g.GetComponent<Renderer> ()?.sortingOrder > 0 ? " order " + g.GetComponent<Renderer> ().sortingOrder : "";
			shown += g.GetComponent<Collider2D> () == null ? "" : g.GetComponent<Collider2D> ().enabled ? " [tap]" : " [no tap]";
			shown += g.GetComponent<Button> () == null ? "" : " [tap]";
			// Only active objects that show something are listed; the main menu's grey icon, for
			// example, gives "  ShopIcon colour 0.5 0.5 0.5 1".
			if (shown != "") {
				lines.Add ("  " + g.name + shown);
			}
		}
		return string.Join (Environment.NewLine, lines);
	}

	public static void Main () {
		Load ("main");
		Console.WriteLine (Screen ());
		Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2 || words[0] != "click") {
				Console.WriteLine ("commands: click NAME, click NAME N, quit");
				continue;
			}
			// A missing or non-numeric N falls back to 1, so "click Level2 x" taps the first
			// Level2.
			Click (words[1], words.Length > 2 && int.TryParse (words[2], out int n) ? n : 1);
			Console.WriteLine (Screen ());
		}
		// The saved values reach the prefs file only here, after quit or end of input.
		PlayerPrefs.Save ();
	}
}
