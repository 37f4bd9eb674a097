/*
 * Shows a START button that loads the bluewarrior level when pressed.
 */
using UnityEngine;

public class startgame : MonoBehaviour {

	void OnGUI() {
		// The 65-pixel offset centres the 130-pixel square at two thirds of the width and seven
		// tenths of the height.
		if (GUI.Button (new Rect (2 * Screen.width / 3 - 65, 7 * Screen.height / 10 - 65, 130, 130), "START")) {
			Application.LoadLevel ("bluewarrior");
		}
	}
}
