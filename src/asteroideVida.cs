using UnityEngine;

// Este script muestra la lógica del asteroide básico
// La razón por la cual se ignoran varias colliders antes del disparo es debido a que por ser un asteroide movible
// este continúa interactuando con la orden de choque
public class asteroideVida : MonoBehaviour
{
    // Variable Explosion hace referencia al prefab creado con las propiedades de la explosión
    public GameObject Explosion;
    // Para aumentar el puntaje, se crea un script llamado coinController
    private Coins coinController;
    // Variables para indicar la vida del asteroide y cuanto baja el daño por
    // parte del player
    private float vida;
    /// <summary>
    /// Damage per player shot; with vidaAsteroide 3 and armorDamage 0.5, six shots destroy the
    /// asteroid.
    /// </summary>
    private float armorDamagePlayer;
    // Variable del Shield del jugador
    private float playerShield;
    // Variables para referenciar el prefab de playerShield falla
    public GameObject playerShieldDamageEffect;

    /// <summary>
    /// Asteroids award 2 coins, fewer than the 5 for meteors and enemy ships.
    /// </summary>
    private static int coinValue = 2;

    void Start()
    {
        armorDamagePlayer = PlayerPrefs.GetFloat("armorDamage");
        vida = PlayerPrefs.GetFloat("vidaAsteroide");

        // Se usa GameObject.FindGameObjectWithTag el cual establece el game object
        // que será dictado por el tag del mismo. En este caso es el gameControllerObject
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        // Si se encuentra el game object, se obtiene el script Coins.cs donde 
        // se registran los coins
        if (gameControllerObject != null)
        {
            coinController = gameControllerObject.GetComponent<Coins>();
        }
        // playerShield is read once at Start, so later changes to the stored value do not affect
        // this asteroid.
        playerShield = PlayerPrefs.GetFloat("playerShield");
    }
    // Dentro de la función OnTriggerEnter está contenida la explosión
    // del asteroide, en este caso se referencia a Explosion ya que esta hace referencia 
    // al GameObject Explosión que se presenta cuando el asteroide es destruido
    private void OnTriggerEnter(Collider other)
    {
        // A destroyed asteroid stays until the frame ends; later contacts in that frame do nothing.
        if (vida <= 0) return;
        if (other.tag == "shieldNave")
        {
            // With no shield left (0 after a new game), the asteroid survives contact with the
            // shield.
            if (playerShield > 0)
            {
                Instantiate(playerShieldDamageEffect, gameObject.transform.position, gameObject.transform.rotation);
                DestroyObject(gameObject);
            }
        }
        else if (other.tag == "NavePlayer")
        {
            // Hitting the player ship only plays an explosion; the asteroid is neither destroyed
            // nor damaged.
            Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
        }

        // This check runs after the shield and ship checks, so those collisions still take effect
        // even for ignored tags.
        if (other.tag == "Asteroide" || other.tag == "DisparoEnemigo" || other.tag == "TargetEnemyBoss")
		// Return evita que se realice el código siguiente de la función
		return;

		if (other.tag == "DisparoNave")
        {
            vida -= armorDamagePlayer;
            // Every shot plays Explosion; the killing shot plays it a second time below.
            Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
            if (vida <= 0)
            {
                Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
                DestroyObject(gameObject);
                // coinController stays null if no GameController-tagged object existed at Start,
                // and this call then throws.
                coinController.AddScore(coinValue);
            }
        }
    }
}
