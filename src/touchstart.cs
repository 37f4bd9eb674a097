/*
 * Loads the bluewarrior level as soon as Update first runs.
 */
using UnityEngine;

public class touchstart : MonoBehaviour {


	void Start () {
	
	}

	void Update () {
		Application.LoadLevel ("bluewarrior");
	}
}
