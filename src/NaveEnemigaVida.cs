using UnityEngine;
// Este script muestra la lógica de la nave enemiga
// La razón por la cual se ignoran tantas colliders en el primer if es debido a que por ser una nave movible
// esta continúa interactuando con la orden de choque
public class NaveEnemigaVida : MonoBehaviour
{
    // Variable Explosion hace referencia al prefab creado con las propiedades de la explosión
    public GameObject Explosion;
    // Para aumentar el puntaje, se crea un script llamado coinController
    private Coins coinController;

    private static int coinValue = 5;

    // Variables para indicar la vida de la nave enemiga
    // y cuanto baja el daño por parte del player
    private float vida;
    /// <summary>
    /// Each player shot subtracts armorDamage; with vidaNaveEnemiga 3 and armorDamage 0.5, six
    /// shots destroy the ship.
    /// </summary>
    private float armorDamagePlayer;

    void Start()
    {
        armorDamagePlayer = PlayerPrefs.GetFloat("armorDamage");
        vida = PlayerPrefs.GetFloat("vidaNaveEnemiga");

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
         // A destroyed ship stays until the frame ends; later contacts in that frame do nothing.
         if (vida <= 0) return;
         // Other enemies, hazards and their shots are ignored so they neither hurt the ship nor
         // award coins.
         if (other.tag == "Asteroide" || other.tag == "NaveEnemiga" || other.tag == "DisparoEnemigo" || other.tag == "Meteoro" || other.tag == "shieldEnemigo")
            // Return evita que se realice el código siguiente de la función
            return;

		// Si choca un disparo de la nave, dispara los siguientes comandos:
		// Baja la vida y aparece una explosión
		if (other.tag == "DisparoNave")
        {
            vida -= armorDamagePlayer;
            Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
        }
		// Pero si choca no el disparo, sino el player, la nave enemiga se destruye
		else if(other.tag == "shieldNave" || other.tag == "NavePlayer")
        {
            // Contact with the player or its shield sets vida to zero, so the check below destroys
            // the ship and also awards coins.
            vida = 0;
        }

        // Si la vida es menor o igual a cero, destruya la nave, aparezca la explosión final y sume los coins
        // que valen cinco monedas
        if (vida <= 0)
        {
            // The same Explosion prefab plays on every hit and again on destruction, so the
            // killing shot shows it twice.
            Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
            // coinController stays null if no GameController-tagged object existed at Start, and
            // this call then throws.
            coinController.AddScore(coinValue);
        }
    }
}
