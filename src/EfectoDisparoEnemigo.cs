/*
 * Destroys an enemy shot on contact and spawns an impact effect in its place.
 */
using UnityEngine;

public class EfectoDisparoEnemigo : MonoBehaviour {
    public GameObject efecto;

    // Choque disparo de la nave
    void OnTriggerEnter(Collider other)
    {
        // Contacts with enemy-side objects are ignored: other enemy shots, enemy shields, enemy
        // ships, both bosses and the boss shield.
        if (other.tag != "DisparoEnemigo" && other.tag != "shieldEnemigo" && other.tag != "NaveEnemiga" && other.tag != "Boss1" && other.tag != "Boss2" && other.tag != "ShieldBoss")
        {
            Instantiate(efecto, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

}
