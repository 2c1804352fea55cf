/*
 * A coin that removes itself after 7 seconds, or when the ship or its shield touches it. On pickup
 * it leaves an effect and adds 25 to the Coins total on the GameController.
 */
using UnityEngine;

public class destruirCoin : MonoBehaviour
{
    private Coins coinController;

    private float tiempo;
    public GameObject efecto;
    private int coinValue=25;
    private int vida=1;


    void Start()
    {
        GameObject gameControllerCoin = GameObject.FindGameObjectWithTag("GameController");
        if (gameControllerCoin != null)
        {
            coinController = gameControllerCoin.GetComponent<Coins>();
        }
    }
    void Update()
    {

        tiempo += Time.deltaTime * 1;

        if (tiempo >= 7)
            Destroy(gameObject);
    }

    void OnTriggerEnter(Collider other)
    {
        // A coin picked up stays until the frame ends; later contacts in that frame do nothing.
        if (vida == 0) return;

        

        if (other.tag == "NavePlayer" || other.tag == "shieldNave")
        {
            
            Destroy(gameObject);
            // Destroy takes effect only after the frame, so the coin's transform is still readable
            // here.
            Instantiate(efecto, gameObject.transform.position, gameObject.transform.rotation);
            vida = 0;

        }

        // vida is 0 here only after a pickup in this same call, because of the early return above.
        if (vida == 0)
        {
            coinController.AddScore(coinValue);
        }
    }


}
