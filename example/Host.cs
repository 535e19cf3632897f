using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scenes, runs frames of 1/60 s and turns typed commands into
/// taps. Commands, one a line: tap NAME, wait SECONDS, print.
/// </summary>
public static class Host
{
	static void Main ()
	{
		Start ();
		string line;
		while (!Loop.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Start ()
	{
		Loop.scenes = Scenes.names;
		Loop.build = Scenes.Build;
		Loop.quit = false;
		Loop.Load ("Splash");
	}

	public static void Run (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		if (words [0] == "tap") {
			GameObject target = GameObject.Find (words [1]);
			if (target == null) {
				Console.WriteLine ("no " + words [1]);
				return;
			}
			Loop.Tap (target.transform.position);
			Loop.Frame ();
		}
		if (words [0] == "wait") {
			for (int frames = (int)Math.Round (double.Parse (words [1], CultureInfo.InvariantCulture) * 60); frames > 0 && !Loop.quit; frames--) {
				Loop.Frame ();
			}
		}
		if (words [0] == "print") {
			foreach (Transform each in UnityEngine.Object.FindObjectsOfType<Transform> ()) {
				Console.WriteLine (Show (each.gameObject));
			}
		}
	}

	/// <summary>An object's name, position and what it shows.</summary>
	public static string Show (GameObject shown)
	{
		string line = shown.name + " " + shown.transform.position;
		TextMesh text = shown.GetComponent<TextMesh> ();
		SpriteRenderer look = shown.GetComponent<SpriteRenderer> ();
		AudioSource sound = shown.GetComponent<AudioSource> ();
		if (text != null) {
			line += " text \"" + text.text + "\"";
		}
		if (look != null && look.material.mainTexture != null) {
			line += " texture " + look.material.mainTexture.name;
		}
		if (look != null && look.material.name != null) {
			line += " material " + look.material.name;
		}
		if (look != null && look.sprite != null) {
			line += " sprite " + look.sprite.name;
		}
		if (look != null && !look.enabled) {
			line += " hidden";
		}
		if (sound != null) {
			line += " volume " + sound.volume.ToString (CultureInfo.InvariantCulture);
		}
		return line;
	}
}
