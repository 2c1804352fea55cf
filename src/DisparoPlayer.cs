/*
 * Fires the player's shots and limits their rate with a UI fill bar: each accepted shot raises the
 * bar's fill, and FixedUpdate drains it again. disparoPlayer is the public entry point. It refuses
 * to fire while the bar is high, then picks one of five spawn patterns from stored coin flags.
 * Every pattern copies a shot prefab at points offset from the right and left cannon transforms,
 * and the top pattern adds a second cannon pair.
 */
using UnityEngine;

public class DisparoPlayer : MonoBehaviour {
	public GameObject shotDefault;
	public GameObject shot;
	public GameObject shot2;
	public GameObject shot3;
	public Transform cañonDerecho;
	public Transform cañonIzquierdo;
	public Transform cañonDerecho2;
	public Transform cañonIzquierdo2;
	public Transform navePlayer;

	/// <summary>
	/// Set to true only inside disparoPlayer while a shot fires, and cleared before that method
	/// returns, so FixedUpdate sees it false and drains the bar on every physics step.
	/// </summary>
	bool puedoDisparar;
    public UISprite barraDisparo;

	void Start () {
    }

    void FixedUpdate()
    {
        if (!puedoDisparar)
        {
            // The bar loses a fifteenth of the step length per step. With a 0.02 s step that is
            // about 0.0013, so about 30 steps undo the 0.04 that one shot adds.
            barraDisparo.fillAmount -= Time.fixedDeltaTime/15;
        }
    }

    public void disparoPlayer()
    {
        // Fire is refused while the bar is above 0.9, so rapid shots fill it until firing stops,
        // and the drain then reopens it.
        if (barraDisparo.fillAmount <= 0.9f && !puedoDisparar)
        {
            puedoDisparar = true;
            // Flags are checked from Coin6 down to Coin1, so the highest set flag alone picks the
            // pattern. A key that was never stored reads as 0 and falls through to the default
            // shot.
            if (PlayerPrefs.GetInt("Coin6") == 1)
            {
                disparoCoin6();
            }
            else if (PlayerPrefs.GetInt("Coin4") == 1)
            {
                disparoCoin4();
            }
            else if (PlayerPrefs.GetInt("Coin2") == 1)
            {
                disparoCoin2();
            }
            else if (PlayerPrefs.GetInt("Coin1") == 1)
            {
                disparoCoin1();
            }
            else
            {
                disparoDefault();
            }
            // Added after every pattern, even when the pattern spawns nothing because a cannon is
            // null.
            barraDisparo.fillAmount += Time.fixedDeltaTime*2;
        }
        if (puedoDisparar)
        {
            puedoDisparar = false;
        }
    }

    void disparoDefault()
    {
        if(cañonDerecho != null && cañonIzquierdo != null)
        {
        	// Each shot spawns 1.5 units ahead in x and 0.6 back in z of its cannon, keeping the
        	// cannon's rotation. The Coin patterns change only the x offset and the prefab.
        	Vector3 cañonDerecho1 = new Vector3 (cañonDerecho.transform.position.x + 1.5f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        	Vector3 cañonIzquierdo1 = new Vector3 (cañonIzquierdo.transform.position.x + 1.5f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);

        	Instantiate(shotDefault, cañonDerecho1, cañonDerecho.transform.rotation);
			Instantiate(shotDefault, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
        }
    }

    void disparoCoin1()
    {
        if(cañonDerecho != null && cañonIzquierdo != null)
        {
        	Vector3 cañonDerecho1 = new Vector3 (cañonDerecho.transform.position.x + 2.5f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        	Vector3 cañonIzquierdo1 = new Vector3 (cañonIzquierdo.transform.position.x + 2.5f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);

        	Instantiate(shot, cañonDerecho1, cañonDerecho.transform.rotation);
			Instantiate(shot, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
        }	
	}

	void disparoCoin2()
    {
       	if(cañonDerecho != null && cañonIzquierdo != null)
        {
        	Vector3 cañonDerecho1 = cañonDerecho.transform.position;
        	Vector3 cañonIzquierdo1 = cañonIzquierdo.transform.position;

        	cañonDerecho1 = new Vector3 (cañonDerecho.transform.position.x + 1f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        	cañonIzquierdo1 = new Vector3 (cañonIzquierdo.transform.position.x + 1f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);

        	Instantiate(shot2, cañonDerecho1, cañonDerecho.transform.rotation);
			Instantiate(shot2, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
        }
    }

	void disparoCoin4()
    {
       	if(cañonDerecho != null && cañonIzquierdo != null)
        {
        	Vector3 cañonDerecho1 = cañonDerecho.transform.position;
        	Vector3 cañonIzquierdo1 = cañonIzquierdo.transform.position;

        	cañonDerecho1 = new Vector3 (cañonDerecho.transform.position.x + 1.5f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        	cañonIzquierdo1 = new Vector3 (cañonIzquierdo.transform.position.x + 1.5f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);

        	Instantiate(shot3, cañonDerecho1, cañonDerecho.transform.rotation);
			Instantiate(shot3, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
        }
    }

	void disparoCoin6()
    {
       	if(cañonDerecho != null && cañonIzquierdo != null)
        {
        	Vector3 cañonDerecho1 = cañonDerecho.transform.position;
        	Vector3 cañonIzquierdo1 = cañonIzquierdo.transform.position;
        	Vector3 cañonDerechoExtra = cañonDerecho2.transform.position;
        	Vector3 cañonIzquierdoExtra = cañonIzquierdo2.transform.position;

        	cañonDerecho1 = new Vector3 (cañonDerecho.transform.position.x + 1.5f, cañonDerecho.transform.position.y, cañonDerecho.transform.position.z - 0.6f);
        	cañonIzquierdo1 = new Vector3 (cañonIzquierdo.transform.position.x + 1.5f, cañonIzquierdo.transform.position.y, cañonIzquierdo.transform.position.z - 0.6f);
        	// The extra pair sits at x+1.75 but takes the rotation of the main cannons, giving
        	// four shot3 instances in total.
        	cañonDerechoExtra = new Vector3 (cañonDerecho2.transform.position.x + 1.75f, cañonDerecho2.transform.position.y, cañonDerecho2.transform.position.z - 0.6f);
        	cañonIzquierdoExtra = new Vector3 (cañonIzquierdo2.transform.position.x + 1.75f, cañonIzquierdo2.transform.position.y, cañonIzquierdo2.transform.position.z - 0.6f);

        	Instantiate(shot3, cañonDerecho1, cañonDerecho.transform.rotation);
			Instantiate(shot3, cañonIzquierdo1, cañonIzquierdo.transform.rotation);
			Instantiate(shot3, cañonDerechoExtra, cañonDerecho.transform.rotation);
			Instantiate(shot3, cañonIzquierdoExtra, cañonIzquierdo.transform.rotation);
        }
    }
}
