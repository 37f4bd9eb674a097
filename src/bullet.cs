/*
 * Removes the bullet after six seconds, and each destroyed bullet adds one point to the score.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

	void Start () {
		
	}

	void FixedUpdate () {
		Destroy (gameObject, 6f);
	}

	void OnDestroy () {
		score.addpoint();
	}


}
