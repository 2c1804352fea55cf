/*
 * Sets the y velocity to the accelerometer's y reading times 12 on each physics step, and pitches
 * the body about x by twice that velocity.
 */
using UnityEngine;

public class MoverConAcelerometro : MonoBehaviour {
	
	Rigidbody rb;
	float tilt;
	float speed;

	void Start() {
		speed = 12f;
		tilt = 2f;
		rb = GetComponent<Rigidbody>();
	}

	void FixedUpdate() {
		Vector3 movement = new Vector3(0f, Input.acceleration.y, 0f);

		GetComponent<Rigidbody> ().velocity = movement * speed;
		GetComponent<Rigidbody> ().rotation = Quaternion.Euler (
			GetComponent<Rigidbody> ().velocity.y * tilt, 0f, 0f);
	}
}
