using UnityEngine;

public class LimiteMovimiento : MonoBehaviour {
	float xMin;
	float xMax;
	float yMin;
	float yMax;

	float posX;
	float posZ;

	void Start() {
		yMin = -4.9f;
		yMax = 4f;
		xMin = -15f;
		xMax = 14f;

		posX = GetComponent<Transform> ().position.x;
		posZ = GetComponent<Transform> ().position.z;

	}
	void FixedUpdate () {
		// Only y is clamped, to -4.9..4; x and z stay at their start values.
		GetComponent<Rigidbody> ().position = new Vector3 (
			posX,
			Mathf.Clamp (GetComponent<Transform> ().position.y, yMin, yMax),
			posZ);

	}
}
