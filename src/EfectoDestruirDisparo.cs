/*
 * On entering any trigger whose tag is not one of the four excluded ones, spawns efecto at this
 * object's pose and destroys this object.
 */
using UnityEngine;

public class EfectoDestruirDisparo : MonoBehaviour {

	public GameObject efecto;


	void OnTriggerEnter (Collider other)
	{
		if (other.tag != "DisparoNave" && other.tag != "shieldNave" && other.tag != "NavePlayer" && other.tag != "Coin")
		{	
			Instantiate (efecto, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}




}
