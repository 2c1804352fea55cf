/*
 * Moves the rigidbody only along y, from the Vertical input axis at speed 12, and pitches it.
 */
using UnityEngine;

public class Mover : MonoBehaviour {
	float speed;
	float tilt;

	// Use this for initialization
	void Start () {
		speed = 12f;
		tilt = 2f;

		GetComponent<Rigidbody> ().transform.Rotate (180f, 90f, 0f);


	}

	void FixedUpdate() {
		float moveVertical = Input.GetAxis ("Vertical");
		Vector3 movement = new Vector3 (0f, moveVertical, 0f);

		GetComponent<Rigidbody> ().velocity = movement * speed;
		// Full input gives a y velocity of 12, and therefore a 24-degree pitch about x.
		GetComponent<Rigidbody> ().rotation = Quaternion.Euler (
			GetComponent<Rigidbody> ().velocity.y * tilt, 0f, 0f);

	}
}
