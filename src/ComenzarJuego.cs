/*
 * Sets up a level and holds it paused until the first press in the playable band. Start removes
 * the banner ad, spawns the boss on levels 10 and 20, logs a start event and disables the fire
 * button. Update then waits for input, enables movement and the spawners the level number allows,
 * and finally removes the tips panel once it has slid away.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class ComenzarJuego : MonoBehaviour {
    
    public GameObject panelTips; 
    public DisparoMeteoro tirarMeteoro;
    public TirarAsteroides tirarAsteroide1;
    public TirarEnemigos tirarEnemigos1;
    public TirarCoins coinsExtra;
    public UILabel labelComenzar;
    public BoxCollider botonDisparoNave;

    /// <summary>
    /// Because it is static, it outlives scene reloads, so Start sets it false again each time a
    /// level opens.
    /// </summary>
    public static bool comenzar;

    public VidaNave vidaNave;

    public GameObject nave;
    private int n;

    private Vector3 posicion;
    public MoverConBotones moverBotones;
    public Mover moverTeclas;
    public LimiteMovimiento limiteMov;

    static BannerView bannerRetain;

    public GameObject boss1;
    public GameObject boss2;
    
   
    IEnumerator Start () {

        bannerRetain = MostrarGoogleAds.banner;

        
        if (bannerRetain != null)
        {
            bannerRetain.Destroy();

        }

        n = PlayerPrefs.GetInt("currentLavel");
        print("current level: " + n);

        int coins = PlayerPrefs.GetInt("Coins");

        if (n == 10)
        {

            Instantiate(boss1);
        }
        else if (n == 20)
        {
            Instantiate(boss2);

        }
        
        
        var dictionary = new Dictionary<string, object>() { { "CurrentLevel", n }, { "coins", coins } };

        Analytics.CustomEvent("StartGameOnGame", dictionary);

        // A missing "Coin6" key reads as 0, which turns on every mesh collider under the ship.
        if (PlayerPrefs.GetInt("Coin6") == 0)
        {

            MeshCollider[] colliders = nave.GetComponentsInChildren<MeshCollider>();
            foreach (MeshCollider col in colliders)
            {
                col.enabled = true; //this will enable the children's Mesh Collider component.
            }
        }

        comenzar = false;
        botonDisparoNave.enabled = false;
        yield return null;

    }

    void Update()
    {
        if (!comenzar)
        {

            if (Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    // posicion is a field, so it keeps the last press across frames; it starts at
                    // zero, which fails the band test until real input arrives.
                    posicion = Input.GetTouch(0).position;
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                posicion = Input.mousePosition;
            }

            // Presses within 50 pixels of the top or bottom edge do not start the level.
            if (posicion.y > (50) && posicion.y < Screen.height-50)
                {
                activarComoMover();
                // Spawners unlock by level: level 7 turns on enemies and extra coins but not
                // meteors, and asteroids run on every level.
                if (n >= 3)
                {
                    tirarEnemigos1.enabled = true;
                    
                }
                if (n >= 5)
                {
                    coinsExtra.enabled = true;

                }
                if (n >= 10)
                {

                    tirarMeteoro.enabled = true;

                }
                    tirarAsteroide1.enabled = true;
                    labelComenzar.enabled = false;
                    // Setting comenzar keeps this block from running again, so the spawners are
                    // enabled only once.
                    comenzar = true;
                    botonDisparoNave.enabled = true;
                    if (panelTips != null)
                    {
                        TweenPosition tweenTips = panelTips.GetComponent<TweenPosition>();
                        tweenTips.PlayForward();

                    }
                   
                
               
                
                
            }
        }
        if (comenzar && (vidaNave.vida != 0))
        {

            if (panelTips != null)
            {
                // Unity objects compare equal to null once destroyed, so the null check above
                // skips this on later frames.
                if (panelTips.transform.localPosition.y <= -300)
                {
                    DestroyObject(panelTips);
                }
            }
        
            
        }
    }
    private void activarComoMover()
    {
        // Touch platforms get the on-screen buttons; every other platform gets keyboard movement
        // plus the movement limit.
        if (Application.platform ==RuntimePlatform.Android || Application.platform ==RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player)
        {
            moverBotones.enabled = true;
        }
        else
        {
            limiteMov.enabled = true;
            moverTeclas.enabled = true;
        }

        
    }

   
}
