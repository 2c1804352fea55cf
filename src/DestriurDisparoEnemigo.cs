/*
 * Destroys this shot when it enters a trigger tagged shieldNave or NavePlayer, spawning
 * playerShieldDamageEffect only for shieldNave.
 */
using UnityEngine;

public class DestriurDisparoEnemigo : MonoBehaviour {

	public GameObject playerShieldDamageEffect;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "shieldNave")
		{
			Instantiate (playerShieldDamageEffect, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}
		else if (other.tag == "NavePlayer")
		{
			Destroy(gameObject);
		}
	}

}
