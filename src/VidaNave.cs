/*
 * Tracks the ship's life and shield, which Start loads from PlayerPrefs, and applies damage in
 * OnTriggerEnter. Hazard tags destroy an unshielded ship at once but cost a shield two points.
 * Enemy shots cost one shield point, or one life and an explosion when unshielded. A used-up
 * shield is removed, shows an explosion and enables the child mesh colliders; at zero life the
 * ship is destroyed.
 */
using UnityEngine;

public class VidaNave : MonoBehaviour {

	public float vida;
	public GameObject Explosion;
	public Transform PosicionNave;
    public UISprite barraVida;
    private float valorBarraVida;

    public UISprite shield;
    public GameObject shieldNave;
    public GameObject shieldExplotion;

    float playerShield;
    float playerShieldBarra;

    void Start () {
    	vida = PlayerPrefs.GetFloat("vidaNaveResistencia");
        valorBarraVida = PlayerPrefs.GetFloat("barraVidaNave");

        playerShield = PlayerPrefs.GetFloat("playerShield");
        playerShieldBarra = PlayerPrefs.GetFloat("playerShieldBarra");
        if (playerShield > 0)
        {
            shieldNave.SetActive(true);
            shield.fillAmount = 1f;
        }
    }


	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Asteroide" || other.tag == "NaveEnemiga" 
            || other.tag == "shieldEnemigo" || other.tag == "Misil" || other.tag == "Meteoro")
		{

    		if (playerShield <= 0)
    		{
    			vida = 0;
    		}
    		if (playerShield > 0)
    		{
    			// Example: with 3 shield points and 0.2 bar per point, a hazard leaves 1 point and
    			// fill 0.6. An enemy shot then leaves 0 and 0.4, which removes the shield.
    			shield.fillAmount-=playerShieldBarra*2;
    			playerShield-=2;
    			if(playerShield <= 0 || shield.fillAmount <= 0)
    			{
                    DestroyObject(shieldNave);
    				showShieldExplotion();
    			}
    		}
		}


		if(other.tag == "DisparoNave")
		{
			return;
		}
		if(other.tag == "DisparoEnemigo")
		{	
            if (playerShield > 0)
            {
                shield.fillAmount -= playerShieldBarra;
                playerShield--;
                if(playerShield <= 0 || shield.fillAmount <= 0)
                {
                    DestroyObject(shieldNave);
                    showShieldExplotion();
                }
            }
            else
            {
    			vida--;
                barraVida.fillAmount -= valorBarraVida;
    			Instantiate (Explosion, PosicionNave.position, PosicionNave.rotation);
            }
		}

		// Reached for every tag except DisparoNave, so any trigger ends the ship once life is at
		// or below zero.
		if (vida <= 0)
		{
        	Instantiate(Explosion ,PosicionNave.position,PosicionNave.rotation);
		Instantiate(Explosion ,PosicionNave.position,PosicionNave.rotation);
			// Destroy takes effect at the end of the frame, so the bar below is still zeroed.
			Destroy(gameObject);
            barraVida.fillAmount = 0;
        }
		
	}


    void showShieldExplotion()
    {
        Vector3 posicionExplosion = new Vector3(PosicionNave.transform.position.x - 1.5f, PosicionNave.transform.position.y, PosicionNave.transform.position.z+3.5f);
        Instantiate(shieldExplotion, posicionExplosion, PosicionNave.transform.rotation);
        MeshCollider[] allChildren = gameObject.GetComponentsInChildren<MeshCollider>();
        foreach (MeshCollider child in allChildren)
        {
            child.enabled = true;
        }
    }
}
