using UnityEngine;

// Este segmento de código establece la velocidad de la nave enemiga 
// y le aplica fuerzas aleatorias para variar su movimiento
public class MoverNaveEnemiga : MonoBehaviour
{
	float min = 2f;
	float max = 10f;
	float direccionIntervalo = 1;
	float speed;
	private float direccionIntervalo2;

	void Start()
	{
		direccionIntervalo2 = direccionIntervalo;
		push();
		speed = PlayerPrefs.GetFloat("velocidadNaveEnemiga");
		GetComponent<Rigidbody>().velocity = transform.right * speed;
		// The rotation comes after velocity is set, so it turns the model but not the direction
		// already assigned.
		GetComponent<Rigidbody>().transform.Rotate(0.0f, 270f, 90f);
	}
	void FixedUpdate()
	{
		// The interval counter drops below zero only when speed is negative; with -6.5 it falls
		// from 1 past 0 in about 0.15 s, then push runs again.
		direccionIntervalo2 += Time.deltaTime * speed;
		if (direccionIntervalo2 < 0)
		{
			push();
			direccionIntervalo2 = direccionIntervalo;
		}
	}
	// Se establece una fuerza aleatoria para que a la nave genere movimiento
	void push()
	{
		float magnitude = Random.Range(min, max);
		// The X range is zero, so the force is always vertical.
		float randomIntervalo1 = Random.Range(0.0f, 0.0f);
		float randomIntervalo2 = Random.Range(-4.75f, 4.5f);
		// The force ranges up to 10 × 4.75 in size and can push up or down.
		GetComponent<Rigidbody>().AddForce(magnitude * new Vector2(randomIntervalo1, randomIntervalo2));
	}
}
