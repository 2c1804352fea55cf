using UnityEngine;

// Este script presenta la función de trigger simple que permite destruir
// el meteoro según los disparos que le den, los cuales
// tienen un valor de 1 cada uno
// La variable vida indica el número de impactos que requiere el meteoro para destrozarse
// Por último, el meteoro también se destruye al chocar con la nave del jugador
// o con su shield
public class MeteoroVida : MonoBehaviour
{
	// Variables para referenciar los prefabs del efecto visual
	public GameObject ExplosionFinal;
	/// <summary>
	/// ExplosionParticula is the small hit effect, shown only while vida stays above zero after a
	/// shot; ExplosionFinal marks the destruction.
	/// </summary>
	public GameObject ExplosionParticula;
	// Variables del Shield del player
	public GameObject playerShieldDamage;
	// Para aumentar el puntaje, se crea un script llamado coinController
	private Coins coinController;
	/// <summary>
	/// Static, so every meteor awards the same 5 coins when a shot destroys it.
	/// </summary>
	private static int coinValue = 5;
	// vida hace referencia a los impactos necesarios para destruir el meteoro
	private int vida;

	void Start()
	{
		// Two shots destroy a meteor: the first leaves vida at 1 and plays the small explosion,
		// the second reaches 0.
		vida = 2;
		// Se usa GameObject.FindGameObjectWithTag el cual establece el game object
		// que será dictado por el tag del mismo. En este caso es el gameControllerObject
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
		// Si se encuentra el game object, se obtiene el script Coins.cs donde 
		// se registran los coins
		if (gameControllerObject != null)
		{
			coinController = gameControllerObject.GetComponent<Coins>();
		}
	}

	// Función con el mismo nombre de Unity que registra cuando un evento pasa
	private void OnTriggerEnter(Collider other)
	{
		// A destroyed meteor stays until the frame ends; later contacts in that frame do nothing.
		if (vida <= 0) return;
		// Other hazards and enemy shots pass through without touching vida, so meteors never
		// destroy each other.
		if (other.tag == "Asteroide" || other.tag == "NaveEnemiga" || other.tag == "DisparoEnemigo")
			// Return evita que se realice el código siguiente de la función
			return;

		// Si colisiona con el tag NavePlayer, o sea el jugador,
		// destruye el meteoro y crea la explosión final
		if (other.tag == "NavePlayer")
		{
			// Ramming or the shield kills the meteor at once but awards no coins; only a shot
			// reaches AddScore.
			vida = 0;
			Instantiate(ExplosionFinal, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}
		// Igualmente, si lo que colisiona con el meteoro es el shield del player, aparece el 
		// efecto de playerShield dañado y la explosión final
		else if (other.tag == "shieldNave")
		{
			vida = 0;
			Instantiate(playerShieldDamage, gameObject.transform.position, gameObject.transform.rotation);
			Instantiate(ExplosionFinal, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}

		// Si choca un disparo de la nave, disminuya la vida del asteroide en uno
		if (other.tag == "DisparoNave")
		{
			// Each shot subtracts exactly 1, unlike asteroids and enemy ships, which subtract
			// armorDamage.
			vida--;

			// Si la vida supera el valor de cero, aparece una explosión
			if (vida > 0)
			{
				Instantiate(ExplosionParticula, gameObject.transform.position, gameObject.transform.rotation);
			}
			// Si la vida es cero o menor, destruya el meteoro, aparezca la explosión final y sume los coins
			// que valen cinco monedas
			else
			{
				Instantiate(ExplosionFinal, gameObject.transform.position, gameObject.transform.rotation);
				Destroy(gameObject);
				// coinController stays null if no GameController-tagged object existed at Start,
				// and this call then throws.
				coinController.AddScore(coinValue);
			}
		}
	}
}
