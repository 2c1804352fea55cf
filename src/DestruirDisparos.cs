/*
 * Destroys this shot four seconds after it appears, or on entering a collider with one of the
 * listed tags; the two shield tags also spawn their matching effect first.
 */
using UnityEngine;

public class DestruirDisparos : MonoBehaviour {

	private float tiempo;
	public GameObject enemyShieldDamageEffect;
	public GameObject bossShieldDamageEffect;



	void Update () 
	{
		// Time.deltaTime is scaled by Time.timeScale, so the four-second lifetime stops counting
		// while time is frozen.
		tiempo += Time.deltaTime *1f;
		if (tiempo >= 4f)
		{
			Destroy(gameObject);	
		}
	}


	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "shieldEnemigo")
		{
			Instantiate (enemyShieldDamageEffect, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}
		else if (other.tag == "ShieldBoss")
		{
			Instantiate (bossShieldDamageEffect, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}
		else if (other.tag == "Asteroide" || other.tag == "NaveEnemiga" || other.tag == "Limite" || other.tag == "Meteoro" || other.tag == "Boss1" || other.tag == "Boss2")
		{
			Destroy(gameObject);
		}

	}





}
