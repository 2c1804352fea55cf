/*
 * Launches the coin backwards along its forward axis at the shared "velocidadAsteroide" speed,
 * with a random spin of at most 5 radians per second.
 */
using UnityEngine;

public class moverCoin : MonoBehaviour {

    private float tumble;
    private float speed;
    

   

    void Start()
    {


        //aqui se controla la velocidad de las monedas
        speed = PlayerPrefs.GetFloat("velocidadAsteroide");
        tumble = 5;
  
        GetComponent<Rigidbody>().velocity = transform.forward * -speed;
        GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * tumble;
      
    }

  
}
