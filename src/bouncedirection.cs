/*
 * Launches the object at start with a random diagonal velocity: each axis gets a random sign and a
 * speed from 5 to 9.
 */
using UnityEngine;

public class bouncedirection : MonoBehaviour {

	private float sx, sy;

	void Start () {
		sx = Random.Range (0, 2) == 0 ? -1 : 1;
		sy = Random.Range (0, 2) == 0 ? -1 : 1;
		rigidbody2D.velocity = new Vector3 (Random.Range (5, 10) * sx, Random.Range (5, 10) * sy, 0);
	}

	void Update () {

	}
}
