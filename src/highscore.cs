/*
 * Reads the high score saved under the key "hi" at start and shows it on screen every frame.
 */
using UnityEngine;

public class highscore : MonoBehaviour {

	private static int HighScore = 0;


	void Start () {
		HighScore = PlayerPrefs.GetInt ("hi", 0);
	}

	void Update () {
		guiText.text = "\n High Score: " + HighScore;
	}


}
