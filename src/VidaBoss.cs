/*
 * Tracks a boss's health and optional shield, updates their bars and handles damage stages and
 * death. Start loads the hit counts and the per-hit bar decrements from PlayerPrefs. Start shows
 * the shield only when "isBoss2" is "True". Each player shot removes one point, from the shield
 * first if present. As the health bar falls past two thresholds, damage visuals appear. When
 * health reaches zero, the boss records its death, awards coins, spawns the final explosion and is
 * destroyed.
 */
using UnityEngine;

public class VidaBoss : MonoBehaviour {

    private float vidaBoss;
    private float valorBarraVida;
    private UISprite barraVidaBoss;
    public GameObject ExplosionDamage;
    public GameObject ExplosionFinal;
    private Coins coinController;
    public GameObject shield;
    private UISprite barraShield;
    private float valorShield;
    private float valorBarraShield;
    private static int coinValue = 1000;
    public GameObject damage1;
    public GameObject damage2;
    private int contar;
    private bool muerto;

    private void Start()
    {
        contar = 0;
        barraVidaBoss = GameObject.FindGameObjectWithTag("barraVidaBoss").GetComponent<UISprite>();
        barraShield = GameObject.FindGameObjectWithTag("ShieldBoss").GetComponent<UISprite>();
        if (PlayerPrefs.GetString("isBoss2") == "True") { barraShield.fillAmount = 1; shield.SetActive(true); }
        // GetFloat returns 0 for missing keys. With no stored health, the first contact that is
        // not ignored kills the boss.
        vidaBoss = PlayerPrefs.GetFloat("vidaBoss");
        valorBarraVida = PlayerPrefs.GetFloat("vidaBarraBoss");
        valorShield = PlayerPrefs.GetFloat("shieldBoss2");
        valorBarraShield = PlayerPrefs.GetFloat("shieldBarraBoss2");
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");

        if (gameControllerObject != null)
        {
            coinController = gameControllerObject.GetComponent<Coins>();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // A dead boss stays until the frame ends; later contacts in that frame do nothing.
        if (muerto) return;
        // Enemy-side objects, asteroids and meteors never reach the health logic.
        if (other.tag == "Asteroide" || other.tag == "NaveEnemiga" || other.tag == "shieldEnemigo" || other.tag == "DisparoEnemigo" || other.tag == "Meteoro") { return; }
        if (other.tag == "DisparoNave" )
        {
            if (PlayerPrefs.GetString("isBoss2") == "True")
            {
                // The shield absorbs every hit while valorShield is above zero. When the last
                // shield point goes, the shield object is destroyed and later hits reach health.
                if (valorShield > 0)
                {
                    valorShield -= 1;
                    barraShield.fillAmount -= valorBarraShield;
                    if (valorShield <= 0)
                    {
                        DestroyObject(shield);
                    }
                }
                else
                {
                    if (vidaBoss >= 0)
                    {
                        vidaBoss -= 1;
                        barraVidaBoss.fillAmount -= valorBarraVida;
                    }
                }
            }
            else 
            {
                if (vidaBoss > 0)
                {
                    vidaBoss -= 1;
                    barraVidaBoss.fillAmount -= valorBarraVida;
                }
            }
            // Damage stages depend on the bar, not the hit count. For example, with health 30, a
            // decrement of 1/30 and a full bar, the bar drops to about 0.633 after 11 hits, which
            // shows damage1.
            if(contar == 0 && barraVidaBoss.fillAmount <= 0.66f && damage1 != null)
            {
                Vector3 pos = new Vector3(this.gameObject.transform.position.x - 2.0f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
                Instantiate(ExplosionDamage, pos,ExplosionDamage.transform.rotation);
                damage1.SetActive(true);
                contar++;
            }
            // The second stage can only follow the first. In the example above, the bar falls to
            // 0.30 after 21 hits. If damage1 is null, contar stays 0 and this stage never runs.
            if (contar == 1 && barraVidaBoss.fillAmount <= 0.33f && damage2 != null)
            {
                Vector3 pos = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
                Instantiate(ExplosionDamage, pos, ExplosionDamage.transform.rotation);
                damage2.SetActive(true);
                contar++;
            }
        }
        // Checked on every trigger that is not ignored above; death stores a flag, zeroes the bar
        // and awards 1000 coins, once.
        if (vidaBoss <= 0)
        {
            muerto = true;
            PlayerPrefs.SetString("MurioElBoss", "True");
            barraVidaBoss.fillAmount = 0;
            coinController.AddScore(coinValue);
            // The coroutine runs up to its first yield at once, so the final explosion is spawned
            // before Destroy takes effect.
            StartCoroutine("explota");
            Destroy(gameObject);
        }
    }
    System.Collections.IEnumerator explota() {
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        Instantiate(ExplosionFinal, gameObject.transform.position, gameObject.transform.rotation);
        yield return null;
    }
}
