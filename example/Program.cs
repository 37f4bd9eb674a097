// The host's part of the engine: it builds each level's objects, runs frames and turns typed lines into input.
using System;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		// Each later line from standard input is played by Step and its summary printed.
		Start (args.Length > 0 ? args[0] : "menu");
		string line;
		while ((line = Console.ReadLine ()) != null) Console.WriteLine (Step (line));
	}

	public static void Start (string level) {
		AudioClip jump = new AudioClip { name = "jump" }, death = new AudioClip { name = "death" };
		// Entries only register builders; nothing is made until Open runs one, and a second Start
		// replaces them and rebuilds.
		Application.levels["menu"] = () => {
			new GameObject ("startgame", typeof (startgame));
			new GameObject ("highscore", typeof (GUIText), typeof (highscore));
		};
		Application.levels["bluewarrior"] = () => {
			GameObject player = new GameObject ("player", typeof (Rigidbody2D), typeof (Animator), typeof (AudioSource), typeof (playermovement));
			player.tag = "Player";
			player.GetComponent<playermovement> ().groundcheck = player.transform;
			player.GetComponent<playermovement> ().playeraudio = new AudioClip[] { jump, death };
			new GameObject ("score", typeof (GUIText), typeof (score));
			GameObject prefab = new GameObject ("bullet", typeof (Rigidbody2D), typeof (bullet), typeof (bouncedirection));
			prefab.GetComponent<Rigidbody2D> ().gravityScale = 0;
			// Out of GameObject.all, the bullet gets no frames and no lookups and lives on only as
			// the spawner's template.
			GameObject.all.Remove (prefab);
			new GameObject ("spawner", typeof (spawner)).GetComponent<spawner> ().bullet = prefab;
			new GameObject ("audio", typeof (AudioSource), typeof (audio)).GetComponent<audio> ().jump = jump;
		};
		Application.levels["touch"] = () => new GameObject ("touchstart", typeof (touchstart));
		Application.LoadLevel (level);
		// LoadLevel only records the name, so Open builds the level now rather than after a frame.
		Application.Open ();
	}

	// Plays one typed line and returns the level's name, its texts and the player's position.
	public static string Step (string line) {
		string[] words = line.Split (' ');
		// 'right 10' plays ten frames, a bare 'wait' one; after click the words are coordinates,
		// so one frame.
		int frames = words[0] != "click" && words.Length > 1 ? int.Parse (words[1]) : 1;
		CFInput.horizontal = words[0] == "right" ? 1 : words[0] == "left" ? -1 : 0;
		if (words[0] == "click") GUI.click = new Vector2 (int.Parse (words[1]), int.Parse (words[2]));
		if (words[0] == "jump") {
			// A jump adds a frame with the button down; the release falls on the first loop frame.
			CFInput.down = "jump";
			Application.Frame ();
			CFInput.down = null;
			CFInput.up = "jump";
		}
		for (int i = 0; i < frames; i++) {
			Application.Frame ();
			// Click and release last one frame each.
			GUI.click = null;
			CFInput.up = null;
		}
		// Read after the frames, so a level changed in this step shows its new name.
		string text = Application.loadedLevelName;
		foreach (GameObject o in GameObject.all) {
			GUIText g = o.GetComponent<GUIText> ();
			if (g != null) text += " " + g.text.Replace ("\n", "").Trim ();
		}
		GameObject hero = GameObject.FindGameObjectWithTag ("Player");
		if (hero != null) text += string.Format (" player at {0:0.0}, {1:0.0}", hero.transform.position.x, hero.transform.position.y);
		return text;
	}
}
