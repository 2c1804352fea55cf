using UnityEngine;

// Este segmento de código indica que los asteroides aparecen en movimiento
// a una velocidad constante; se le añade una velocidad angular la cual sirve
// para rotarlo en su propio eje
public class MoverEnemigos : MonoBehaviour
{
	private float tumble;
	private float speed;

	void Start()
	{
		// A negative speed, such as -6.5, moves the asteroid against transform.right, toward the
		// left of the screen.
		speed = PlayerPrefs.GetFloat("velocidadAsteroide");
		tumble = 5;
		GetComponent<Rigidbody>().velocity = transform.right * speed;
		// The random spin has a magnitude of at most tumble (5).
		GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * tumble;
	}
}
