using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

// Este script habilita las funciones que tienen los diferentes botones
// del menú principal y las animaciones
public class FuncionBotonesMenuPrincipal : MonoBehaviour
{
    // Animaciones de los paneles mensaje New game y botón Quit
    public TweenPosition tweenMsgNewGame;
    public TweenPosition tweenQuit;

    // Objetos game object y box collider y sprite UI que corresponden a los botones
    private GameObject botonContinue;
    private BoxCollider colliderBotonContinue;
    private UISprite colorBotonContinue;

    private GameObject btnPanelMenu;
    private BoxCollider colliderPanelMenu;

    private GameObject btnPanelLevels;
    private BoxCollider colliderPanelLevels;

    private GameObject btnPanelInventario;
    private BoxCollider colliderPanelInventario;

    private int currentLavel;

    public BoxCollider colliderBotonNew;
    public UISprite colorBotonNew;

    public BoxCollider colliderBotonCalificar;

    public BoxCollider colliderBotonQuit;
    public UISprite colorBotonQuit;

    private MostrarAds ads;

    public GameObject activityIndicator;

    IEnumerator Start()
    {
        StartCoroutine(enviarAnalitycs("SpaceShooter - StartGameMenu"));

        //Get the game object with tag game controller
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        //If the gameControllerObject is not null, which means the object was found.
        //This will be true if the object was found and will be false if the object couldn't be found
        if (gameControllerObject != null)
        {
            //Get the MostrarAds script component from the game controller object
            ads = gameControllerObject.GetComponent<MostrarAds>();
        }

        currentLavel = PlayerPrefs.GetInt("currentLavel");
        print("Current Lavel: " + currentLavel);
        int maxCurrentLevel = PlayerPrefs.GetInt("maxCurrentLavel");
        print("Maximo Current Lavel: " + maxCurrentLevel);
        if (maxCurrentLevel > currentLavel)
        {
            currentLavel = maxCurrentLevel;
            PlayerPrefs.SetInt("currentLavel", maxCurrentLevel);
            PlayerPrefs.Save();
        }

        btnPanelMenu = GameObject.FindGameObjectWithTag("btnPanelMenu");
        colliderPanelMenu = btnPanelMenu.GetComponent<BoxCollider>();
        colliderPanelMenu.enabled = true;

        btnPanelLevels = GameObject.FindGameObjectWithTag("btnPanelLevels");
        colliderPanelLevels = btnPanelLevels.GetComponent<BoxCollider>();
        colliderPanelLevels.enabled = true;

        btnPanelInventario = GameObject.FindGameObjectWithTag("btnPanelInventario");
        colliderPanelInventario = btnPanelInventario.GetComponent<BoxCollider>();
        colliderPanelInventario.enabled = true;

        //Asociar el Game object con el tag del botón continue
        botonContinue = GameObject.FindGameObjectWithTag("btnContinue");
        colliderBotonContinue = botonContinue.GetComponent<BoxCollider>();
        colorBotonContinue = botonContinue.GetComponent<UISprite>();
        if (PlayerPrefs.GetInt("completo1") == 1 || PlayerPrefs.GetFloat("checkpoint") > 0)
        {
            colliderBotonContinue.enabled = true;
            colorBotonContinue.color = Color.white;
        }
        else
        {
            colliderBotonContinue.enabled = false;
        }

        //Por seguridad, si deshabilitan el timescale en el juego y se devuelven al main menu, se reactiva a 1
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }

        yield return null;
    }

    public void funcionContinue(){
        Instantiate(activityIndicator);
        mostrarPublicidad();
        StartCoroutine("cargarEscena");
        StartCoroutine(enviarAnalitycs("SpaceShooter - ContinueGame"));
    }

    public void funcionNewGame(){
        if(PlayerPrefs.GetInt("completo1") == 1){
            tweenMsgNewGame.PlayForward();
            colliderPanelMenu.enabled = false;
            colliderPanelLevels.enabled = false;
            colliderPanelInventario.enabled = false;
            if(currentLavel > 1){
                colliderBotonContinue.enabled = false;
            }
            colliderBotonNew.enabled = false;
            colliderBotonCalificar.enabled = false;
            colliderBotonQuit.enabled = false;
        }else{
            Instantiate(activityIndicator);
            mostrarPublicidad();
            StartCoroutine(enviarAnalitycs("SpaceShooter - NewGameInicial"));
            StartCoroutine("configInicial");
            StartCoroutine("cargarEscena");
        }
    }

    public void funcionYesNewGame(){
        tweenMsgNewGame.PlayReverse();
        Instantiate(activityIndicator);
        mostrarPublicidad();
        StartCoroutine(enviarAnalitycs("SpaceShooter - NewGameRestart"));
        StartCoroutine("configInicial");
        StartCoroutine("cargarEscena");
    }

    public void funcionNoNewGame(){
        colliderPanelMenu.enabled = true;
        colliderPanelLevels.enabled = true;
        colliderPanelInventario.enabled = true;
        if(currentLavel > 1){
           colliderBotonContinue.enabled = true;
        }
        colliderBotonNew.enabled = true;
        colorBotonNew.color = Color.white;
        colliderBotonCalificar.enabled = true;
        colliderBotonQuit.enabled = true;
        tweenMsgNewGame.PlayReverse();
    }

    public void rateAppOnline() {
#if UNITY_ANDROID
        StartCoroutine(enviarAnalitycs("SpaceShooter - RateApp"));
        if (Application.platform == RuntimePlatform.Android) {
            WWW link = new WWW("market://details?id=com.RalreVik.SpaceShooter");
            if (link.error != null)
                Application.OpenURL("market://details?id=com.RalreVik.SpaceShooter");
            else
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.RalreVik.SpaceShooter");
        }
#endif
    }

    public void funcionQuit(){
        tweenQuit.PlayForward();
        colliderPanelMenu.enabled = false;
        colliderPanelLevels.enabled = false;
        colliderPanelInventario.enabled = false;
        if(currentLavel > 1){
           colliderBotonContinue.enabled = false;
        }
        colliderBotonNew.enabled = false;
        colliderBotonCalificar.enabled = false;
        colliderBotonQuit.enabled = false;
    }

    public void funcionYesQuit(){
        StartCoroutine(enviarAnalitycs("SpaceShooter - QuitGameYesMenu"));
        // Exit del juego cuando se ejecuta el APK (No en el Editor)
        Application.Quit();
    }

    public void funcionNoQuit(){
        StartCoroutine(enviarAnalitycs("SpaceShooter - QuitGameNoMenu"));
        colliderPanelMenu.enabled = true;
        colliderPanelLevels.enabled = true;
        colliderPanelInventario.enabled = true;
        if(currentLavel > 1){
           colliderBotonContinue.enabled = true;
        }
        colliderBotonNew.enabled = true;
        colliderBotonCalificar.enabled = true;
        colliderBotonQuit.enabled = true;
        colorBotonQuit.color = Color.white;
    }

    IEnumerator cargarEscena(){
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        SceneManager.LoadSceneAsync("1");
        yield return null;
    }

    IEnumerator enviarAnalitycs(string evento) {
        NetworkReachability internetAccess = Application.internetReachability;
        if (internetAccess != NetworkReachability.NotReachable) {
            // Hay Internet, enviamos el evento.
            Analytics.CustomEvent(evento);
        } else {
            print("No hay internet");
        }
        yield return null;
    }

    private void mostrarPublicidad() {
        int numero = Random.Range(1,5);
        if (numero == 4) {
            NetworkReachability internetAccess = Application.internetReachability;
            if (internetAccess != NetworkReachability.NotReachable) {
                // Reproducimos video de Unity Ads
                StartCoroutine(enviarAnalitycs("SpaceShooter - UnityAd"));
                int tipoVideo = Random.Range(1,6);
                if (tipoVideo / 2 == 0) {
                    print("MUESTRO SIMPLE AD");
                    ads.StartCoroutine("showSimpleAd");
                } else {
                    print("MUESTRO AD CON PREMIO");
                    ads.StartCoroutine("ShowRewardedAd");
                }
            } else {
                // No hay Internet
                StartCoroutine(enviarAnalitycs("SpaceShooter - UnityAdNoHayInternet"));
                print("No hay internet");
            }
        }
    }

    public IEnumerator configInicial() {
        PlayerPrefs.SetString("nombreEscenaACargar", "EscenaMenu");
        PlayerPrefs.SetInt("currentLavel", 1);
        PlayerPrefs.SetInt("maxCurrentLavel", 1);
        PlayerPrefs.SetInt("tipText", 0);
        PlayerPrefs.SetInt("Coins", 0);
        PlayerPrefs.SetFloat("valorBarraProgreso", Time.fixedDeltaTime / 90f);
        PlayerPrefs.SetFloat("checkpoint", 0);
        PlayerPrefs.SetString("MurioElBoss", "False");
        PlayerPrefs.SetString("isBoss2", "False");
        PlayerPrefs.SetFloat("vidaBoss", 200f);
        PlayerPrefs.SetFloat("vidaBarraBoss", 1/(200.00f/1.0f));
        PlayerPrefs.SetFloat("shieldBoss2", 100f);
        PlayerPrefs.SetFloat("shieldBarraBoss2", 1/(100.0f/1.0f));
        PlayerPrefs.SetFloat("playerShield", 0);
        PlayerPrefs.SetFloat("playerShieldBarra", 0);
        PlayerPrefs.SetFloat("vidaNaveResistencia", 3);
        PlayerPrefs.SetFloat("barraVidaNave", 0.334f);
        PlayerPrefs.SetInt("oportunidades", 3);
        PlayerPrefs.SetString("aumetoDeOportunidades", "False");
        PlayerPrefs.SetFloat("armorDamage", 1 / 2.0f);
        PlayerPrefs.SetFloat("vidaAsteroide", 3);
        PlayerPrefs.SetFloat("vidaNaveEnemiga", 3);
        PlayerPrefs.SetFloat("shieldEnemigo2", 0.0f);
        PlayerPrefs.SetFloat("velocidadNaveEnemiga", -6.5f);
        PlayerPrefs.SetFloat("spawnWaitNaveEnemiga", 6);
        PlayerPrefs.SetFloat("startWaitNaveEnemiga", 6);
        PlayerPrefs.SetFloat("waveWaitNaveEnemiga", 1);
        PlayerPrefs.SetFloat("velocidadAsteroide", -6.5f);
        PlayerPrefs.SetFloat("spawnWaitAsteroide", 2.5f);
        PlayerPrefs.SetFloat("startWaitAsteroide", 1.0f);
        PlayerPrefs.SetFloat("waveWaitAsteroide", 1.0f);
        PlayerPrefs.SetInt("goldenStar1", 0);
        PlayerPrefs.SetInt("goldenStar2", 0);
        PlayerPrefs.SetInt("goldenStar3", 0);
        PlayerPrefs.SetInt("goldenStar4", 0);
        PlayerPrefs.SetInt("goldenStar5", 0);
        PlayerPrefs.SetInt("goldenStar6", 0);
        PlayerPrefs.SetInt("goldenStar7", 0);
        PlayerPrefs.SetInt("goldenStar8", 0);
        PlayerPrefs.SetInt("goldenStar9", 0);
        PlayerPrefs.SetInt("goldenStar10", 0);
        PlayerPrefs.SetInt("goldenStar11", 0);
        PlayerPrefs.SetInt("goldenStar12", 0);
        PlayerPrefs.SetInt("goldenStar13", 0);
        PlayerPrefs.SetInt("goldenStar14", 0);
        PlayerPrefs.SetInt("goldenStar15", 0);
        PlayerPrefs.SetInt("goldenStar16", 0);
        PlayerPrefs.SetInt("goldenStar17", 0);
        PlayerPrefs.SetInt("goldenStar18", 0);
        PlayerPrefs.SetInt("goldenStar19", 0);
        PlayerPrefs.SetInt("goldenStar20", 0);
        PlayerPrefs.SetInt("Coin1", 0);
        PlayerPrefs.SetInt("Coin2", 0);
        PlayerPrefs.SetInt("Coin3", 0);
        PlayerPrefs.SetInt("Coin4", 0);
        PlayerPrefs.SetInt("Coin5", 0);
        PlayerPrefs.SetInt("Coin6", 0);
        PlayerPrefs.SetInt("Coin7", 0);
        PlayerPrefs.SetInt("Coin8", 0);
        PlayerPrefs.SetInt("Coin9", 0);
        PlayerPrefs.SetInt("Coin10", 0);
        PlayerPrefs.SetInt("completo1", 0);
        PlayerPrefs.SetInt("completo2", 0);
        PlayerPrefs.SetInt("completo3", 0);
        PlayerPrefs.SetInt("completo4", 0);
        PlayerPrefs.SetInt("completo5", 0);
        PlayerPrefs.SetInt("completo6", 0);
        PlayerPrefs.SetInt("completo7", 0);
        PlayerPrefs.SetInt("completo8", 0);
        PlayerPrefs.SetInt("completo9", 0);
        PlayerPrefs.SetInt("completo10", 0);
        PlayerPrefs.SetInt("completo11", 0);
        PlayerPrefs.SetInt("completo12", 0);
        PlayerPrefs.SetInt("completo13", 0);
        PlayerPrefs.SetInt("completo14", 0);
        PlayerPrefs.SetInt("completo15", 0);
        PlayerPrefs.SetInt("completo16", 0);
        PlayerPrefs.SetInt("completo17", 0);
        PlayerPrefs.SetInt("completo18", 0);
        PlayerPrefs.SetInt("completo19", 0);
        PlayerPrefs.SetInt("completo20", 0);
        PlayerPrefs.SetInt("star3Op1", 0);
        PlayerPrefs.SetInt("star3Op2", 0);
        PlayerPrefs.SetInt("star3Op3", 0);
        PlayerPrefs.SetInt("star3Op4", 0);
        PlayerPrefs.SetInt("star3Op5", 0);
        PlayerPrefs.SetInt("star3Op6", 0);
        PlayerPrefs.SetInt("star3Op7", 0);
        PlayerPrefs.SetInt("star3Op8", 0);
        PlayerPrefs.SetInt("star3Op9", 0);
        PlayerPrefs.SetInt("star3Op10", 0);
        PlayerPrefs.SetInt("star3Op11", 0);
        PlayerPrefs.SetInt("star3Op12", 0);
        PlayerPrefs.SetInt("star3Op13", 0);
        PlayerPrefs.SetInt("star3Op14", 0);
        PlayerPrefs.SetInt("star3Op15", 0);
        PlayerPrefs.SetInt("star3Op16", 0);
        PlayerPrefs.SetInt("star3Op17", 0);
        PlayerPrefs.SetInt("star3Op18", 0);
        PlayerPrefs.SetInt("star3Op19", 0);
        PlayerPrefs.SetInt("star3Op20", 0);
        PlayerPrefs.Save();
        yield return null;
    }
}
